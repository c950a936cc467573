/*
 * Defines one protobuf-net message with over a hundred scalar, string and nested-message members
 * plus two repeated lists, each bound to a fixed tag between 1 and 129. Every non-list member has
 * three parts: a private flag that its property setter turns on, a public backing field, and a
 * read-only Specified property. When writing, protobuf-net consults the Specified property, so
 * only values assigned through a property are written. When reading, protobuf-net calls those same
 * setters, so afterwards the flags show which fields the sender actually included. The lists have
 * no flag and are written element by element whenever they hold items.
 */
namespace Shark
{
    using ProtoBuf = global::ProtoBuf;
    using System.Collections.Generic;
    /// <summary>
    /// The value 97 goes to MessageAttribute, a type in the global namespace as the global:: prefix
    /// shows. It is independent of the ProtoMember tags below, which number the fields inside one
    /// encoded instance of this class.
    /// </summary>
    [global::MessageAttribute((ushort)97)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DetailAttribute_Ladder
    {
        /// <summary>
        /// Records whether HpMax has been assigned through its property. It starts false and
        /// nothing in this class resets it, so once it is set the field stays marked for every
        /// later serialization of this instance.
        /// </summary>
        private bool HpMaxHasVal = false;
        /// <summary>
        /// The backing value is public, so code can write it directly. Doing so leaves HpMaxHasVal
        /// untouched, and if the property was never set, the value is left out when serializing
        /// even when it is nonzero.
        /// </summary>
        public long _HpMax = default(long);
        /// <summary>
        /// Tag 1 with an integer type is encoded as a varint, so its key byte is (1 &lt;&lt; 3) | 0
        /// = 8. IsRequired = false lets the member be absent, and HpMaxSpecified decides presence.
        /// The long type holds values outside the int range that most neighbouring members use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public long HpMax
        {
            // Before any assignment this returns 0, the initializer's default. The getter cannot
            // tell whether that 0 was sent or never set; only HpMaxSpecified can.
            get { return _HpMax; }
            // Any assigned value marks the field as present, including 0. Setting HpMax = 0
            // therefore writes key 8 followed by the single byte 0, whereas an untouched instance
            // writes nothing for tag 1.
            set { _HpMax = value; HpMaxHasVal = true; }
        }

        /// <summary>
        /// protobuf-net treats a public bool named after a member plus the suffix Specified as that
        /// member's presence test, and skips the member when it returns false. This takes
        /// precedence over skipping zero defaults. There is no setter, so during reading the field
        /// is marked only by the call to the HpMax setter.
        /// </summary>
        public bool HpMaxSpecified
        {
            // The result is the flag alone; the stored number, whether positive, negative or zero,
            // has no bearing on it.
            get { var unused = HpMax; return HpMaxHasVal; }
        }
        /// <summary>
        /// This flag is private and carries no ProtoMember, so protobuf-net neither reads nor
        /// writes it. It reaches the serializer only through PAttackSpecified.
        /// </summary>
        private bool PAttackHasVal = false;
        /// <summary>
        /// Although public, this field carries no ProtoMember, so protobuf-net ignores it. All
        /// traffic for tag 2 goes through the PAttack property.
        /// </summary>
        public int _PAttack = default(int);
        /// <summary>
        /// Tag 2 has key byte (2 &lt;&lt; 3) | 0 = 16. Every scalar member below repeats the HpMax
        /// arrangement; only the tag, the value type and, for reference types, a null test differ.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int PAttack
        {
            get { return _PAttack; }
            set { _PAttack = value; PAttackHasVal = true; }
        }

        public bool PAttackSpecified
        {
            get { var unused = PAttack; return PAttackHasVal; }
        }
        private bool MAttackHasVal = false;
        public int _MAttack = default(int);
        /// <summary>
        /// Values from 0 to 127 take one varint byte after the key, so MAttack = 100 is written as
        /// the two bytes 24 and 100.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int MAttack
        {
            get { return _MAttack; }
            // If a stream carries tag 3 twice, protobuf-net calls this setter once per occurrence,
            // so the last value read is the one kept, as protobuf specifies for scalar fields.
            set { _MAttack = value; MAttackHasVal = true; }
        }

        public bool MAttackSpecified
        {
            get { var unused = MAttack; return MAttackHasVal; }
        }
        private bool PMDefenceHasVal = false;
        public int _PMDefence = default(int);
        /// <summary>
        /// protobuf-net writes members in ascending tag order, so a fully set instance emits tag 4
        /// after tag 3 and before tag 5, wherever the members sit in the source.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int PMDefence
        {
            get { return _PMDefence; }
            // No code in the class sets a flag back to false. The only way to keep PMDefence from
            // being written is to serialize an instance where it was never assigned.
            set { _PMDefence = value; PMDefenceHasVal = true; }
        }

        public bool PMDefenceSpecified
        {
            // When a stream without tag 4 is read into a fresh instance, this setter is never
            // called, so this returns false and PMDefence reads as 0.
            get { var unused = PMDefence; return PMDefenceHasVal; }
        }
        private bool CriticalHasVal = false;
        public int _Critical = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int Critical
        {
            get { return _Critical; }
            // Reading a stream without tag 5 into an instance that already has Critical set leaves
            // both the old value and its flag in place. Only tags present in the stream touch
            // their members.
            set { _Critical = value; CriticalHasVal = true; }
        }

        public bool CriticalSpecified
        {
            get { var unused = Critical; return CriticalHasVal; }
        }
        private bool HitHasVal = false;
        public int _Hit = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public int Hit
        {
            get { return _Hit; }
            set { _Hit = value; HitHasVal = true; }
        }

        public bool HitSpecified
        {
            get { var unused = Hit; return HitHasVal; }
        }
        private bool MissHasVal = false;
        public int _Miss = default(int);
        /// <summary>
        /// Tag 7 has key 56. Large positive int values grow to at most five varint bytes;
        /// int.MaxValue, 2,147,483,647, takes exactly five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
        public int Miss
        {
            get { return _Miss; }
            set { _Miss = value; MissHasVal = true; }
        }

        public bool MissSpecified
        {
            get { var unused = Miss; return MissHasVal; }
        }
        private bool AttackSpeedHasVal = false;
        public float _AttackSpeed = default(float);
        /// <summary>
        /// A float uses protobuf wire type 5, a fixed 32-bit value. The key is (8 &lt;&lt; 3) | 5 =
        /// 69, and the payload is always four bytes whatever the number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public float AttackSpeed
        {
            get { return _AttackSpeed; }
            // NaN or infinity is stored and flagged like any other float. No setter in this class
            // checks or bounds the value it receives.
            set { _AttackSpeed = value; AttackSpeedHasVal = true; }
        }

        public bool AttackSpeedSpecified
        {
            // Because the flag decides presence, an assigned AttackSpeed of 0.0f is still written
            // as key 69 plus four bytes. The reader can tell it apart from a speed that was never
            // sent.
            get { var unused = AttackSpeed; return AttackSpeedHasVal; }
        }
        private bool MoveSpeedHasVal = false;
        public float _MoveSpeed = default(float);
        /// <summary>
        /// This is the second float member. Its key is (9 &lt;&lt; 3) | 5 = 77, with the same fixed
        /// four-byte payload.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public float MoveSpeed
        {
            get { return _MoveSpeed; }
            set { _MoveSpeed = value; MoveSpeedHasVal = true; }
        }

        public bool MoveSpeedSpecified
        {
            get { var unused = MoveSpeed; return MoveSpeedHasVal; }
        }
        private bool ElemAttackHasVal = false;
        public int _ElemAttack = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public int ElemAttack
        {
            get { return _ElemAttack; }
            // Setters do not compare the old and new values, so assigning the current value again
            // still counts. On a fresh instance that alone makes tag 10 appear in the output.
            set { _ElemAttack = value; ElemAttackHasVal = true; }
        }

        public bool ElemAttackSpecified
        {
            get { var unused = ElemAttack; return ElemAttackHasVal; }
        }
        private bool ElemDefenceHasVal = false;
        public int _ElemDefence = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public int ElemDefence
        {
            get { return _ElemDefence; }
            set { _ElemDefence = value; ElemDefenceHasVal = true; }
        }

        public bool ElemDefenceSpecified
        {
            get { var unused = ElemDefence; return ElemDefenceHasVal; }
        }
        private bool DamageIncPercentHasVal = false;
        public int _DamageIncPercent = default(int);
        /// <summary>
        /// Tag 12 begins a run of members whose names end in Percent. All of them are plain int
        /// values that nothing here scales or bounds, so their unit is whatever the code that fills
        /// and reads them agrees on.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public int DamageIncPercent
        {
            get { return _DamageIncPercent; }
            set { _DamageIncPercent = value; DamageIncPercentHasVal = true; }
        }

        public bool DamageIncPercentSpecified
        {
            get { var unused = DamageIncPercent; return DamageIncPercentHasVal; }
        }
        private bool PMDamageDecPercentHasVal = false;
        public int _PMDamageDecPercent = default(int);
        /// <summary>
        /// Tag 13 pairs by name with tag 12, but the class keeps them independent: setting one
        /// neither sets nor clears the other's flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public int PMDamageDecPercent
        {
            get { return _PMDamageDecPercent; }
            set { _PMDamageDecPercent = value; PMDamageDecPercentHasVal = true; }
        }

        public bool PMDamageDecPercentSpecified
        {
            get { var unused = PMDamageDecPercent; return PMDamageDecPercentHasVal; }
        }
        private bool CritDamIncHasVal = false;
        public int _CritDamInc = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public int CritDamInc
        {
            get { return _CritDamInc; }
            set { _CritDamInc = value; CritDamIncHasVal = true; }
        }

        public bool CritDamIncSpecified
        {
            get { var unused = CritDamInc; return CritDamIncHasVal; }
        }
        private bool CritDamDecHasVal = false;
        public int _CritDamDec = default(int);
        /// <summary>
        /// Tag 15 is the last whose key fits in one byte, (15 &lt;&lt; 3) | 0 = 120. From tag 16
        /// on, each present member pays a two-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false)]
        public int CritDamDec
        {
            get { return _CritDamDec; }
            set { _CritDamDec = value; CritDamDecHasVal = true; }
        }

        public bool CritDamDecSpecified
        {
            get { var unused = CritDamDec; return CritDamDecHasVal; }
        }
        private bool HuiXinHitRateHasVal = false;
        public int _HuiXinHitRate = default(int);
        /// <summary>
        /// Key (16 &lt;&lt; 3) | 0 = 128 does not fit in seven bits, so it is written as the varint
        /// bytes 0x80 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false)]
        public int HuiXinHitRate
        {
            get { return _HuiXinHitRate; }
            set { _HuiXinHitRate = value; HuiXinHitRateHasVal = true; }
        }

        public bool HuiXinHitRateSpecified
        {
            get { var unused = HuiXinHitRate; return HuiXinHitRateHasVal; }
        }
        private bool HXDamageIncPercentHasVal = false;
        public int _HXDamageIncPercent = default(int);
        /// <summary>
        /// Key 136 is written as 0x88 0x01, so a present value of 50 costs three bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false)]
        public int HXDamageIncPercent
        {
            get { return _HXDamageIncPercent; }
            set { _HXDamageIncPercent = value; HXDamageIncPercentHasVal = true; }
        }

        public bool HXDamageIncPercentSpecified
        {
            get { var unused = HXDamageIncPercent; return HXDamageIncPercentHasVal; }
        }
        private bool MenPaiHasVal = false;
        public int _MenPai = default(int);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false)]
        public int MenPai
        {
            get { return _MenPai; }
            set { _MenPai = value; MenPaiHasVal = true; }
        }

        public bool MenPaiSpecified
        {
            get { var unused = MenPai; return MenPaiHasVal; }
        }
        private bool UserNameHasVal = false;
        /// <summary>
        /// The backing field is a reference type that starts as null. It has a flag like the
        /// value-type members, but its Specified test also checks for null.
        /// </summary>
        public string _UserName = default(string);
        /// <summary>
        /// Strings use wire type 2: the key (19 &lt;&lt; 3) | 2 = 154 as two varint bytes, then a
        /// varint byte count, then the UTF-8 bytes. A three-letter ASCII name therefore costs 2 + 1
        /// + 3 = 6 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false)]
        public string UserName
        {
            get { return _UserName; }
            // Assigning null still turns the flag on, but UserNameSpecified then returns false and
            // tag 19 is skipped. Assigning a string afterwards makes it written again with no
            // further step.
            set { _UserName = value; UserNameHasVal = true; }
        }

        public bool UserNameSpecified
        {
            // The cast to object makes this a plain reference null test. Both conditions must
            // hold: a string read from a stream arrives through the setter and sets the flag,
            // while one placed in _UserName directly stays unsent.
            get { return (object)UserName != null && UserNameHasVal; }
        }
        private bool LevelHasVal = false;
        public int _Level = default(int);
        /// <summary>
        /// A fresh instance with only Level = 5 serializes to three bytes: key 160 as 0xA0 0x01,
        /// then 0x05. Every other Specified returns false and both lists are empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }

        public bool LevelSpecified
        {
            get { var unused = Level; return LevelHasVal; }
        }
        private bool ObjIdHasVal = false;
        public int _ObjId = default(int);
        [global::ProtoBuf.ProtoMember(21, IsRequired = false)]
        public int ObjId
        {
            get { return _ObjId; }
            set { _ObjId = value; ObjIdHasVal = true; }
        }

        public bool ObjIdSpecified
        {
            get { var unused = ObjId; return ObjIdHasVal; }
        }
        private bool GuidHasVal = false;
        /// <summary>
        /// Despite its name, this is a 64-bit long, not a System.Guid structure. It is written as a
        /// varint with key (22 &lt;&lt; 3) | 0 = 176.
        /// </summary>
        public long _Guid = default(long);
        [global::ProtoBuf.ProtoMember(22, IsRequired = false)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }

        public bool GuidSpecified
        {
            get { var unused = Guid; return GuidHasVal; }
        }
        private bool TeamIdHasVal = false;
        public int _TeamId = default(int);
        /// <summary>
        /// Negative int values are sign-extended to 64 bits under the default varint encoding.
        /// TeamId = -1 therefore costs twelve bytes, two for key 184 and ten for the value, against
        /// three bytes for any value from 0 to 127.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false)]
        public int TeamId
        {
            get { return _TeamId; }
            set { _TeamId = value; TeamIdHasVal = true; }
        }

        public bool TeamIdSpecified
        {
            get { var unused = TeamId; return TeamIdHasVal; }
        }
        private bool TeamMemberCountHasVal = false;
        public int _TeamMemberCount = default(int);
        [global::ProtoBuf.ProtoMember(24, IsRequired = false)]
        public int TeamMemberCount
        {
            get { return _TeamMemberCount; }
            set { _TeamMemberCount = value; TeamMemberCountHasVal = true; }
        }

        public bool TeamMemberCountSpecified
        {
            get { var unused = TeamMemberCount; return TeamMemberCountHasVal; }
        }
        /// <summary>
        /// This repeated field has no presence flag. protobuf-net writes one tag-25 entry per
        /// element, each a length-delimited nested message with key (25 &lt;&lt; 3) | 2 = 202. An
        /// empty list writes nothing, so to the reader an empty list and an absent one look the
        /// same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, TypeName = @"Shark.ChatShowEquip")]
        public List<global::Shark.ChatShowEquip> OtherEquipList = new List<global::Shark.ChatShowEquip>();
        private bool TeamMemberRequestHasVal = false;
        /// <summary>
        /// A bool is written as a varint 0 or 1. Because presence comes from the flag, an explicit
        /// false is still written, and the receiver can tell it from an omitted field through
        /// TeamMemberRequestSpecified.
        /// </summary>
        public bool _TeamMemberRequest = default(bool);
        [global::ProtoBuf.ProtoMember(26, IsRequired = false)]
        public bool TeamMemberRequest
        {
            get { return _TeamMemberRequest; }
            set { _TeamMemberRequest = value; TeamMemberRequestHasVal = true; }
        }

        public bool TeamMemberRequestSpecified
        {
            get { var unused = TeamMemberRequest; return TeamMemberRequestHasVal; }
        }
        private bool CurrentTitleHasVal = false;
        public int _CurrentTitle = default(int);
        [global::ProtoBuf.ProtoMember(27, IsRequired = false)]
        public int CurrentTitle
        {
            get { return _CurrentTitle; }
            set { _CurrentTitle = value; CurrentTitleHasVal = true; }
        }

        public bool CurrentTitleSpecified
        {
            get { var unused = CurrentTitle; return CurrentTitleHasVal; }
        }
        /// <summary>
        /// This second repeated field uses tag 28 with key (28 &lt;&lt; 3) | 2 = 226. Each element
        /// is its own entry, so a list of three items writes key 226 three times, each followed by
        /// that item's length and bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28, TypeName = @"Shark.AvatarColorInfo")]
        public List<global::Shark.AvatarColorInfo> AvatarColorInfo = new List<global::Shark.AvatarColorInfo>();
        private bool GuildNameHasVal = false;
        public string _GuildName = default(string);
        /// <summary>
        /// Tag 29 is a string with key (29 &lt;&lt; 3) | 2 = 234.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, IsRequired = false)]
        public string GuildName
        {
            get { return _GuildName; }
            // protobuf has no null string, so a null GuildName reaches the reader only as a
            // missing tag 29. The reader's GuildNameSpecified is then false.
            set { _GuildName = value; GuildNameHasVal = true; }
        }

        public bool GuildNameSpecified
        {
            get { return (object)GuildName != null && GuildNameHasVal; }
        }
        private bool GuildPositionHasVal = false;
        public int _GuildPosition = default(int);
        [global::ProtoBuf.ProtoMember(30, IsRequired = false)]
        public int GuildPosition
        {
            get { return _GuildPosition; }
            set { _GuildPosition = value; GuildPositionHasVal = true; }
        }

        public bool GuildPositionSpecified
        {
            get { var unused = GuildPosition; return GuildPositionHasVal; }
        }
        private bool TattooLevelHasVal = false;
        public int _TattooLevel = default(int);
        [global::ProtoBuf.ProtoMember(31, IsRequired = false)]
        public int TattooLevel
        {
            get { return _TattooLevel; }
            set { _TattooLevel = value; TattooLevelHasVal = true; }
        }

        public bool TattooLevelSpecified
        {
            get { var unused = TattooLevel; return TattooLevelHasVal; }
        }
        private bool AvatarColorChangeHasVal = false;
        /// <summary>
        /// This is the second bool member. Tag 32 has key 256, written 0x80 0x02, and true and
        /// false each take one value byte once assigned.
        /// </summary>
        public bool _AvatarColorChange = default(bool);
        [global::ProtoBuf.ProtoMember(32, IsRequired = false)]
        public bool AvatarColorChange
        {
            get { return _AvatarColorChange; }
            set { _AvatarColorChange = value; AvatarColorChangeHasVal = true; }
        }

        public bool AvatarColorChangeSpecified
        {
            get { var unused = AvatarColorChange; return AvatarColorChangeHasVal; }
        }
        private bool BigLevelHasVal = false;
        public int _BigLevel = default(int);
        /// <summary>
        /// BigLevel at tag 33 and SmallLevel at tag 34 are stored separately. Nothing here combines
        /// them or checks one against the other, so any rule linking them lives with the code that
        /// sets them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, IsRequired = false)]
        public int BigLevel
        {
            get { return _BigLevel; }
            set { _BigLevel = value; BigLevelHasVal = true; }
        }

        public bool BigLevelSpecified
        {
            get { var unused = BigLevel; return BigLevelHasVal; }
        }
        private bool SmallLevelHasVal = false;
        public int _SmallLevel = default(int);
        [global::ProtoBuf.ProtoMember(34, IsRequired = false)]
        public int SmallLevel
        {
            get { return _SmallLevel; }
            set { _SmallLevel = value; SmallLevelHasVal = true; }
        }

        public bool SmallLevelSpecified
        {
            get { var unused = SmallLevel; return SmallLevelHasVal; }
        }
        private bool ClothModelIdHasVal = false;
        public int _ClothModelId = default(int);
        [global::ProtoBuf.ProtoMember(35, IsRequired = false)]
        public int ClothModelId
        {
            get { return _ClothModelId; }
            set { _ClothModelId = value; ClothModelIdHasVal = true; }
        }

        public bool ClothModelIdSpecified
        {
            get { var unused = ClothModelId; return ClothModelIdHasVal; }
        }
        private bool WeaponModelIdHasVal = false;
        public int _WeaponModelId = default(int);
        [global::ProtoBuf.ProtoMember(36, IsRequired = false)]
        public int WeaponModelId
        {
            get { return _WeaponModelId; }
            set { _WeaponModelId = value; WeaponModelIdHasVal = true; }
        }

        public bool WeaponModelIdSpecified
        {
            get { var unused = WeaponModelId; return WeaponModelIdHasVal; }
        }
        private bool ChangeJobLevelHasVal = false;
        public int _ChangeJobLevel = default(int);
        [global::ProtoBuf.ProtoMember(37, IsRequired = false)]
        public int ChangeJobLevel
        {
            get { return _ChangeJobLevel; }
            set { _ChangeJobLevel = value; ChangeJobLevelHasVal = true; }
        }

        public bool ChangeJobLevelSpecified
        {
            get { var unused = ChangeJobLevel; return ChangeJobLevelHasVal; }
        }
        private bool CombatPowerHasVal = false;
        /// <summary>
        /// This is a long like HpMax and Guid. A value above int.MaxValue, such as 3,000,000,000,
        /// fits here and takes five varint bytes after the two-byte key for tag 38.
        /// </summary>
        public long _CombatPower = default(long);
        [global::ProtoBuf.ProtoMember(38, IsRequired = false)]
        public long CombatPower
        {
            get { return _CombatPower; }
            set { _CombatPower = value; CombatPowerHasVal = true; }
        }

        public bool CombatPowerSpecified
        {
            get { var unused = this.CombatPower; return CombatPowerHasVal; }
        }
        private bool AttackTypeHasVal = false;
        public int _AttackType = default(int);
        [global::ProtoBuf.ProtoMember(39, IsRequired = false)]
        public int AttackType
        {
            get { return _AttackType; }
            set { _AttackType = value; AttackTypeHasVal = true; }
        }

        public bool AttackTypeSpecified
        {
            get { var unused = AttackType; return AttackTypeHasVal; }
        }
        private bool PMAttackHasVal = false;
        public long _PMAttack = default(long);
        /// <summary>
        /// Tag 40 carries a long, while tags 2 and 3 carry int. Both types use varint, so a
        /// non-negative value is read the same whichever of the two types the other side declares.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = false)]
        public long PMAttack
        {
            get { return _PMAttack; }
            set { _PMAttack = value; PMAttackHasVal = true; }
        }

        public bool PMAttackSpecified
        {
            get { var unused = PMAttack; return PMAttackHasVal; }
        }
        private bool WingIdHasVal = false;
        public int _WingId = default(int);
        [global::ProtoBuf.ProtoMember(41, IsRequired = false)]
        public int WingId
        {
            get { return _WingId; }
            set { _WingId = value; WingIdHasVal = true; }
        }

        public bool WingIdSpecified
        {
            get { var unused = WingId; return WingIdHasVal; }
        }
        private bool PenetrateHasVal = false;
        public int _Penetrate = default(int);
        [global::ProtoBuf.ProtoMember(42, IsRequired = false)]
        public int Penetrate
        {
            get { return _Penetrate; }
            set { _Penetrate = value; PenetrateHasVal = true; }
        }

        public bool PenetrateSpecified
        {
            get { var unused = Penetrate; return PenetrateHasVal; }
        }
        private bool TenacityHasVal = false;
        public int _Tenacity = default(int);
        [global::ProtoBuf.ProtoMember(43, IsRequired = false)]
        public int Tenacity
        {
            get { return _Tenacity; }
            set { _Tenacity = value; TenacityHasVal = true; }
        }

        public bool TenacitySpecified
        {
            get { var unused = Tenacity; return TenacityHasVal; }
        }
        private bool DamageDecHasVal = false;
        public int _DamageDec = default(int);
        /// <summary>
        /// DamageDec at tag 44 and DamageInc at tag 45 are separate members from the percent
        /// members at tags 12, 13 and 48 to 62. The class does no arithmetic between any of them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(44, IsRequired = false)]
        public int DamageDec
        {
            get { return _DamageDec; }
            set { _DamageDec = value; DamageDecHasVal = true; }
        }

        public bool DamageDecSpecified
        {
            get { var unused = DamageDec; return DamageDecHasVal; }
        }
        private bool DamageIncHasVal = false;
        public int _DamageInc = default(int);
        [global::ProtoBuf.ProtoMember(45, IsRequired = false)]
        public int DamageInc
        {
            get { return _DamageInc; }
            set { _DamageInc = value; DamageIncHasVal = true; }
        }

        public bool DamageIncSpecified
        {
            get { var unused = DamageInc; return DamageIncHasVal; }
        }
        private bool ShanBiLvHasVal = false;
        public int _ShanBiLv = default(int);
        [global::ProtoBuf.ProtoMember(46, IsRequired = false)]
        public int ShanBiLv
        {
            get { return _ShanBiLv; }
            set { _ShanBiLv = value; ShanBiLvHasVal = true; }
        }

        public bool ShanBiLvSpecified
        {
            get { var unused = ShanBiLv; return ShanBiLvHasVal; }
        }
        private bool GuildMemberRequestHasVal = false;
        public bool _GuildMemberRequest = default(bool);
        /// <summary>
        /// This is the third bool member. With key (47 &lt;&lt; 3) | 0 = 376, a present value costs
        /// three bytes: two for the key and one for 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(47, IsRequired = false)]
        public bool GuildMemberRequest
        {
            get { return _GuildMemberRequest; }
            set { _GuildMemberRequest = value; GuildMemberRequestHasVal = true; }
        }

        public bool GuildMemberRequestSpecified
        {
            get { var unused = GuildMemberRequest; return GuildMemberRequestHasVal; }
        }
        private bool DamageIncPercent1HasVal = false;
        public int _DamageIncPercent1 = default(int);
        /// <summary>
        /// Tags 48 to 55 hold DamageIncPercent1 through DamageIncPercent8 as eight separate members
        /// rather than one repeated field. Each keeps its own flag, so a sender may fill any subset
        /// and the reader sees the rest as unspecified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(48, IsRequired = false)]
        public int DamageIncPercent1
        {
            get { return _DamageIncPercent1; }
            set { _DamageIncPercent1 = value; DamageIncPercent1HasVal = true; }
        }

        public bool DamageIncPercent1Specified
        {
            get { var unused = DamageIncPercent1; return DamageIncPercent1HasVal; }
        }
        private bool DamageIncPercent2HasVal = false;
        public int _DamageIncPercent2 = default(int);
        [global::ProtoBuf.ProtoMember(49, IsRequired = false)]
        public int DamageIncPercent2
        {
            get { return _DamageIncPercent2; }
            set { _DamageIncPercent2 = value; DamageIncPercent2HasVal = true; }
        }

        public bool DamageIncPercent2Specified
        {
            get { var unused = DamageIncPercent2; return DamageIncPercent2HasVal; }
        }
        private bool DamageIncPercent3HasVal = false;
        public int _DamageIncPercent3 = default(int);
        [global::ProtoBuf.ProtoMember(50, IsRequired = false)]
        public int DamageIncPercent3
        {
            get { return _DamageIncPercent3; }
            set { _DamageIncPercent3 = value; DamageIncPercent3HasVal = true; }
        }

        public bool DamageIncPercent3Specified
        {
            get { var unused = DamageIncPercent3; return DamageIncPercent3HasVal; }
        }
        private bool DamageIncPercent4HasVal = false;
        public int _DamageIncPercent4 = default(int);
        [global::ProtoBuf.ProtoMember(51, IsRequired = false)]
        public int DamageIncPercent4
        {
            get { return _DamageIncPercent4; }
            set { _DamageIncPercent4 = value; DamageIncPercent4HasVal = true; }
        }

        public bool DamageIncPercent4Specified
        {
            get { var unused = DamageIncPercent4; return DamageIncPercent4HasVal; }
        }
        private bool DamageIncPercent5HasVal = false;
        public int _DamageIncPercent5 = default(int);
        [global::ProtoBuf.ProtoMember(52, IsRequired = false)]
        public int DamageIncPercent5
        {
            get { return _DamageIncPercent5; }
            set { _DamageIncPercent5 = value; DamageIncPercent5HasVal = true; }
        }

        public bool DamageIncPercent5Specified
        {
            get { var unused = DamageIncPercent5; return DamageIncPercent5HasVal; }
        }
        private bool DamageIncPercent6HasVal = false;
        public int _DamageIncPercent6 = default(int);
        [global::ProtoBuf.ProtoMember(53, IsRequired = false)]
        public int DamageIncPercent6
        {
            get { return _DamageIncPercent6; }
            set { _DamageIncPercent6 = value; DamageIncPercent6HasVal = true; }
        }

        public bool DamageIncPercent6Specified
        {
            get { var unused = DamageIncPercent6; return DamageIncPercent6HasVal; }
        }
        private bool DamageIncPercent7HasVal = false;
        public int _DamageIncPercent7 = default(int);
        [global::ProtoBuf.ProtoMember(54, IsRequired = false)]
        public int DamageIncPercent7
        {
            get { return _DamageIncPercent7; }
            set { _DamageIncPercent7 = value; DamageIncPercent7HasVal = true; }
        }

        public bool DamageIncPercent7Specified
        {
            get { var unused = DamageIncPercent7; return DamageIncPercent7HasVal; }
        }
        private bool DamageIncPercent8HasVal = false;
        public int _DamageIncPercent8 = default(int);
        [global::ProtoBuf.ProtoMember(55, IsRequired = false)]
        public int DamageIncPercent8
        {
            get { return _DamageIncPercent8; }
            set { _DamageIncPercent8 = value; DamageIncPercent8HasVal = true; }
        }

        public bool DamageIncPercent8Specified
        {
            get { var unused = DamageIncPercent8; return DamageIncPercent8HasVal; }
        }
        private bool PMDamageDecPercent1HasVal = false;
        public int _PMDamageDecPercent1 = default(int);
        /// <summary>
        /// Tags 56 to 62 hold PMDamageDecPercent1 through PMDamageDecPercent7, one fewer than the
        /// DamageIncPercent series. Each is flagged independently like the rest.
        /// </summary>
        [global::ProtoBuf.ProtoMember(56, IsRequired = false)]
        public int PMDamageDecPercent1
        {
            get { return _PMDamageDecPercent1; }
            set { _PMDamageDecPercent1 = value; PMDamageDecPercent1HasVal = true; }
        }

        public bool PMDamageDecPercent1Specified
        {
            get { var unused = PMDamageDecPercent1; return PMDamageDecPercent1HasVal; }
        }
        private bool PMDamageDecPercent2HasVal = false;
        public int _PMDamageDecPercent2 = default(int);
        [global::ProtoBuf.ProtoMember(57, IsRequired = false)]
        public int PMDamageDecPercent2
        {
            get { return _PMDamageDecPercent2; }
            set { _PMDamageDecPercent2 = value; PMDamageDecPercent2HasVal = true; }
        }

        public bool PMDamageDecPercent2Specified
        {
            get { var unused = PMDamageDecPercent2; return PMDamageDecPercent2HasVal; }
        }
        private bool PMDamageDecPercent3HasVal = false;
        public int _PMDamageDecPercent3 = default(int);
        [global::ProtoBuf.ProtoMember(58, IsRequired = false)]
        public int PMDamageDecPercent3
        {
            get { return _PMDamageDecPercent3; }
            set { _PMDamageDecPercent3 = value; PMDamageDecPercent3HasVal = true; }
        }

        public bool PMDamageDecPercent3Specified
        {
            get { var unused = PMDamageDecPercent3; return PMDamageDecPercent3HasVal; }
        }
        private bool PMDamageDecPercent4HasVal = false;
        public int _PMDamageDecPercent4 = default(int);
        [global::ProtoBuf.ProtoMember(59, IsRequired = false)]
        public int PMDamageDecPercent4
        {
            get { return _PMDamageDecPercent4; }
            set { _PMDamageDecPercent4 = value; PMDamageDecPercent4HasVal = true; }
        }

        public bool PMDamageDecPercent4Specified
        {
            get { var unused = PMDamageDecPercent4; return PMDamageDecPercent4HasVal; }
        }
        private bool PMDamageDecPercent5HasVal = false;
        public int _PMDamageDecPercent5 = default(int);
        [global::ProtoBuf.ProtoMember(60, IsRequired = false)]
        public int PMDamageDecPercent5
        {
            get { return _PMDamageDecPercent5; }
            set { _PMDamageDecPercent5 = value; PMDamageDecPercent5HasVal = true; }
        }

        public bool PMDamageDecPercent5Specified
        {
            get { var unused = PMDamageDecPercent5; return PMDamageDecPercent5HasVal; }
        }
        private bool PMDamageDecPercent6HasVal = false;
        public int _PMDamageDecPercent6 = default(int);
        [global::ProtoBuf.ProtoMember(61, IsRequired = false)]
        public int PMDamageDecPercent6
        {
            get { return _PMDamageDecPercent6; }
            set { _PMDamageDecPercent6 = value; PMDamageDecPercent6HasVal = true; }
        }

        public bool PMDamageDecPercent6Specified
        {
            get { var unused = PMDamageDecPercent6; return PMDamageDecPercent6HasVal; }
        }
        private bool PMDamageDecPercent7HasVal = false;
        public int _PMDamageDecPercent7 = default(int);
        [global::ProtoBuf.ProtoMember(62, IsRequired = false)]
        public int PMDamageDecPercent7
        {
            get { return _PMDamageDecPercent7; }
            set { _PMDamageDecPercent7 = value; PMDamageDecPercent7HasVal = true; }
        }

        public bool PMDamageDecPercent7Specified
        {
            get { var unused = PMDamageDecPercent7; return PMDamageDecPercent7HasVal; }
        }
        private bool BlockPercentHasVal = false;
        public int _BlockPercent = default(int);
        [global::ProtoBuf.ProtoMember(63, IsRequired = false)]
        public int BlockPercent
        {
            get { return _BlockPercent; }
            set { _BlockPercent = value; BlockPercentHasVal = true; }
        }

        public bool BlockPercentSpecified
        {
            get { var unused = BlockPercent; return BlockPercentHasVal; }
        }
        private bool BlockIncPerentHasVal = false;
        public int _BlockIncPerent = default(int);
        [global::ProtoBuf.ProtoMember(64, IsRequired = false)]
        public int BlockIncPerent
        {
            get { return _BlockIncPerent; }
            set { _BlockIncPerent = value; BlockIncPerentHasVal = true; }
        }

        public bool BlockIncPerentSpecified
        {
            get { var unused = BlockIncPerent; return BlockIncPerentHasVal; }
        }
        private bool BlockDecPercentHasVal = false;
        public int _BlockDecPercent = default(int);
        [global::ProtoBuf.ProtoMember(65, IsRequired = false)]
        public int BlockDecPercent
        {
            get { return _BlockDecPercent; }
            set { _BlockDecPercent = value; BlockDecPercentHasVal = true; }
        }

        public bool BlockDecPercentSpecified
        {
            get { var unused = BlockDecPercent; return BlockDecPercentHasVal; }
        }
        private bool PenetrationPercentHasVal = false;
        public int _PenetrationPercent = default(int);
        [global::ProtoBuf.ProtoMember(66, IsRequired = false)]
        public int PenetrationPercent
        {
            get { return _PenetrationPercent; }
            set { _PenetrationPercent = value; PenetrationPercentHasVal = true; }
        }

        public bool PenetrationPercentSpecified
        {
            get { var unused = PenetrationPercent; return PenetrationPercentHasVal; }
        }
        private bool ActivityAvatarIdHasVal = false;
        public int _ActivityAvatarId = default(int);
        [global::ProtoBuf.ProtoMember(67, IsRequired = false)]
        public int ActivityAvatarId
        {
            get { return _ActivityAvatarId; }
            set { _ActivityAvatarId = value; ActivityAvatarIdHasVal = true; }
        }

        public bool ActivityAvatarIdSpecified
        {
            get { var unused = ActivityAvatarId; return ActivityAvatarIdHasVal; }
        }
        private bool NormalBattleHealingHasVal = false;
        public int _NormalBattleHealing = default(int);
        [global::ProtoBuf.ProtoMember(68, IsRequired = false)]
        public int NormalBattleHealing
        {
            get { return _NormalBattleHealing; }
            set { _NormalBattleHealing = value; NormalBattleHealingHasVal = true; }
        }

        public bool NormalBattleHealingSpecified
        {
            get { var unused = NormalBattleHealing; return NormalBattleHealingHasVal; }
        }
        private bool SkillDamageDelPercentHasVal = false;
        public int _SkillDamageDelPercent = default(int);
        [global::ProtoBuf.ProtoMember(69, IsRequired = false)]
        public int SkillDamageDelPercent
        {
            get { return _SkillDamageDelPercent; }
            set { _SkillDamageDelPercent = value; SkillDamageDelPercentHasVal = true; }
        }

        public bool SkillDamageDelPercentSpecified
        {
            get { var unused = SkillDamageDelPercent; return SkillDamageDelPercentHasVal; }
        }
        private bool DeCriticalHasVal = false;
        public int _DeCritical = default(int);
        [global::ProtoBuf.ProtoMember(70, IsRequired = false)]
        public int DeCritical
        {
            get { return _DeCritical; }
            set { _DeCritical = value; DeCriticalHasVal = true; }
        }

        public bool DeCriticalSpecified
        {
            get { var unused = DeCritical; return DeCriticalHasVal; }
        }
        private bool SkillDamageIncPercentHasVal = false;
        public int _SkillDamageIncPercent = default(int);
        [global::ProtoBuf.ProtoMember(71, IsRequired = false)]
        public int SkillDamageIncPercent
        {
            get { return _SkillDamageIncPercent; }
            set { _SkillDamageIncPercent = value; SkillDamageIncPercentHasVal = true; }
        }

        public bool SkillDamageIncPercentSpecified
        {
            get { var unused = SkillDamageIncPercent; return SkillDamageIncPercentHasVal; }
        }
        private bool AttackRecoverHpHasVal = false;
        public int _AttackRecoverHp = default(int);
        [global::ProtoBuf.ProtoMember(72, IsRequired = false)]
        public int AttackRecoverHp
        {
            get { return _AttackRecoverHp; }
            set { _AttackRecoverHp = value; AttackRecoverHpHasVal = true; }
        }

        public bool AttackRecoverHpSpecified
        {
            get { var unused = AttackRecoverHp; return AttackRecoverHpHasVal; }
        }
        private bool PartnerNameHasVal = false;
        public string _PartnerName = default(string);
        /// <summary>
        /// This is the third string member and follows UserName's null-and-flag rule. Its key is
        /// (73 &lt;&lt; 3) | 2 = 586, two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(73, IsRequired = false)]
        public string PartnerName
        {
            get { return _PartnerName; }
            set { _PartnerName = value; PartnerNameHasVal = true; }
        }

        public bool PartnerNameSpecified
        {
            get { return (object)PartnerName != null && PartnerNameHasVal; }
        }
        private bool XuanMingAttackHasVal = false;
        public int _XuanMingAttack = default(int);
        /// <summary>
        /// Tags 74 to 79 form three attack-and-defence pairs, each member with its own flag. A
        /// sender can supply an attack value without its matching defence, and the reader then sees
        /// the defence as unspecified with value 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(74, IsRequired = false)]
        public int XuanMingAttack
        {
            get { return _XuanMingAttack; }
            set { _XuanMingAttack = value; XuanMingAttackHasVal = true; }
        }

        public bool XuanMingAttackSpecified
        {
            get { var unused = XuanMingAttack; return XuanMingAttackHasVal; }
        }
        private bool XuanMingDefenceHasVal = false;
        public int _XuanMingDefence = default(int);
        [global::ProtoBuf.ProtoMember(75, IsRequired = false)]
        public int XuanMingDefence
        {
            get { return _XuanMingDefence; }
            set { _XuanMingDefence = value; XuanMingDefenceHasVal = true; }
        }

        public bool XuanMingDefenceSpecified
        {
            get { var unused = XuanMingDefence; return XuanMingDefenceHasVal; }
        }
        private bool ChunYangAttackHasVal = false;
        public int _ChunYangAttack = default(int);
        [global::ProtoBuf.ProtoMember(76, IsRequired = false)]
        public int ChunYangAttack
        {
            get { return _ChunYangAttack; }
            set { _ChunYangAttack = value; ChunYangAttackHasVal = true; }
        }

        public bool ChunYangAttackSpecified
        {
            get { var unused = ChunYangAttack; return ChunYangAttackHasVal; }
        }
        private bool ChunYangDefenceHasVal = false;
        public int _ChunYangDefence = default(int);
        [global::ProtoBuf.ProtoMember(77, IsRequired = false)]
        public int ChunYangDefence
        {
            get { return _ChunYangDefence; }
            set { _ChunYangDefence = value; ChunYangDefenceHasVal = true; }
        }

        public bool ChunYangDefenceSpecified
        {
            get { var unused = ChunYangDefence; return ChunYangDefenceHasVal; }
        }
        private bool WuJiAttackHasVal = false;
        public int _WuJiAttack = default(int);
        [global::ProtoBuf.ProtoMember(78, IsRequired = false)]
        public int WuJiAttack
        {
            get { return _WuJiAttack; }
            set { _WuJiAttack = value; WuJiAttackHasVal = true; }
        }

        public bool WuJiAttackSpecified
        {
            get { var unused = WuJiAttack; return WuJiAttackHasVal; }
        }
        private bool WuJiDefenceHasVal = false;
        public int _WuJiDefence = default(int);
        [global::ProtoBuf.ProtoMember(79, IsRequired = false)]
        public int WuJiDefence
        {
            get { return _WuJiDefence; }
            set { _WuJiDefence = value; WuJiDefenceHasVal = true; }
        }

        public bool WuJiDefenceSpecified
        {
            get { var unused = WuJiDefence; return WuJiDefenceHasVal; }
        }
        private bool HeadPeiShiIdHasVal = false;
        public int _HeadPeiShiId = default(int);
        [global::ProtoBuf.ProtoMember(80, IsRequired = false)]
        public int HeadPeiShiId
        {
            get { return _HeadPeiShiId; }
            set { _HeadPeiShiId = value; HeadPeiShiIdHasVal = true; }
        }

        public bool HeadPeiShiIdSpecified
        {
            get { var unused = HeadPeiShiId; return HeadPeiShiIdHasVal; }
        }
        private bool XingHunSelectIdHasVal = false;
        public int _XingHunSelectId = default(int);
        [global::ProtoBuf.ProtoMember(81, IsRequired = false)]
        public int XingHunSelectId
        {
            get { return _XingHunSelectId; }
            set { _XingHunSelectId = value; XingHunSelectIdHasVal = true; }
        }

        public bool XingHunSelectIdSpecified
        {
            get { var unused = XingHunSelectId; return XingHunSelectIdHasVal; }
        }
        private bool BasePMDefenceHasVal = false;
        /// <summary>
        /// BasePMDefence is kept apart from PMDefence at tag 4, and the class derives neither from
        /// the other. Both must be assigned for both to be sent.
        /// </summary>
        public int _BasePMDefence = default(int);
        [global::ProtoBuf.ProtoMember(82, IsRequired = false)]
        public int BasePMDefence
        {
            get { return _BasePMDefence; }
            set { _BasePMDefence = value; BasePMDefenceHasVal = true; }
        }

        public bool BasePMDefenceSpecified
        {
            get { var unused = BasePMDefence; return BasePMDefenceHasVal; }
        }
        private bool SexHasVal = false;
        public int _Sex = default(int);
        [global::ProtoBuf.ProtoMember(83, IsRequired = false)]
        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; SexHasVal = true; }
        }

        public bool SexSpecified
        {
            get { var unused = Sex; return SexHasVal; }
        }
        private bool KneadFaceFinalDataHasVal = false;
        /// <summary>
        /// This nested message is held by reference, and the getter returns the stored object
        /// itself. Changes made through it appear in the next serialization without calling the
        /// setter again, provided the setter was called once to turn the flag on.
        /// </summary>
        public global::Shark.SMDKneadFaceFinalData _KneadFaceFinalData = default(global::Shark.SMDKneadFaceFinalData);
        /// <summary>
        /// Tag 84 is written length-delimited: key (84 &lt;&lt; 3) | 2 = 674, then the byte length
        /// of the nested encoding, then that encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(84, IsRequired = false)]
        public global::Shark.SMDKneadFaceFinalData KneadFaceFinalData
        {
            get { return _KneadFaceFinalData; }
            // Assigning a different object replaces the reference and keeps the flag on. Assigning
            // null also keeps the flag on, but KneadFaceFinalDataSpecified then returns false and
            // tag 84 is omitted.
            set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true; }
        }

        public bool KneadFaceFinalDataSpecified
        {
            // Unlike the string checks, this compares without a cast to object, so if
            // SMDKneadFaceFinalData overloads the == operator, that overload decides the null
            // test.
            get { return KneadFaceFinalData != null && KneadFaceFinalDataHasVal; }
        }
        private bool HairIdHasVal = false;
        public int _HairId = default(int);
        [global::ProtoBuf.ProtoMember(85, IsRequired = false)]
        public int HairId
        {
            get { return _HairId; }
            set { _HairId = value; HairIdHasVal = true; }
        }

        public bool HairIdSpecified
        {
            get { var unused = HairId; return HairIdHasVal; }
        }
        private bool RealmSuppressPercentHasVal = false;
        public int _RealmSuppressPercent = default(int);
        [global::ProtoBuf.ProtoMember(86, IsRequired = false)]
        public int RealmSuppressPercent
        {
            get { return _RealmSuppressPercent; }
            set { _RealmSuppressPercent = value; RealmSuppressPercentHasVal = true; }
        }

        public bool RealmSuppressPercentSpecified
        {
            get { var unused = RealmSuppressPercent; return RealmSuppressPercentHasVal; }
        }
        private bool RealmResistPercentHasVal = false;
        public int _RealmResistPercent = default(int);
        [global::ProtoBuf.ProtoMember(87, IsRequired = false)]
        public int RealmResistPercent
        {
            get { return _RealmResistPercent; }
            set { _RealmResistPercent = value; RealmResistPercentHasVal = true; }
        }

        public bool RealmResistPercentSpecified
        {
            get { var unused = RealmResistPercent; return RealmResistPercentHasVal; }
        }
        private bool PVPDamageIncPercentHasVal = false;
        public int _PVPDamageIncPercent = default(int);
        [global::ProtoBuf.ProtoMember(88, IsRequired = false)]
        public int PVPDamageIncPercent
        {
            get { return _PVPDamageIncPercent; }
            set { _PVPDamageIncPercent = value; PVPDamageIncPercentHasVal = true; }
        }

        public bool PVPDamageIncPercentSpecified
        {
            get { var unused = PVPDamageIncPercent; return PVPDamageIncPercentHasVal; }
        }
        private bool PVPDamageDecPercentHasVal = false;
        public int _PVPDamageDecPercent = default(int);
        [global::ProtoBuf.ProtoMember(89, IsRequired = false)]
        public int PVPDamageDecPercent
        {
            get { return _PVPDamageDecPercent; }
            set { _PVPDamageDecPercent = value; PVPDamageDecPercentHasVal = true; }
        }

        public bool PVPDamageDecPercentSpecified
        {
            get { var unused = PVPDamageDecPercent; return PVPDamageDecPercentHasVal; }
        }
        private bool XingHuoAttackHasVal = false;
        public int _XingHuoAttack = default(int);
        /// <summary>
        /// Tags 90 to 95 hold three more attack-and-defence pairs, and tags 96 to 98 hold one
        /// percent member for each of those three names. All of them are independent int members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(90, IsRequired = false)]
        public int XingHuoAttack
        {
            get { return _XingHuoAttack; }
            set { _XingHuoAttack = value; XingHuoAttackHasVal = true; }
        }

        public bool XingHuoAttackSpecified
        {
            get { var unused = XingHuoAttack; return XingHuoAttackHasVal; }
        }
        private bool XingHuoDefenseHasVal = false;
        public int _XingHuoDefense = default(int);
        [global::ProtoBuf.ProtoMember(91, IsRequired = false)]
        public int XingHuoDefense
        {
            get { return _XingHuoDefense; }
            set { _XingHuoDefense = value; XingHuoDefenseHasVal = true; }
        }

        public bool XingHuoDefenseSpecified
        {
            get { var unused = XingHuoDefense; return XingHuoDefenseHasVal; }
        }
        private bool XingHuiAttackHasVal = false;
        public int _XingHuiAttack = default(int);
        [global::ProtoBuf.ProtoMember(92, IsRequired = false)]
        public int XingHuiAttack
        {
            get { return _XingHuiAttack; }
            set { _XingHuiAttack = value; XingHuiAttackHasVal = true; }
        }

        public bool XingHuiAttackSpecified
        {
            get { var unused = XingHuiAttack; return XingHuiAttackHasVal; }
        }
        private bool XingHuiDefenseHasVal = false;
        public int _XingHuiDefense = default(int);
        [global::ProtoBuf.ProtoMember(93, IsRequired = false)]
        public int XingHuiDefense
        {
            get { return _XingHuiDefense; }
            set { _XingHuiDefense = value; XingHuiDefenseHasVal = true; }
        }

        public bool XingHuiDefenseSpecified
        {
            get { var unused = XingHuiDefense; return XingHuiDefenseHasVal; }
        }
        private bool XingHunAttackHasVal = false;
        public int _XingHunAttack = default(int);
        [global::ProtoBuf.ProtoMember(94, IsRequired = false)]
        public int XingHunAttack
        {
            get { return _XingHunAttack; }
            set { _XingHunAttack = value; XingHunAttackHasVal = true; }
        }

        public bool XingHunAttackSpecified
        {
            get { var unused = XingHunAttack; return XingHunAttackHasVal; }
        }
        private bool XingHunDefenseHasVal = false;
        public int _XingHunDefense = default(int);
        [global::ProtoBuf.ProtoMember(95, IsRequired = false)]
        public int XingHunDefense
        {
            get { return _XingHunDefense; }
            set { _XingHunDefense = value; XingHunDefenseHasVal = true; }
        }

        public bool XingHunDefenseSpecified
        {
            get { var unused = XingHunDefense; return XingHunDefenseHasVal; }
        }
        private bool XingHuoIncPercentHasVal = false;
        public int _XingHuoIncPercent = default(int);
        [global::ProtoBuf.ProtoMember(96, IsRequired = false)]
        public int XingHuoIncPercent
        {
            get { return _XingHuoIncPercent; }
            set { _XingHuoIncPercent = value; XingHuoIncPercentHasVal = true; }
        }

        public bool XingHuoIncPercentSpecified
        {
            get { var unused = XingHuoIncPercent; return XingHuoIncPercentHasVal; }
        }
        private bool XingHuiIncPercentHasVal = false;
        public int _XingHuiIncPercent = default(int);
        [global::ProtoBuf.ProtoMember(97, IsRequired = false)]
        public int XingHuiIncPercent
        {
            get { return _XingHuiIncPercent; }
            set { _XingHuiIncPercent = value; XingHuiIncPercentHasVal = true; }
        }

        public bool XingHuiIncPercentSpecified
        {
            get { var unused = XingHuiIncPercent; return XingHuiIncPercentHasVal; }
        }
        private bool XingHunIncPercentHasVal = false;
        public int _XingHunIncPercent = default(int);
        [global::ProtoBuf.ProtoMember(98, IsRequired = false)]
        public int XingHunIncPercent
        {
            get { return _XingHunIncPercent; }
            set { _XingHunIncPercent = value; XingHunIncPercentHasVal = true; }
        }

        public bool XingHunIncPercentSpecified
        {
            get { var unused = XingHunIncPercent; return XingHunIncPercentHasVal; }
        }
        private bool ShenWangZhanJiaAttackHasVal = false;
        public int _ShenWangZhanJiaAttack = default(int);
        /// <summary>
        /// Tags 99 to 101 are three int members, each with its own flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(99, IsRequired = false)]
        public int ShenWangZhanJiaAttack
        {
            get { return _ShenWangZhanJiaAttack; }
            set { _ShenWangZhanJiaAttack = value; ShenWangZhanJiaAttackHasVal = true; }
        }

        public bool ShenWangZhanJiaAttackSpecified
        {
            get { var unused = ShenWangZhanJiaAttack; return ShenWangZhanJiaAttackHasVal; }
        }
        private bool ShenWangZhanJiaDefenseHasVal = false;
        public int _ShenWangZhanJiaDefense = default(int);
        /// <summary>
        /// Tag 100 still needs only a two-byte key: 800, written 0xA0 0x06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false)]
        public int ShenWangZhanJiaDefense
        {
            get { return _ShenWangZhanJiaDefense; }
            set { _ShenWangZhanJiaDefense = value; ShenWangZhanJiaDefenseHasVal = true; }
        }

        public bool ShenWangZhanJiaDefenseSpecified
        {
            get { var unused = ShenWangZhanJiaDefense; return ShenWangZhanJiaDefenseHasVal; }
        }
        private bool ShenWangZhanJiaDamIncHasVal = false;
        public int _ShenWangZhanJiaDamInc = default(int);
        [global::ProtoBuf.ProtoMember(101, IsRequired = false)]
        public int ShenWangZhanJiaDamInc
        {
            get { return _ShenWangZhanJiaDamInc; }
            set { _ShenWangZhanJiaDamInc = value; ShenWangZhanJiaDamIncHasVal = true; }
        }

        public bool ShenWangZhanJiaDamIncSpecified
        {
            get { var unused = ShenWangZhanJiaDamInc; return ShenWangZhanJiaDamIncHasVal; }
        }
        private bool GoldAttackIceHasVal = false;
        public int _GoldAttackIce = default(int);
        /// <summary>
        /// Numbering resumes at 106 after 101, and no member of this class uses tags 102 to 105. A
        /// stream carrying those tags fills nothing here; protobuf-net skips unknown tags by
        /// default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(106, IsRequired = false)]
        public int GoldAttackIce
        {
            get { return _GoldAttackIce; }
            set { _GoldAttackIce = value; GoldAttackIceHasVal = true; }
        }

        public bool GoldAttackIceSpecified
        {
            get { var unused = GoldAttackIce; return GoldAttackIceHasVal; }
        }
        private bool GoldDefenceIceHasVal = false;
        /// <summary>
        /// Tags 106 to 117 alternate attack and defence members for six names. Each attack sits on
        /// an even tag and its defence on the next odd one.
        /// </summary>
        public int _GoldDefenceIce = default(int);
        [global::ProtoBuf.ProtoMember(107, IsRequired = false)]
        public int GoldDefenceIce
        {
            get { return _GoldDefenceIce; }
            set { _GoldDefenceIce = value; GoldDefenceIceHasVal = true; }
        }

        public bool GoldDefenceIceSpecified
        {
            get { var unused = GoldDefenceIce; return GoldDefenceIceHasVal; }
        }
        private bool GoldAttackFireHasVal = false;
        public int _GoldAttackFire = default(int);
        [global::ProtoBuf.ProtoMember(108, IsRequired = false)]
        public int GoldAttackFire
        {
            get { return _GoldAttackFire; }
            set { _GoldAttackFire = value; GoldAttackFireHasVal = true; }
        }

        public bool GoldAttackFireSpecified
        {
            get { var unused = GoldAttackFire; return GoldAttackFireHasVal; }
        }
        private bool GoldDefenceFireHasVal = false;
        public int _GoldDefenceFire = default(int);
        [global::ProtoBuf.ProtoMember(109, IsRequired = false)]
        public int GoldDefenceFire
        {
            get { return _GoldDefenceFire; }
            set { _GoldDefenceFire = value; GoldDefenceFireHasVal = true; }
        }

        public bool GoldDefenceFireSpecified
        {
            get { var unused = GoldDefenceFire; return GoldDefenceFireHasVal; }
        }
        private bool GoldAttackThunderHasVal = false;
        public int _GoldAttackThunder = default(int);
        [global::ProtoBuf.ProtoMember(110, IsRequired = false)]
        public int GoldAttackThunder
        {
            get { return _GoldAttackThunder; }
            set { _GoldAttackThunder = value; GoldAttackThunderHasVal = true; }
        }

        public bool GoldAttackThunderSpecified
        {
            get { var unused = GoldAttackThunder; return GoldAttackThunderHasVal; }
        }
        private bool GoldDefenceThunderHasVal = false;
        public int _GoldDefenceThunder = default(int);
        [global::ProtoBuf.ProtoMember(111, IsRequired = false)]
        public int GoldDefenceThunder
        {
            get { return _GoldDefenceThunder; }
            set { _GoldDefenceThunder = value; GoldDefenceThunderHasVal = true; }
        }

        public bool GoldDefenceThunderSpecified
        {
            get { var unused = GoldDefenceThunder; return GoldDefenceThunderHasVal; }
        }
        private bool GoldAttackElectricHasVal = false;
        public int _GoldAttackElectric = default(int);
        [global::ProtoBuf.ProtoMember(112, IsRequired = false)]
        public int GoldAttackElectric
        {
            get { return _GoldAttackElectric; }
            set { _GoldAttackElectric = value; GoldAttackElectricHasVal = true; }
        }

        public bool GoldAttackElectricSpecified
        {
            get { var unused = GoldAttackElectric; return GoldAttackElectricHasVal; }
        }
        private bool GoldDefenceElectricHasVal = false;
        public int _GoldDefenceElectric = default(int);
        [global::ProtoBuf.ProtoMember(113, IsRequired = false)]
        public int GoldDefenceElectric
        {
            get { return _GoldDefenceElectric; }
            set { _GoldDefenceElectric = value; GoldDefenceElectricHasVal = true; }
        }

        public bool GoldDefenceElectricSpecified
        {
            get { var unused = GoldDefenceElectric; return GoldDefenceElectricHasVal; }
        }
        private bool GoldAttackForstHasVal = false;
        public int _GoldAttackForst = default(int);
        [global::ProtoBuf.ProtoMember(114, IsRequired = false)]
        public int GoldAttackForst
        {
            get { return _GoldAttackForst; }
            set { _GoldAttackForst = value; GoldAttackForstHasVal = true; }
        }

        public bool GoldAttackForstSpecified
        {
            get { var unused = GoldAttackForst; return GoldAttackForstHasVal; }
        }
        private bool GoldDefenceForstHasVal = false;
        public int _GoldDefenceForst = default(int);
        [global::ProtoBuf.ProtoMember(115, IsRequired = false)]
        public int GoldDefenceForst
        {
            get { return _GoldDefenceForst; }
            set { _GoldDefenceForst = value; GoldDefenceForstHasVal = true; }
        }

        public bool GoldDefenceForstSpecified
        {
            get { var unused = GoldDefenceForst; return GoldDefenceForstHasVal; }
        }
        private bool GoldAttackSnowHasVal = false;
        public int _GoldAttackSnow = default(int);
        [global::ProtoBuf.ProtoMember(116, IsRequired = false)]
        public int GoldAttackSnow
        {
            get { return _GoldAttackSnow; }
            set { _GoldAttackSnow = value; GoldAttackSnowHasVal = true; }
        }

        public bool GoldAttackSnowSpecified
        {
            get { var unused = GoldAttackSnow; return GoldAttackSnowHasVal; }
        }
        private bool GoldDefenceSnowHasVal = false;
        public int _GoldDefenceSnow = default(int);
        [global::ProtoBuf.ProtoMember(117, IsRequired = false)]
        public int GoldDefenceSnow
        {
            get { return _GoldDefenceSnow; }
            set { _GoldDefenceSnow = value; GoldDefenceSnowHasVal = true; }
        }

        public bool GoldDefenceSnowSpecified
        {
            get { var unused = GoldDefenceSnow; return GoldDefenceSnowHasVal; }
        }
        private bool ShenYuHitPercentHasVal = false;
        public int _ShenYuHitPercent = default(int);
        /// <summary>
        /// Tags 118 to 125 are eight more int members. As elsewhere, any one left unsent reads back
        /// as 0 with its Specified false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(118, IsRequired = false)]
        public int ShenYuHitPercent
        {
            get { return _ShenYuHitPercent; }
            set { _ShenYuHitPercent = value; ShenYuHitPercentHasVal = true; }
        }

        public bool ShenYuHitPercentSpecified
        {
            get { var unused = ShenYuHitPercent; return ShenYuHitPercentHasVal; }
        }
        private bool ShenYuMissPercentHasVal = false;
        public int _ShenYuMissPercent = default(int);
        [global::ProtoBuf.ProtoMember(119, IsRequired = false)]
        public int ShenYuMissPercent
        {
            get { return _ShenYuMissPercent; }
            set { _ShenYuMissPercent = value; ShenYuMissPercentHasVal = true; }
        }

        public bool ShenYuMissPercentSpecified
        {
            get { var unused = ShenYuMissPercent; return ShenYuMissPercentHasVal; }
        }
        private bool ShenYuPercentHasVal = false;
        public int _ShenYuPercent = default(int);
        [global::ProtoBuf.ProtoMember(120, IsRequired = false)]
        public int ShenYuPercent
        {
            get { return _ShenYuPercent; }
            set { _ShenYuPercent = value; ShenYuPercentHasVal = true; }
        }

        public bool ShenYuPercentSpecified
        {
            get { var unused = ShenYuPercent; return ShenYuPercentHasVal; }
        }
        private bool ShenYuIncPercentHasVal = false;
        public int _ShenYuIncPercent = default(int);
        [global::ProtoBuf.ProtoMember(121, IsRequired = false)]
        public int ShenYuIncPercent
        {
            get { return _ShenYuIncPercent; }
            set { _ShenYuIncPercent = value; ShenYuIncPercentHasVal = true; }
        }

        public bool ShenYuIncPercentSpecified
        {
            get { var unused = ShenYuIncPercent; return ShenYuIncPercentHasVal; }
        }
        private bool ShenJiPercentHasVal = false;
        public int _ShenJiPercent = default(int);
        [global::ProtoBuf.ProtoMember(122, IsRequired = false)]
        public int ShenJiPercent
        {
            get { return _ShenJiPercent; }
            set { _ShenJiPercent = value; ShenJiPercentHasVal = true; }
        }

        public bool ShenJiPercentSpecified
        {
            get { var unused = ShenJiPercent; return ShenJiPercentHasVal; }
        }
        private bool ShenJiDelPercentHasVal = false;
        public int _ShenJiDelPercent = default(int);
        [global::ProtoBuf.ProtoMember(123, IsRequired = false)]
        public int ShenJiDelPercent
        {
            get { return _ShenJiDelPercent; }
            set { _ShenJiDelPercent = value; ShenJiDelPercentHasVal = true; }
        }

        public bool ShenJiDelPercentSpecified
        {
            get { var unused = ShenJiDelPercent; return ShenJiDelPercentHasVal; }
        }
        private bool ShenJiDamIncPercentHasVal = false;
        public int _ShenJiDamIncPercent = default(int);
        [global::ProtoBuf.ProtoMember(124, IsRequired = false)]
        public int ShenJiDamIncPercent
        {
            get { return _ShenJiDamIncPercent; }
            set { _ShenJiDamIncPercent = value; ShenJiDamIncPercentHasVal = true; }
        }

        public bool ShenJiDamIncPercentSpecified
        {
            get { var unused = ShenJiDamIncPercent; return ShenJiDamIncPercentHasVal; }
        }
        private bool ShenJiDamDelPercentHasVal = false;
        public int _ShenJiDamDelPercent = default(int);
        [global::ProtoBuf.ProtoMember(125, IsRequired = false)]
        public int ShenJiDamDelPercent
        {
            get { return _ShenJiDamDelPercent; }
            set { _ShenJiDamDelPercent = value; ShenJiDamDelPercentHasVal = true; }
        }

        public bool ShenJiDamDelPercentSpecified
        {
            get { var unused = ShenJiDamDelPercent; return ShenJiDamDelPercentHasVal; }
        }
        private bool HuiXinHitDecRateHasVal = false;
        /// <summary>
        /// Nothing here links this member to HuiXinHitRate at tag 16; each has its own value and
        /// flag.
        /// </summary>
        public int _HuiXinHitDecRate = default(int);
        [global::ProtoBuf.ProtoMember(126, IsRequired = false)]
        public int HuiXinHitDecRate
        {
            get { return _HuiXinHitDecRate; }
            set { _HuiXinHitDecRate = value; HuiXinHitDecRateHasVal = true; }
        }

        public bool HuiXinHitDecRateSpecified
        {
            get { var unused = HuiXinHitDecRate; return HuiXinHitDecRateHasVal; }
        }
        private bool HuiXinDamageDecPercentHasVal = false;
        public int _HuiXinDamageDecPercent = default(int);
        [global::ProtoBuf.ProtoMember(127, IsRequired = false)]
        public int HuiXinDamageDecPercent
        {
            get { return _HuiXinDamageDecPercent; }
            set { _HuiXinDamageDecPercent = value; HuiXinDamageDecPercentHasVal = true; }
        }

        public bool HuiXinDamageDecPercentSpecified
        {
            get { var unused = HuiXinDamageDecPercent; return HuiXinDamageDecPercentHasVal; }
        }
        private bool HuaShenLevelHasVal = false;
        public int _HuaShenLevel = default(int);
        /// <summary>
        /// Tag 128 gives key (128 &lt;&lt; 3) | 0 = 1024, still two varint bytes. Keys stay at two
        /// bytes up to tag 2047, because (2047 &lt;&lt; 3) | 7 = 16383 is the largest two-byte
        /// varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(128, IsRequired = false)]
        public int HuaShenLevel
        {
            get { return _HuaShenLevel; }
            set { _HuaShenLevel = value; HuaShenLevelHasVal = true; }
        }

        public bool HuaShenLevelSpecified
        {
            get { var unused = HuaShenLevel; return HuaShenLevelHasVal; }
        }
        private bool QQDataHasVal = false;
        /// <summary>
        /// This second nested message is held by reference like KneadFaceFinalData. The getter
        /// returns the stored object, so edits through it are serialized once the flag is on.
        /// </summary>
        public global::Shark.SMDQQGameData _QQData = default(global::Shark.SMDQQGameData);
        /// <summary>
        /// Tag 129, the highest in the class, is written length-delimited with key (129 &lt;&lt; 3)
        /// | 2 = 1034, as two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(129, IsRequired = false)]
        public global::Shark.SMDQQGameData QQData
        {
            get { return _QQData; }
            set { _QQData = value; QQDataHasVal = true; }
        }

        public bool QQDataSpecified
        {
            // Together with KneadFaceFinalDataSpecified, this is one of the two presence checks on
            // a non-string member that pair a null test with the flag. A null assigned here is
            // never written.
            get { return QQData != null && QQDataHasVal; }
        }
    }

}
