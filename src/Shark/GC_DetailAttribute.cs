/*
 * Carries one message's set of character attribute values and lets protobuf-net read and write
 * them, keeping a presence flag beside every value. Each value sits in a public backing field and
 * is exposed through a property with a fixed ProtoMember number. A private HasVal flag is raised
 * by that property's setter, and a read-only Specified property returns the flag; protobuf-net
 * looks for that name when deciding whether to write the member. Decoding assigns through the
 * setters, so members found on the wire end up flagged, while absent ones keep zero and a false
 * flag.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine; 

namespace Shark
{
    /// <summary>
    /// The ushort 95 passed to the global MessageAttribute applies to the type as a whole and has
    /// no link to the ProtoMember numbers below. Nothing inside this class reads it.
    /// </summary>
    [global::MessageAttribute((ushort)95)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DetailAttribute
    {
        /// <summary>
        /// The backing fields are public, but they have no ProtoMember, so protobuf-net never
        /// touches them directly and reaches them only through the properties. Assigning _HpMax
        /// here changes what HpMax returns but leaves HpMaxHasVal false, so HpMaxSpecified still
        /// answers false and the value may not be written.
        /// </summary>
        public long _HpMax;
        /// <summary>
        /// Each field's C# type must match its property, because the property type decides the
        /// encoding. Int and long members go out as varints, float members as fixed four-byte
        /// values, and the single bool as a varint 0 or 1. A change of type here without a change
        /// on the property, or the reverse, would not compile.
        /// </summary>
        public int _PAttack;
        public int _MAttack;
        public int _Hit;
        public int _Miss;
        public int _Critical;
        public int _Penetrate;
        public int _Tenacity;
        public int _CritDamInc;
        public int _CritDamDec;
        /// <summary>
        /// This is one of three float members, along with _AttackSpeed and _ExpRate. Each is sent
        /// as a fixed 32-bit value with wire type 5. Turning any of them into an integer type
        /// switches it to varint wire type 0, and a peer still using the float layout could no
        /// longer read that field.
        /// </summary>
        public float _MoveSpeed;
        public int _HpMaxPercent;
        public int _PAttackPercent;
        public int _MAttackPercent;
        public int _DamageIncPercent;
        /// <summary>
        /// This field is long, while the related _PMDefence is int. Values above 2,147,483,647 fit
        /// here but would overflow an int field. The long members are exactly _HpMax, _PMAttack,
        /// _CombatPower, _CurHp, _LingGangValue and _ExHpMax; every other numeric value is int or
        /// float.
        /// </summary>
        public long _PMAttack;
        public int _PMDefence;
        public int _PMAttackPercent;
        public int _PMDefencePercent;
        /// <summary>
        /// This value is a plain int like every other count or percent in the class. Nothing here
        /// clamps it to a range such as 0 to 100 or rejects negatives; whatever the sender puts in
        /// is stored.
        /// </summary>
        public int _NormalBattleHealing;
        public int _PMDamageDecPercent;
        public int _MissIncPercent;
        public float _AttackSpeed;
        public int _MoneyDropPercent;
        public int _EquipDropPercent;
        /// <summary>
        /// _ExpRate is a float, whereas _YuanShenAddExpRate further down is an int. The two are
        /// separate members with separate tags, and they are encoded differently on the wire.
        /// </summary>
        public float _ExpRate;
        public int _ElemAttack;
        public int _ElemDefence;
        public int _HuiXinHitRate;
        public int _HXDamageIncPercent;
        public int _OCMinutes;
        public int _CurActivityNum;
        /// <summary>
        /// This is the only bool value in the message. False is both its default and a value that
        /// may be sent on purpose, so only ShowAttrChangeSpecified can tell a received false apart
        /// from one that never arrived.
        /// </summary>
        public bool _ShowAttrChange;
        /// <summary>
        /// _CombatPower is a long that is stored as received. Nothing in this class derives it from
        /// the other attributes or checks it against them.
        /// </summary>
        public long _CombatPower;
        /// <summary>
        /// _AutoPickUp is an int rather than a bool, so any integer, not just 0 or 1, is stored and
        /// round-trips unchanged.
        /// </summary>
        public int _AutoPickUp;
        public int _StarSoulAttack;
        public int _DamageInc;
        public int _DamageDec;
        public int _PMDefenceIncPercentByArmor;
        public int _HpMaxIncPercentByArmor;
        public int _PMAttackIncPercentByWeapon;
        public int _RealPMDefence;
        /// <summary>
        /// _CurHp and _HpMax are independent longs. No code here keeps _CurHp at or below _HpMax or
        /// _ExHpMax, so each one reflects only what was last assigned through its own property.
        /// </summary>
        public long _CurHp;
        /// <summary>
        /// The numbered _DamageIncPercent1 through 18 are distinct from the unnumbered
        /// _DamageIncPercent, which has tag 15. Entries 1 to 8 use tags 44 to 51, and entries 9 to
        /// 18 use tags 78 to 87. The digit in the name is therefore not a fixed offset from the
        /// tag.
        /// </summary>
        public int _DamageIncPercent1;
        public int _DamageIncPercent2;
        public int _DamageIncPercent3;
        public int _DamageIncPercent4;
        public int _DamageIncPercent5;
        public int _DamageIncPercent6;
        public int _DamageIncPercent7;
        public int _DamageIncPercent8;
        /// <summary>
        /// The _PMDamageDecPercent series is split the same way. Entries 1 to 7 take tags 52 to 58
        /// and entries 8 to 19 take tags 88 to 99, while the unnumbered _PMDamageDecPercent is tag
        /// 21.
        /// </summary>
        public int _PMDamageDecPercent1;
        public int _PMDamageDecPercent2;
        public int _PMDamageDecPercent3;
        public int _PMDamageDecPercent4;
        public int _PMDamageDecPercent5;
        public int _PMDamageDecPercent6;
        public int _PMDamageDecPercent7;
        public int _ShanBiLv;
        public int _BlockPercent;
        public int _BlockIncPercent;
        public int _BlockDecPercent;
        public int _PenetrationPercent;
        public int _SkillDamageDelPercent;
        public int _PVPDamageIncPercent;
        public int _PVPDamageDecPercent;
        public int _BaoShiPMAttackIncPercent;
        public int _BaoShiHpMaxIncPercent;
        public int _DeCritical;
        public int _SkillDamageIncPercent;
        public int _AttackRecoverHp;
        /// <summary>
        /// The XuanMing, ChunYang and WuJi pairs occupy tags 72 to 77. In each pair the attack
        /// value takes the even tag and the defence value the odd tag that follows it.
        /// </summary>
        public int _XuanMingAttack;
        public int _XuanMingDefence;
        public int _ChunYangAttack;
        public int _ChunYangDefence;
        public int _WuJiAttack;
        public int _WuJiDefence;
        public int _DamageIncPercent9;
        public int _DamageIncPercent10;
        public int _DamageIncPercent11;
        public int _DamageIncPercent12;
        public int _DamageIncPercent13;
        public int _DamageIncPercent14;
        public int _DamageIncPercent15;
        public int _DamageIncPercent16;
        public int _DamageIncPercent17;
        public int _DamageIncPercent18;
        public int _PMDamageDecPercent8;
        public int _PMDamageDecPercent9;
        public int _PMDamageDecPercent10;
        public int _PMDamageDecPercent11;
        public int _PMDamageDecPercent12;
        public int _PMDamageDecPercent13;
        public int _PMDamageDecPercent14;
        public int _PMDamageDecPercent15;
        public int _PMDamageDecPercent16;
        public int _PMDamageDecPercent17;
        public int _PMDamageDecPercent18;
        public int _PMDamageDecPercent19;
        /// <summary>
        /// _BasePMDefence (tag 100), _RealPMDefence (tag 42) and _PMDefence (tag 17) are three
        /// independent ints. Setting one does not update or flag the others.
        /// </summary>
        public int _BasePMDefence;
        public int _ShenTongPVPDamageIncPercent;
        public int _ShenTongPVEDamageIncPercent1;
        public int _ShenTongPVEDamageIncPercent2;
        /// <summary>
        /// _LingGangValue is one of the six long members. _RecoverLGValueIncPercent, an int at tag
        /// 116, is a separate member and is not derived from it.
        /// </summary>
        public long _LingGangValue;
        /// <summary>
        /// The healing series uses contiguous tags: _HealingIncPercent1 to 5 take tags 105 to 109,
        /// and _HealingDecPercent1 to 5 take tags 110 to 114.
        /// </summary>
        public int _HealingIncPercent1;
        public int _HealingIncPercent2;
        public int _HealingIncPercent3;
        public int _HealingIncPercent4;
        public int _HealingIncPercent5;
        public int _HealingDecPercent1;
        public int _HealingDecPercent2;
        public int _HealingDecPercent3;
        public int _HealingDecPercent4;
        public int _HealingDecPercent5;
        public int _DecAddHpDecPercent;
        public int _RecoverLGValueIncPercent;
        public int _RealmSuppressPercent;
        public int _RealmResistPercent;
        /// <summary>
        /// The XingHuo, XingHui and XingHun attack and defense values take tags 119 to 124,
        /// alternating attack then defense. Their three IncPercent values follow at 125 to 127.
        /// </summary>
        public int _XingHuoAttack;
        public int _XingHuoDefense;
        public int _XingHuiAttack;
        public int _XingHuiDefense;
        public int _XingHunAttack;
        public int _XingHunDefense;
        public int _XingHuoIncPercent;
        public int _XingHuiIncPercent;
        public int _XingHunIncPercent;
        public int _ShenWangZhanJiaAttack;
        public int _ShenWangZhanJiaDefense;
        public int _WarPetAttack;
        public int _WarPetAttDamInc;
        public int _WarPetCritical;
        public int _ShenWangZhanJiaDamInc;
        public int _SoulRingAttack;
        public int _SoulRingDamInc;
        /// <summary>
        /// From here on the fields map to tags 170 and above. No member in the class uses tags 136
        /// to 169.
        /// </summary>
        public int _ShenYuHitPercent;
        public int _ShenYuMissPercent;
        public int _ShenYuPercent;
        public int _ShenYuIncPercent;
        public int _ShenJiPercent;
        public int _ShenJiDelPercent;
        public int _ShenJiDamIncPercent;
        public int _ShenJiDamDelPercent;
        /// <summary>
        /// In the Gold series, tags 178 to 189 alternate attack and defence. Each attack value has
        /// an even tag and its defence partner the next odd one, from Electric at 178/179 through
        /// Thunder at 188/189.
        /// </summary>
        public int _GoldAttackElectric;
        public int _GoldDefenceElectric;
        public int _GoldAttackForst;
        public int _GoldDefenceForst;
        public int _GoldAttackSnow;
        public int _GoldDefenceSnow;
        public int _GoldAttackIce;
        public int _GoldDefenceIce;
        public int _GoldAttackFire;
        public int _GoldDefenceFire;
        public int _GoldAttackThunder;
        public int _GoldDefenceThunder;
        public int _GodAttackDamIncPercnet;
        /// <summary>
        /// _PVPDamIncPercent (tag 191) and _PVPDamageIncPercent (tag 65) are different members
        /// despite the similar names. _ExPVPDamageIncPercent (tag 230) is a third. Values do not
        /// flow between them.
        /// </summary>
        public int _PVPDamIncPercent;
        public int _PVPDamDelPercent;
        public int _YuanShenAddExpRate;
        public int _GodDefenceDamDelPercent;
        public int _HuiXinHitDecRate;
        public int _HuiXinDamageDecPercent;
        /// <summary>
        /// The Ex-prefixed group starts here and takes tags 197 to 235. Each Ex member is its own
        /// tag, separate from the unprefixed member with a similar name; for example _Hit is tag 4
        /// and _ExHit is tag 200.
        /// </summary>
        public long _ExHpMax;
        public int _ExPMAttack;
        public int _ExPMDefence;
        public int _ExHit;
        public int _ExAbsoluteHitPercent;
        public int _ExMiss;
        public int _ExAbsoluteMissPercent;
        public int _ExCritical;
        public int _ExDeCritical;
        public int _ExCritDamInc;
        public int _ExCritDamDec;
        public int _ExHuiXinHitRate;
        public int _ExHuiXinHitDecRate;
        public int _ExHXDamageIncPercent;
        public int _ExHuiXinDamageDecPrecent;
        public int _ExPenetrationPercent;
        public int _ExBlockPercent;
        public int _ExBlockIncPercent;
        public int _ExBlockDecPercent;
        public int _ExSkillDamageIncPercent;
        public int _ExSkillDamageDelPercent;
        public int _ExSkillIncPercent;
        public int _ExSkillDecPercent;
        public int _ExDefenceDecPercent;
        public int _ExDefenceDecAntiPercent;
        public int _ExDamageInc;
        public int _ExDamageDec;
        public int _ExHpDecMaxPercent;
        public int _ExHpDecAntiMaxPercent;
        public int _ExDamageIncPercent;
        public int _ExDamageDecPercent;
        public int _ExDamageIncBuffPercent;
        public int _ExDamageDecBuffPercent;
        public int _ExPVPDamageIncPercent;
        public int _ExPVPDamageDecPercent;
        public int _ExPVPDamageIncBuffPercent;
        public int _ExPVPDamageDecBuffPercent;
        public int _ExIgnoreDefPercent;
        public int _ExIgnoreDefAntiPercent;
        /// <summary>
        /// The last three fields take tags 236 to 238, the highest numbers in the message.
        /// </summary>
        public int _HpIncPercentByFashion;
        public int _PMAttackIncPercentByFashion;
        public int _PMDefenceIncPercentByFashion;

		/// <summary>
		/// ProtoMember(1) binds HpMax to field number 1. Peers match members by number, not by
		/// name, so renaming the property does not change the bytes, while changing the number
		/// does. For this varint member the key is (1 &lt;&lt; 3) | 0 = 0x08, and a value of 300
		/// follows as 0xAC 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
public long HpMax
		{
            // The getter returns the backing field whether or not the flag is set. An unset member
            // therefore reads as 0 rather than failing, and callers that must tell zero-as-sent
            // from never-set need HpMaxSpecified.
            get { return _HpMax; }
            // Every assignment raises HpMaxHasVal, including assigning 0 or the same value again.
            // Nothing in the class lowers the flag, so once assigned, HpMax counts as present for
            // the rest of this object's use.
            set { _HpMax = value; HpMaxHasVal = true; }
		}
        /// <summary>
        /// The result comes from HpMaxHasVal alone. A fresh instance reports false, and after HpMax
        /// = 0 it reports true even though the value is still zero. protobuf-net ties this property
        /// to HpMax purely through the name HpMax plus Specified.
        /// </summary>
        public bool HpMaxSpecified { get { var unused = HpMax; return HpMaxHasVal; } }

		/// <summary>
		/// Tag 2 with varint wire type gives the single key byte (2 &lt;&lt; 3) | 0 = 0x10.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
public int PAttack
		{
            get { return _PAttack; }
            // A negative value such as -1 is stored unchanged. Under the default int encoding the
            // protobuf varint sign-extends it to ten bytes: FF FF FF FF FF FF FF FF FF 01.
            set { _PAttack = value; PAttackHasVal = true; }
		}
        /// <summary>
        /// The Specified property has to be named exactly as the member plus Specified. If PAttack
        /// were renamed without this one, protobuf-net would no longer pair the two and would
        /// decide presence by its own default rules.
        /// </summary>
        public bool PAttackSpecified { get { var unused = PAttack; return PAttackHasVal; } }

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
public int MAttack
		{
            get { return _MAttack; }
            set { _MAttack = value; MAttackHasVal = true; }
		}
        public bool MAttackSpecified { get { var unused = MAttack; return MAttackHasVal; } }

		/// <summary>
		/// The key byte for tag 4 is 0x20. The Ex counterpart, ExHit, is tag 200, a separate field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
public int Hit
		{
            get { return _Hit; }
            set { _Hit = value; HitHasVal = true; }
		}
        public bool HitSpecified { get { var unused = Hit; return HitHasVal; } }

		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
public int Miss
		{
            get { return _Miss; }
            set { _Miss = value; MissHasVal = true; }
		}
        public bool MissSpecified { get { var unused = Miss; return MissHasVal; } }

		/// <summary>
		/// Tag 6, key 0x30. The DeCritical member at tag 69 and the Ex-prefixed ExCritical at tag
		/// 204 are independent of this one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false)]
public int Critical
		{
            get { return _Critical; }
            set { _Critical = value; CriticalHasVal = true; }
		}
        public bool CriticalSpecified { get { var unused = Critical; return CriticalHasVal; } }

		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
public int Penetrate
		{
            get { return _Penetrate; }
            set { _Penetrate = value; PenetrateHasVal = true; }
		}
        public bool PenetrateSpecified { get { var unused = Penetrate; return PenetrateHasVal; } }

		[global::ProtoBuf.ProtoMember(8, IsRequired = false)]
public int Tenacity
		{
            get { return _Tenacity; }
            set { _Tenacity = value; TenacityHasVal = true; }
		}
        public bool TenacitySpecified { get { var unused = Tenacity; return TenacityHasVal; } }

		[global::ProtoBuf.ProtoMember(9, IsRequired = false)]
public int CritDamInc
		{
            get { return _CritDamInc; }
            set { _CritDamInc = value; CritDamIncHasVal = true; }
		}
        public bool CritDamIncSpecified { get { var unused = CritDamInc; return CritDamIncHasVal; } }

		/// <summary>
		/// Tag 10 has key byte 0x50. Tags up to 15 fit their key into one byte, so these first
		/// fifteen members cost one byte less each than later ones.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false)]
public int CritDamDec
		{
            get { return _CritDamDec; }
            set { _CritDamDec = value; CritDamDecHasVal = true; }
		}
        public bool CritDamDecSpecified { get { var unused = CritDamDec; return CritDamDecHasVal; } }

		/// <summary>
		/// Tag 11 carries a float, so the key is (11 &lt;&lt; 3) | 5 = 0x5D. Four little-endian
		/// bytes follow it; 1.5f, for example, is written as 00 00 C0 3F.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false)]
public float MoveSpeed
		{
            get { return _MoveSpeed; }
            // Any float is accepted, including NaN or negative values, and the flag is raised
            // either way. No range check happens before storing.
            set { _MoveSpeed = value; MoveSpeedHasVal = true; }
		}
        public bool MoveSpeedSpecified { get { var unused = MoveSpeed; return MoveSpeedHasVal; } }

		[global::ProtoBuf.ProtoMember(12, IsRequired = false)]
public int HpMaxPercent
		{
            get { return _HpMaxPercent; }
            set { _HpMaxPercent = value; HpMaxPercentHasVal = true; }
		}
        public bool HpMaxPercentSpecified { get { var unused = HpMaxPercent; return HpMaxPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(13, IsRequired = false)]
public int PAttackPercent
		{
            get { return _PAttackPercent; }
            set { _PAttackPercent = value; PAttackPercentHasVal = true; }
		}
        public bool PAttackPercentSpecified { get { var unused = PAttackPercent; return PAttackPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(14, IsRequired = false)]
public int MAttackPercent
		{
            get { return _MAttackPercent; }
            set { _MAttackPercent = value; MAttackPercentHasVal = true; }
		}
        public bool MAttackPercentSpecified { get { var unused = MAttackPercent; return MAttackPercentHasVal; } }

		/// <summary>
		/// Tag 15 is the last one-byte key, 0x78. The unnumbered DamageIncPercent here is not part
		/// of the DamageIncPercent1 to 18 series.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false)]
public int DamageIncPercent
		{
            get { return _DamageIncPercent; }
            set { _DamageIncPercent = value; DamageIncPercentHasVal = true; }
		}
        public bool DamageIncPercentSpecified { get { var unused = DamageIncPercent; return DamageIncPercentHasVal; } }

		/// <summary>
		/// Tag 16 is the first member whose key needs two bytes: (16 &lt;&lt; 3) | 0 = 128, written
		/// as the varint 0x80 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false)]
public long PMAttack
		{
            get { return _PMAttack; }
            // Being a long, PMAttack keeps values such as 3,000,000,000 that an int member would
            // overflow. The varint encoding is the same as for int, so only the value range
            // differs.
            set { _PMAttack = value; PMAttackHasVal = true; }
		}
        public bool PMAttackSpecified { get { var unused = PMAttack; return PMAttackHasVal; } }

		/// <summary>
		/// PMDefence stays an int while PMAttack is a long. Protobuf int32 and int64 varints are
		/// read interchangeably, so widening this member to long would still decode old data, but
		/// narrowing a long member to int would truncate large values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = false)]
public int PMDefence
		{
            get { return _PMDefence; }
            set { _PMDefence = value; PMDefenceHasVal = true; }
		}
        public bool PMDefenceSpecified { get { var unused = PMDefence; return PMDefenceHasVal; } }

		[global::ProtoBuf.ProtoMember(18, IsRequired = false)]
public int PMAttackPercent
		{
            get { return _PMAttackPercent; }
            set { _PMAttackPercent = value; PMAttackPercentHasVal = true; }
		}
        public bool PMAttackPercentSpecified { get { var unused = PMAttackPercent; return PMAttackPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(19, IsRequired = false)]
public int PMDefencePercent
		{
            get { return _PMDefencePercent; }
            set { _PMDefencePercent = value; PMDefencePercentHasVal = true; }
		}
        public bool PMDefencePercentSpecified { get { var unused = PMDefencePercent; return PMDefencePercentHasVal; } }

		[global::ProtoBuf.ProtoMember(20, IsRequired = false)]
public int NormalBattleHealing
		{
            get { return _NormalBattleHealing; }
            set { _NormalBattleHealing = value; NormalBattleHealingHasVal = true; }
		}
        public bool NormalBattleHealingSpecified { get { var unused = NormalBattleHealing; return NormalBattleHealingHasVal; } }

		[global::ProtoBuf.ProtoMember(21, IsRequired = false)]
public int PMDamageDecPercent
		{
            get { return _PMDamageDecPercent; }
            set { _PMDamageDecPercent = value; PMDamageDecPercentHasVal = true; }
		}
        public bool PMDamageDecPercentSpecified { get { var unused = PMDamageDecPercent; return PMDamageDecPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(22, IsRequired = false)]
public int MissIncPercent
		{
            get { return _MissIncPercent; }
            set { _MissIncPercent = value; MissIncPercentHasVal = true; }
		}
        public bool MissIncPercentSpecified { get { var unused = MissIncPercent; return MissIncPercentHasVal; } }

		/// <summary>
		/// The key for this float at tag 23 is (23 &lt;&lt; 3) | 5 = 189, encoded as 0xBD 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(23, IsRequired = false)]
public float AttackSpeed
		{
            get { return _AttackSpeed; }
            set { _AttackSpeed = value; AttackSpeedHasVal = true; }
		}
        public bool AttackSpeedSpecified { get { var unused = AttackSpeed; return AttackSpeedHasVal; } }

		[global::ProtoBuf.ProtoMember(24, IsRequired = false)]
public int MoneyDropPercent
		{
            get { return _MoneyDropPercent; }
            set { _MoneyDropPercent = value; MoneyDropPercentHasVal = true; }
		}
        public bool MoneyDropPercentSpecified { get { var unused = MoneyDropPercent; return MoneyDropPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(25, IsRequired = false)]
public int EquipDropPercent
		{
            get { return _EquipDropPercent; }
            set { _EquipDropPercent = value; EquipDropPercentHasVal = true; }
		}
        public bool EquipDropPercentSpecified { get { var unused = EquipDropPercent; return EquipDropPercentHasVal; } }

		/// <summary>
		/// The float at tag 26 has the key (26 &lt;&lt; 3) | 5 = 213, written as 0xD5 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(26, IsRequired = false)]
public float ExpRate
		{
            get { return _ExpRate; }
            set { _ExpRate = value; ExpRateHasVal = true; }
		}
        public bool ExpRateSpecified { get { var unused = ExpRate; return ExpRateHasVal; } }

		[global::ProtoBuf.ProtoMember(27, IsRequired = false)]
public int ElemAttack
		{
            get { return _ElemAttack; }
            set { _ElemAttack = value; ElemAttackHasVal = true; }
		}
        public bool ElemAttackSpecified { get { var unused = ElemAttack; return ElemAttackHasVal; } }

		[global::ProtoBuf.ProtoMember(28, IsRequired = false)]
public int ElemDefence
		{
            get { return _ElemDefence; }
            set { _ElemDefence = value; ElemDefenceHasVal = true; }
		}
        public bool ElemDefenceSpecified { get { var unused = ElemDefence; return ElemDefenceHasVal; } }

		[global::ProtoBuf.ProtoMember(29, IsRequired = false)]
public int HuiXinHitRate
		{
            get { return _HuiXinHitRate; }
            set { _HuiXinHitRate = value; HuiXinHitRateHasVal = true; }
		}
        public bool HuiXinHitRateSpecified { get { var unused = HuiXinHitRate; return HuiXinHitRateHasVal; } }

		[global::ProtoBuf.ProtoMember(30, IsRequired = false)]
public int HXDamageIncPercent
		{
            get { return _HXDamageIncPercent; }
            set { _HXDamageIncPercent = value; HXDamageIncPercentHasVal = true; }
		}
        public bool HXDamageIncPercentSpecified { get { var unused = HXDamageIncPercent; return HXDamageIncPercentHasVal; } }

		/// <summary>
		/// The stored int is passed through untouched. The class does no conversion between units
		/// or time values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(31, IsRequired = false)]
public int OCMinutes
		{
            get { return _OCMinutes; }
            set { _OCMinutes = value; OCMinutesHasVal = true; }
		}
        public bool OCMinutesSpecified { get { var unused = OCMinutes; return OCMinutesHasVal; } }

		[global::ProtoBuf.ProtoMember(32, IsRequired = false)]
public int CurActivityNum
		{
            get { return _CurActivityNum; }
            set { _CurActivityNum = value; CurActivityNumHasVal = true; }
		}
        public bool CurActivityNumSpecified { get { var unused = CurActivityNum; return CurActivityNumHasVal; } }

		/// <summary>
		/// Tag 33 is a bool. Its key is 264, encoded as 0x88 0x02, followed by 0x01 for true or
		/// 0x00 for false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(33, IsRequired = false)]
public bool ShowAttrChange
		{
            get { return _ShowAttrChange; }
            // Setting false still raises ShowAttrChangeHasVal. A deliberate false therefore stays
            // distinguishable from a member that was never assigned.
            set { _ShowAttrChange = value; ShowAttrChangeHasVal = true; }
		}
        public bool ShowAttrChangeSpecified { get { var unused = ShowAttrChange; return ShowAttrChangeHasVal; } }

		/// <summary>
		/// For this long member at tag 34 the key is 272, encoded as 0x90 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(34, IsRequired = false)]
public long CombatPower
		{
            get { return _CombatPower; }
            set { _CombatPower = value; CombatPowerHasVal = true; }
		}
        /// <summary>
        /// The this qualifier changes nothing. Like the other Specified properties, this one
        /// returns only the flag.
        /// </summary>
        public bool CombatPowerSpecified { get { var unused = this.CombatPower; return CombatPowerHasVal; } }

		/// <summary>
		/// AutoPickUp at tag 35 is a varint int. A value of 1 costs one byte after the key, and
		/// larger values take more bytes as they grow.
		/// </summary>
		[global::ProtoBuf.ProtoMember(35, IsRequired = false)]
public int AutoPickUp
		{
            get { return _AutoPickUp; }
            set { _AutoPickUp = value; AutoPickUpHasVal = true; }
		}
        public bool AutoPickUpSpecified { get { var unused = AutoPickUp; return AutoPickUpHasVal; } }

		[global::ProtoBuf.ProtoMember(36, IsRequired = false)]
public int StarSoulAttack
		{
            get { return _StarSoulAttack; }
            set { _StarSoulAttack = value; StarSoulAttackHasVal = true; }
		}
        public bool StarSoulAttackSpecified { get { var unused = StarSoulAttack; return StarSoulAttackHasVal; } }

		[global::ProtoBuf.ProtoMember(37, IsRequired = false)]
public int DamageInc
		{
            get { return _DamageInc; }
            set { _DamageInc = value; DamageIncHasVal = true; }
		}
        public bool DamageIncSpecified { get { var unused = DamageInc; return DamageIncHasVal; } }

		[global::ProtoBuf.ProtoMember(38, IsRequired = false)]
public int DamageDec
		{
            get { return _DamageDec; }
            set { _DamageDec = value; DamageDecHasVal = true; }
		}
        public bool DamageDecSpecified { get { var unused = DamageDec; return DamageDecHasVal; } }

		/// <summary>
		/// This member and HpMaxIncPercentByArmor, PMAttackIncPercentByWeapon and the three
		/// ByFashion members at tags 236 to 238 are independent ints. The class does not combine
		/// them with PMDefence, HpMax or PMAttack.
		/// </summary>
		[global::ProtoBuf.ProtoMember(39, IsRequired = false)]
public int PMDefenceIncPercentByArmor
		{
            get { return _PMDefenceIncPercentByArmor; }
            set { _PMDefenceIncPercentByArmor = value; PMDefenceIncPercentByArmorHasVal = true; }
		}
        public bool PMDefenceIncPercentByArmorSpecified { get { var unused = PMDefenceIncPercentByArmor; return PMDefenceIncPercentByArmorHasVal; } }

		[global::ProtoBuf.ProtoMember(40, IsRequired = false)]
public int HpMaxIncPercentByArmor
		{
            get { return _HpMaxIncPercentByArmor; }
            set { _HpMaxIncPercentByArmor = value; HpMaxIncPercentByArmorHasVal = true; }
		}
        public bool HpMaxIncPercentByArmorSpecified { get { var unused = HpMaxIncPercentByArmor; return HpMaxIncPercentByArmorHasVal; } }

		[global::ProtoBuf.ProtoMember(41, IsRequired = false)]
public int PMAttackIncPercentByWeapon
		{
            get { return _PMAttackIncPercentByWeapon; }
            set { _PMAttackIncPercentByWeapon = value; PMAttackIncPercentByWeaponHasVal = true; }
		}
        public bool PMAttackIncPercentByWeaponSpecified { get { var unused = PMAttackIncPercentByWeapon; return PMAttackIncPercentByWeaponHasVal; } }

		[global::ProtoBuf.ProtoMember(42, IsRequired = false)]
public int RealPMDefence
		{
            get { return _RealPMDefence; }
            set { _RealPMDefence = value; RealPMDefenceHasVal = true; }
		}
        public bool RealPMDefenceSpecified { get { var unused = RealPMDefence; return RealPMDefenceHasVal; } }

		/// <summary>
		/// CurHp at tag 43 uses key 344, encoded as 0xD8 0x02. It is flagged separately from HpMax,
		/// so a message can carry one without the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(43, IsRequired = false)]
public long CurHp
		{
            get { return _CurHp; }
            set { _CurHp = value; CurHpHasVal = true; }
		}
        public bool CurHpSpecified { get { var unused = CurHp; return CurHpHasVal; } }

		/// <summary>
		/// DamageIncPercent1 is tag 44, key 352, written as 0xE0 0x02. The series continues to tag
		/// 51 and then resumes at 78 for entry 9.
		/// </summary>
		[global::ProtoBuf.ProtoMember(44, IsRequired = false)]
public int DamageIncPercent1
		{
            get { return _DamageIncPercent1; }
            set { _DamageIncPercent1 = value; DamageIncPercent1HasVal = true; }
		}
        public bool DamageIncPercent1Specified { get { var unused = DamageIncPercent1; return DamageIncPercent1HasVal; } }

		[global::ProtoBuf.ProtoMember(45, IsRequired = false)]
public int DamageIncPercent2
		{
            get { return _DamageIncPercent2; }
            set { _DamageIncPercent2 = value; DamageIncPercent2HasVal = true; }
		}
        public bool DamageIncPercent2Specified { get { var unused = DamageIncPercent2; return DamageIncPercent2HasVal; } }

		[global::ProtoBuf.ProtoMember(46, IsRequired = false)]
public int DamageIncPercent3
		{
            get { return _DamageIncPercent3; }
            set { _DamageIncPercent3 = value; DamageIncPercent3HasVal = true; }
		}
        public bool DamageIncPercent3Specified { get { var unused = DamageIncPercent3; return DamageIncPercent3HasVal; } }

		[global::ProtoBuf.ProtoMember(47, IsRequired = false)]
public int DamageIncPercent4
		{
            get { return _DamageIncPercent4; }
            set { _DamageIncPercent4 = value; DamageIncPercent4HasVal = true; }
		}
        public bool DamageIncPercent4Specified { get { var unused = DamageIncPercent4; return DamageIncPercent4HasVal; } }

		[global::ProtoBuf.ProtoMember(48, IsRequired = false)]
public int DamageIncPercent5
		{
            get { return _DamageIncPercent5; }
            set { _DamageIncPercent5 = value; DamageIncPercent5HasVal = true; }
		}
        public bool DamageIncPercent5Specified { get { var unused = DamageIncPercent5; return DamageIncPercent5HasVal; } }

		[global::ProtoBuf.ProtoMember(49, IsRequired = false)]
public int DamageIncPercent6
		{
            get { return _DamageIncPercent6; }
            set { _DamageIncPercent6 = value; DamageIncPercent6HasVal = true; }
		}
        public bool DamageIncPercent6Specified { get { var unused = DamageIncPercent6; return DamageIncPercent6HasVal; } }

		[global::ProtoBuf.ProtoMember(50, IsRequired = false)]
public int DamageIncPercent7
		{
            get { return _DamageIncPercent7; }
            set { _DamageIncPercent7 = value; DamageIncPercent7HasVal = true; }
		}
        public bool DamageIncPercent7Specified { get { var unused = DamageIncPercent7; return DamageIncPercent7HasVal; } }

		[global::ProtoBuf.ProtoMember(51, IsRequired = false)]
public int DamageIncPercent8
		{
            get { return _DamageIncPercent8; }
            set { _DamageIncPercent8 = value; DamageIncPercent8HasVal = true; }
		}
        public bool DamageIncPercent8Specified { get { var unused = DamageIncPercent8; return DamageIncPercent8HasVal; } }

		/// <summary>
		/// PMDamageDecPercent1 is tag 52, key 416, written as 0xA0 0x03. Entries 1 to 7 take tags
		/// 52 to 58.
		/// </summary>
		[global::ProtoBuf.ProtoMember(52, IsRequired = false)]
public int PMDamageDecPercent1
		{
            get { return _PMDamageDecPercent1; }
            set { _PMDamageDecPercent1 = value; PMDamageDecPercent1HasVal = true; }
		}
        public bool PMDamageDecPercent1Specified { get { var unused = PMDamageDecPercent1; return PMDamageDecPercent1HasVal; } }

		[global::ProtoBuf.ProtoMember(53, IsRequired = false)]
public int PMDamageDecPercent2
		{
            get { return _PMDamageDecPercent2; }
            set { _PMDamageDecPercent2 = value; PMDamageDecPercent2HasVal = true; }
		}
        public bool PMDamageDecPercent2Specified { get { var unused = PMDamageDecPercent2; return PMDamageDecPercent2HasVal; } }

		[global::ProtoBuf.ProtoMember(54, IsRequired = false)]
public int PMDamageDecPercent3
		{
            get { return _PMDamageDecPercent3; }
            set { _PMDamageDecPercent3 = value; PMDamageDecPercent3HasVal = true; }
		}
        public bool PMDamageDecPercent3Specified { get { var unused = PMDamageDecPercent3; return PMDamageDecPercent3HasVal; } }

		[global::ProtoBuf.ProtoMember(55, IsRequired = false)]
public int PMDamageDecPercent4
		{
            get { return _PMDamageDecPercent4; }
            set { _PMDamageDecPercent4 = value; PMDamageDecPercent4HasVal = true; }
		}
        public bool PMDamageDecPercent4Specified { get { var unused = PMDamageDecPercent4; return PMDamageDecPercent4HasVal; } }

		[global::ProtoBuf.ProtoMember(56, IsRequired = false)]
public int PMDamageDecPercent5
		{
            get { return _PMDamageDecPercent5; }
            set { _PMDamageDecPercent5 = value; PMDamageDecPercent5HasVal = true; }
		}
        public bool PMDamageDecPercent5Specified { get { var unused = PMDamageDecPercent5; return PMDamageDecPercent5HasVal; } }

		[global::ProtoBuf.ProtoMember(57, IsRequired = false)]
public int PMDamageDecPercent6
		{
            get { return _PMDamageDecPercent6; }
            set { _PMDamageDecPercent6 = value; PMDamageDecPercent6HasVal = true; }
		}
        public bool PMDamageDecPercent6Specified { get { var unused = PMDamageDecPercent6; return PMDamageDecPercent6HasVal; } }

		[global::ProtoBuf.ProtoMember(58, IsRequired = false)]
public int PMDamageDecPercent7
		{
            get { return _PMDamageDecPercent7; }
            set { _PMDamageDecPercent7 = value; PMDamageDecPercent7HasVal = true; }
		}
        public bool PMDamageDecPercent7Specified { get { var unused = PMDamageDecPercent7; return PMDamageDecPercent7HasVal; } }

		/// <summary>
		/// The name ShanBiLv is kept as it appears in its field, property, flag and Specified
		/// property. All four must stay in step if it is ever renamed.
		/// </summary>
		[global::ProtoBuf.ProtoMember(59, IsRequired = false)]
public int ShanBiLv
		{
            get { return _ShanBiLv; }
            set { _ShanBiLv = value; ShanBiLvHasVal = true; }
		}
        public bool ShanBiLvSpecified { get { var unused = ShanBiLv; return ShanBiLvHasVal; } }

		/// <summary>
		/// BlockPercent, BlockIncPercent and BlockDecPercent take tags 60 to 62. ExBlockPercent,
		/// ExBlockIncPercent and ExBlockDecPercent use the separate tags 213 to 215.
		/// </summary>
		[global::ProtoBuf.ProtoMember(60, IsRequired = false)]
public int BlockPercent
		{
            get { return _BlockPercent; }
            set { _BlockPercent = value; BlockPercentHasVal = true; }
		}
        public bool BlockPercentSpecified { get { var unused = BlockPercent; return BlockPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(61, IsRequired = false)]
public int BlockIncPercent
		{
            get { return _BlockIncPercent; }
            set { _BlockIncPercent = value; BlockIncPercentHasVal = true; }
		}
        public bool BlockIncPercentSpecified { get { var unused = BlockIncPercent; return BlockIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(62, IsRequired = false)]
public int BlockDecPercent
		{
            get { return _BlockDecPercent; }
            set { _BlockDecPercent = value; BlockDecPercentHasVal = true; }
		}
        public bool BlockDecPercentSpecified { get { var unused = BlockDecPercent; return BlockDecPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(63, IsRequired = false)]
public int PenetrationPercent
		{
            get { return _PenetrationPercent; }
            set { _PenetrationPercent = value; PenetrationPercentHasVal = true; }
		}
        public bool PenetrationPercentSpecified { get { var unused = PenetrationPercent; return PenetrationPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(64, IsRequired = false)]
public int SkillDamageDelPercent
		{
            get { return _SkillDamageDelPercent; }
            set { _SkillDamageDelPercent = value; SkillDamageDelPercentHasVal = true; }
		}
        public bool SkillDamageDelPercentSpecified { get { var unused = SkillDamageDelPercent; return SkillDamageDelPercentHasVal; } }

		/// <summary>
		/// The key for tag 65 is 520, encoded as 0x88 0x04. Compare PVPDamIncPercent at tag 191 and
		/// ExPVPDamageIncPercent at tag 230, which are distinct fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(65, IsRequired = false)]
public int PVPDamageIncPercent
		{
            get { return _PVPDamageIncPercent; }
            set { _PVPDamageIncPercent = value; PVPDamageIncPercentHasVal = true; }
		}
        public bool PVPDamageIncPercentSpecified { get { var unused = PVPDamageIncPercent; return PVPDamageIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(66, IsRequired = false)]
public int PVPDamageDecPercent
		{
            get { return _PVPDamageDecPercent; }
            set { _PVPDamageDecPercent = value; PVPDamageDecPercentHasVal = true; }
		}
        public bool PVPDamageDecPercentSpecified { get { var unused = PVPDamageDecPercent; return PVPDamageDecPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(67, IsRequired = false)]
public int BaoShiPMAttackIncPercent
		{
            get { return _BaoShiPMAttackIncPercent; }
            set { _BaoShiPMAttackIncPercent = value; BaoShiPMAttackIncPercentHasVal = true; }
		}
        public bool BaoShiPMAttackIncPercentSpecified { get { var unused = BaoShiPMAttackIncPercent; return BaoShiPMAttackIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(68, IsRequired = false)]
public int BaoShiHpMaxIncPercent
		{
            get { return _BaoShiHpMaxIncPercent; }
            set { _BaoShiHpMaxIncPercent = value; BaoShiHpMaxIncPercentHasVal = true; }
		}
        public bool BaoShiHpMaxIncPercentSpecified { get { var unused = BaoShiHpMaxIncPercent; return BaoShiHpMaxIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(69, IsRequired = false)]
public int DeCritical
		{
            get { return _DeCritical; }
            set { _DeCritical = value; DeCriticalHasVal = true; }
		}
        public bool DeCriticalSpecified { get { var unused = DeCritical; return DeCriticalHasVal; } }

		[global::ProtoBuf.ProtoMember(70, IsRequired = false)]
public int SkillDamageIncPercent
		{
            get { return _SkillDamageIncPercent; }
            set { _SkillDamageIncPercent = value; SkillDamageIncPercentHasVal = true; }
		}
        public bool SkillDamageIncPercentSpecified { get { var unused = SkillDamageIncPercent; return SkillDamageIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(71, IsRequired = false)]
public int AttackRecoverHp
		{
            get { return _AttackRecoverHp; }
            set { _AttackRecoverHp = value; AttackRecoverHpHasVal = true; }
		}
        public bool AttackRecoverHpSpecified { get { var unused = AttackRecoverHp; return AttackRecoverHpHasVal; } }

		/// <summary>
		/// XuanMingAttack opens the run of tags 72 to 77, where each attack value is followed by
		/// its defence value on the next tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(72, IsRequired = false)]
public int XuanMingAttack
		{
            get { return _XuanMingAttack; }
            set { _XuanMingAttack = value; XuanMingAttackHasVal = true; }
		}
        public bool XuanMingAttackSpecified { get { var unused = XuanMingAttack; return XuanMingAttackHasVal; } }

		[global::ProtoBuf.ProtoMember(73, IsRequired = false)]
public int XuanMingDefence
		{
            get { return _XuanMingDefence; }
            set { _XuanMingDefence = value; XuanMingDefenceHasVal = true; }
		}
        public bool XuanMingDefenceSpecified { get { var unused = XuanMingDefence; return XuanMingDefenceHasVal; } }

		[global::ProtoBuf.ProtoMember(74, IsRequired = false)]
public int ChunYangAttack
		{
            get { return _ChunYangAttack; }
            set { _ChunYangAttack = value; ChunYangAttackHasVal = true; }
		}
        public bool ChunYangAttackSpecified { get { var unused = ChunYangAttack; return ChunYangAttackHasVal; } }

		[global::ProtoBuf.ProtoMember(75, IsRequired = false)]
public int ChunYangDefence
		{
            get { return _ChunYangDefence; }
            set { _ChunYangDefence = value; ChunYangDefenceHasVal = true; }
		}
        public bool ChunYangDefenceSpecified { get { var unused = ChunYangDefence; return ChunYangDefenceHasVal; } }

		[global::ProtoBuf.ProtoMember(76, IsRequired = false)]
public int WuJiAttack
		{
            get { return _WuJiAttack; }
            set { _WuJiAttack = value; WuJiAttackHasVal = true; }
		}
        public bool WuJiAttackSpecified { get { var unused = WuJiAttack; return WuJiAttackHasVal; } }

		[global::ProtoBuf.ProtoMember(77, IsRequired = false)]
public int WuJiDefence
		{
            get { return _WuJiDefence; }
            set { _WuJiDefence = value; WuJiDefenceHasVal = true; }
		}
        public bool WuJiDefenceSpecified { get { var unused = WuJiDefence; return WuJiDefenceHasVal; } }

		/// <summary>
		/// DamageIncPercent9 resumes the numbered series at tag 78, right after WuJiDefence at 77.
		/// Its key is 624, written as 0xF0 0x04.
		/// </summary>
		[global::ProtoBuf.ProtoMember(78, IsRequired = false)]
public int DamageIncPercent9
		{
            get { return _DamageIncPercent9; }
            set { _DamageIncPercent9 = value; DamageIncPercent9HasVal = true; }
		}
        public bool DamageIncPercent9Specified { get { var unused = DamageIncPercent9; return DamageIncPercent9HasVal; } }

		[global::ProtoBuf.ProtoMember(79, IsRequired = false)]
public int DamageIncPercent10
		{
            get { return _DamageIncPercent10; }
            set { _DamageIncPercent10 = value; DamageIncPercent10HasVal = true; }
		}
        public bool DamageIncPercent10Specified { get { var unused = DamageIncPercent10; return DamageIncPercent10HasVal; } }

		[global::ProtoBuf.ProtoMember(80, IsRequired = false)]
public int DamageIncPercent11
		{
            get { return _DamageIncPercent11; }
            set { _DamageIncPercent11 = value; DamageIncPercent11HasVal = true; }
		}
        public bool DamageIncPercent11Specified { get { var unused = DamageIncPercent11; return DamageIncPercent11HasVal; } }

		[global::ProtoBuf.ProtoMember(81, IsRequired = false)]
public int DamageIncPercent12
		{
            get { return _DamageIncPercent12; }
            set { _DamageIncPercent12 = value; DamageIncPercent12HasVal = true; }
		}
        public bool DamageIncPercent12Specified { get { var unused = DamageIncPercent12; return DamageIncPercent12HasVal; } }

		[global::ProtoBuf.ProtoMember(82, IsRequired = false)]
public int DamageIncPercent13
		{
            get { return _DamageIncPercent13; }
            set { _DamageIncPercent13 = value; DamageIncPercent13HasVal = true; }
		}
        public bool DamageIncPercent13Specified { get { var unused = DamageIncPercent13; return DamageIncPercent13HasVal; } }

		[global::ProtoBuf.ProtoMember(83, IsRequired = false)]
public int DamageIncPercent14
		{
            get { return _DamageIncPercent14; }
            set { _DamageIncPercent14 = value; DamageIncPercent14HasVal = true; }
		}
        public bool DamageIncPercent14Specified { get { var unused = DamageIncPercent14; return DamageIncPercent14HasVal; } }

		[global::ProtoBuf.ProtoMember(84, IsRequired = false)]
public int DamageIncPercent15
		{
            get { return _DamageIncPercent15; }
            set { _DamageIncPercent15 = value; DamageIncPercent15HasVal = true; }
		}
        public bool DamageIncPercent15Specified { get { var unused = DamageIncPercent15; return DamageIncPercent15HasVal; } }

		[global::ProtoBuf.ProtoMember(85, IsRequired = false)]
public int DamageIncPercent16
		{
            get { return _DamageIncPercent16; }
            set { _DamageIncPercent16 = value; DamageIncPercent16HasVal = true; }
		}
        public bool DamageIncPercent16Specified { get { var unused = DamageIncPercent16; return DamageIncPercent16HasVal; } }

		[global::ProtoBuf.ProtoMember(86, IsRequired = false)]
public int DamageIncPercent17
		{
            get { return _DamageIncPercent17; }
            set { _DamageIncPercent17 = value; DamageIncPercent17HasVal = true; }
		}
        public bool DamageIncPercent17Specified { get { var unused = DamageIncPercent17; return DamageIncPercent17HasVal; } }

		[global::ProtoBuf.ProtoMember(87, IsRequired = false)]
public int DamageIncPercent18
		{
            get { return _DamageIncPercent18; }
            set { _DamageIncPercent18 = value; DamageIncPercent18HasVal = true; }
		}
        public bool DamageIncPercent18Specified { get { var unused = DamageIncPercent18; return DamageIncPercent18HasVal; } }

		/// <summary>
		/// PMDamageDecPercent8 resumes its series at tag 88, with key 704 written as 0xC0 0x05. The
		/// series then runs without a break to entry 19 at tag 99.
		/// </summary>
		[global::ProtoBuf.ProtoMember(88, IsRequired = false)]
public int PMDamageDecPercent8
		{
            get { return _PMDamageDecPercent8; }
            set { _PMDamageDecPercent8 = value; PMDamageDecPercent8HasVal = true; }
		}
        public bool PMDamageDecPercent8Specified { get { var unused = PMDamageDecPercent8; return PMDamageDecPercent8HasVal; } }

		[global::ProtoBuf.ProtoMember(89, IsRequired = false)]
public int PMDamageDecPercent9
		{
            get { return _PMDamageDecPercent9; }
            set { _PMDamageDecPercent9 = value; PMDamageDecPercent9HasVal = true; }
		}
        public bool PMDamageDecPercent9Specified { get { var unused = PMDamageDecPercent9; return PMDamageDecPercent9HasVal; } }

		[global::ProtoBuf.ProtoMember(90, IsRequired = false)]
public int PMDamageDecPercent10
		{
            get { return _PMDamageDecPercent10; }
            set { _PMDamageDecPercent10 = value; PMDamageDecPercent10HasVal = true; }
		}
        public bool PMDamageDecPercent10Specified { get { var unused = PMDamageDecPercent10; return PMDamageDecPercent10HasVal; } }

		[global::ProtoBuf.ProtoMember(91, IsRequired = false)]
public int PMDamageDecPercent11
		{
            get { return _PMDamageDecPercent11; }
            set { _PMDamageDecPercent11 = value; PMDamageDecPercent11HasVal = true; }
		}
        public bool PMDamageDecPercent11Specified { get { var unused = PMDamageDecPercent11; return PMDamageDecPercent11HasVal; } }

		[global::ProtoBuf.ProtoMember(92, IsRequired = false)]
public int PMDamageDecPercent12
		{
            get { return _PMDamageDecPercent12; }
            set { _PMDamageDecPercent12 = value; PMDamageDecPercent12HasVal = true; }
		}
        public bool PMDamageDecPercent12Specified { get { var unused = PMDamageDecPercent12; return PMDamageDecPercent12HasVal; } }

		[global::ProtoBuf.ProtoMember(93, IsRequired = false)]
public int PMDamageDecPercent13
		{
            get { return _PMDamageDecPercent13; }
            set { _PMDamageDecPercent13 = value; PMDamageDecPercent13HasVal = true; }
		}
        public bool PMDamageDecPercent13Specified { get { var unused = PMDamageDecPercent13; return PMDamageDecPercent13HasVal; } }

		[global::ProtoBuf.ProtoMember(94, IsRequired = false)]
public int PMDamageDecPercent14
		{
            get { return _PMDamageDecPercent14; }
            set { _PMDamageDecPercent14 = value; PMDamageDecPercent14HasVal = true; }
		}
        public bool PMDamageDecPercent14Specified { get { var unused = PMDamageDecPercent14; return PMDamageDecPercent14HasVal; } }

		[global::ProtoBuf.ProtoMember(95, IsRequired = false)]
public int PMDamageDecPercent15
		{
            get { return _PMDamageDecPercent15; }
            set { _PMDamageDecPercent15 = value; PMDamageDecPercent15HasVal = true; }
		}
        public bool PMDamageDecPercent15Specified { get { var unused = PMDamageDecPercent15; return PMDamageDecPercent15HasVal; } }

		[global::ProtoBuf.ProtoMember(96, IsRequired = false)]
public int PMDamageDecPercent16
		{
            get { return _PMDamageDecPercent16; }
            set { _PMDamageDecPercent16 = value; PMDamageDecPercent16HasVal = true; }
		}
        public bool PMDamageDecPercent16Specified { get { var unused = PMDamageDecPercent16; return PMDamageDecPercent16HasVal; } }

		[global::ProtoBuf.ProtoMember(97, IsRequired = false)]
public int PMDamageDecPercent17
		{
            get { return _PMDamageDecPercent17; }
            set { _PMDamageDecPercent17 = value; PMDamageDecPercent17HasVal = true; }
		}
        public bool PMDamageDecPercent17Specified { get { var unused = PMDamageDecPercent17; return PMDamageDecPercent17HasVal; } }

		[global::ProtoBuf.ProtoMember(98, IsRequired = false)]
public int PMDamageDecPercent18
		{
            get { return _PMDamageDecPercent18; }
            set { _PMDamageDecPercent18 = value; PMDamageDecPercent18HasVal = true; }
		}
        public bool PMDamageDecPercent18Specified { get { var unused = PMDamageDecPercent18; return PMDamageDecPercent18HasVal; } }

		/// <summary>
		/// PMDamageDecPercent19 at tag 99 is the last of its series. The next tag, 100, belongs to
		/// BasePMDefence.
		/// </summary>
		[global::ProtoBuf.ProtoMember(99, IsRequired = false)]
public int PMDamageDecPercent19
		{
            get { return _PMDamageDecPercent19; }
            set { _PMDamageDecPercent19 = value; PMDamageDecPercent19HasVal = true; }
		}
        public bool PMDamageDecPercent19Specified { get { var unused = PMDamageDecPercent19; return PMDamageDecPercent19HasVal; } }

		/// <summary>
		/// For tag 100 the key is 800, encoded as 0xA0 0x06.
		/// </summary>
		[global::ProtoBuf.ProtoMember(100, IsRequired = false)]
public int BasePMDefence
		{
            get { return _BasePMDefence; }
            set { _BasePMDefence = value; BasePMDefenceHasVal = true; }
		}
        public bool BasePMDefenceSpecified { get { var unused = BasePMDefence; return BasePMDefenceHasVal; } }

		/// <summary>
		/// The ShenTong members take tags 101 to 103. The PVP value comes first, followed by the
		/// two numbered PVE values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(101, IsRequired = false)]
public int ShenTongPVPDamageIncPercent
		{
            get { return _ShenTongPVPDamageIncPercent; }
            set { _ShenTongPVPDamageIncPercent = value; ShenTongPVPDamageIncPercentHasVal = true; }
		}
        public bool ShenTongPVPDamageIncPercentSpecified { get { var unused = ShenTongPVPDamageIncPercent; return ShenTongPVPDamageIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(102, IsRequired = false)]
public int ShenTongPVEDamageIncPercent1
		{
            get { return _ShenTongPVEDamageIncPercent1; }
            set { _ShenTongPVEDamageIncPercent1 = value; ShenTongPVEDamageIncPercent1HasVal = true; }
		}
        public bool ShenTongPVEDamageIncPercent1Specified { get { var unused = ShenTongPVEDamageIncPercent1; return ShenTongPVEDamageIncPercent1HasVal; } }

		[global::ProtoBuf.ProtoMember(103, IsRequired = false)]
public int ShenTongPVEDamageIncPercent2
		{
            get { return _ShenTongPVEDamageIncPercent2; }
            set { _ShenTongPVEDamageIncPercent2 = value; ShenTongPVEDamageIncPercent2HasVal = true; }
		}
        public bool ShenTongPVEDamageIncPercent2Specified { get { var unused = ShenTongPVEDamageIncPercent2; return ShenTongPVEDamageIncPercent2HasVal; } }

		/// <summary>
		/// LingGangValue at tag 104 is a long with key 832, encoded as 0xC0 0x06. Like every other
		/// member, it reads as 0 until assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(104, IsRequired = false)]
public long LingGangValue
		{
            get { return _LingGangValue; }
            set { _LingGangValue = value; LingGangValueHasVal = true; }
		}
        public bool LingGangValueSpecified { get { var unused = LingGangValue; return LingGangValueHasVal; } }

		/// <summary>
		/// HealingIncPercent1 through 5 occupy tags 105 to 109 with no gap. The matching Dec series
		/// continues straight on from 110.
		/// </summary>
		[global::ProtoBuf.ProtoMember(105, IsRequired = false)]
public int HealingIncPercent1
		{
            get { return _HealingIncPercent1; }
            set { _HealingIncPercent1 = value; HealingIncPercent1HasVal = true; }
		}
        public bool HealingIncPercent1Specified { get { var unused = HealingIncPercent1; return HealingIncPercent1HasVal; } }

		[global::ProtoBuf.ProtoMember(106, IsRequired = false)]
public int HealingIncPercent2
		{
            get { return _HealingIncPercent2; }
            set { _HealingIncPercent2 = value; HealingIncPercent2HasVal = true; }
		}
        public bool HealingIncPercent2Specified { get { var unused = HealingIncPercent2; return HealingIncPercent2HasVal; } }

		[global::ProtoBuf.ProtoMember(107, IsRequired = false)]
public int HealingIncPercent3
		{
            get { return _HealingIncPercent3; }
            set { _HealingIncPercent3 = value; HealingIncPercent3HasVal = true; }
		}
        public bool HealingIncPercent3Specified { get { var unused = HealingIncPercent3; return HealingIncPercent3HasVal; } }

		[global::ProtoBuf.ProtoMember(108, IsRequired = false)]
public int HealingIncPercent4
		{
            get { return _HealingIncPercent4; }
            set { _HealingIncPercent4 = value; HealingIncPercent4HasVal = true; }
		}
        public bool HealingIncPercent4Specified { get { var unused = HealingIncPercent4; return HealingIncPercent4HasVal; } }

		[global::ProtoBuf.ProtoMember(109, IsRequired = false)]
public int HealingIncPercent5
		{
            get { return _HealingIncPercent5; }
            set { _HealingIncPercent5 = value; HealingIncPercent5HasVal = true; }
		}
        public bool HealingIncPercent5Specified { get { var unused = HealingIncPercent5; return HealingIncPercent5HasVal; } }

		/// <summary>
		/// HealingDecPercent1 is tag 110. The series ends at 114, and DecAddHpDecPercent takes 115.
		/// </summary>
		[global::ProtoBuf.ProtoMember(110, IsRequired = false)]
public int HealingDecPercent1
		{
            get { return _HealingDecPercent1; }
            set { _HealingDecPercent1 = value; HealingDecPercent1HasVal = true; }
		}
        public bool HealingDecPercent1Specified { get { var unused = HealingDecPercent1; return HealingDecPercent1HasVal; } }

		[global::ProtoBuf.ProtoMember(111, IsRequired = false)]
public int HealingDecPercent2
		{
            get { return _HealingDecPercent2; }
            set { _HealingDecPercent2 = value; HealingDecPercent2HasVal = true; }
		}
        public bool HealingDecPercent2Specified { get { var unused = HealingDecPercent2; return HealingDecPercent2HasVal; } }

		[global::ProtoBuf.ProtoMember(112, IsRequired = false)]
public int HealingDecPercent3
		{
            get { return _HealingDecPercent3; }
            set { _HealingDecPercent3 = value; HealingDecPercent3HasVal = true; }
		}
        public bool HealingDecPercent3Specified { get { var unused = HealingDecPercent3; return HealingDecPercent3HasVal; } }

		[global::ProtoBuf.ProtoMember(113, IsRequired = false)]
public int HealingDecPercent4
		{
            get { return _HealingDecPercent4; }
            set { _HealingDecPercent4 = value; HealingDecPercent4HasVal = true; }
		}
        public bool HealingDecPercent4Specified { get { var unused = HealingDecPercent4; return HealingDecPercent4HasVal; } }

		[global::ProtoBuf.ProtoMember(114, IsRequired = false)]
public int HealingDecPercent5
		{
            get { return _HealingDecPercent5; }
            set { _HealingDecPercent5 = value; HealingDecPercent5HasVal = true; }
		}
        public bool HealingDecPercent5Specified { get { var unused = HealingDecPercent5; return HealingDecPercent5HasVal; } }

		[global::ProtoBuf.ProtoMember(115, IsRequired = false)]
public int DecAddHpDecPercent
		{
            get { return _DecAddHpDecPercent; }
            set { _DecAddHpDecPercent = value; DecAddHpDecPercentHasVal = true; }
		}
        public bool DecAddHpDecPercentSpecified { get { var unused = DecAddHpDecPercent; return DecAddHpDecPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(116, IsRequired = false)]
public int RecoverLGValueIncPercent
		{
            get { return _RecoverLGValueIncPercent; }
            set { _RecoverLGValueIncPercent = value; RecoverLGValueIncPercentHasVal = true; }
		}
        public bool RecoverLGValueIncPercentSpecified { get { var unused = RecoverLGValueIncPercent; return RecoverLGValueIncPercentHasVal; } }

		/// <summary>
		/// RealmSuppressPercent (tag 117) and RealmResistPercent (tag 118) are stored
		/// independently. No relation between them is enforced here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(117, IsRequired = false)]
public int RealmSuppressPercent
		{
            get { return _RealmSuppressPercent; }
            set { _RealmSuppressPercent = value; RealmSuppressPercentHasVal = true; }
		}
        public bool RealmSuppressPercentSpecified { get { var unused = RealmSuppressPercent; return RealmSuppressPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(118, IsRequired = false)]
public int RealmResistPercent
		{
            get { return _RealmResistPercent; }
            set { _RealmResistPercent = value; RealmResistPercentHasVal = true; }
		}
        public bool RealmResistPercentSpecified { get { var unused = RealmResistPercent; return RealmResistPercentHasVal; } }

		/// <summary>
		/// XingHuoAttack is tag 119, the first of six alternating attack and defense tags that run
		/// to 124.
		/// </summary>
		[global::ProtoBuf.ProtoMember(119, IsRequired = false)]
public int XingHuoAttack
		{
            get { return _XingHuoAttack; }
            set { _XingHuoAttack = value; XingHuoAttackHasVal = true; }
		}
        public bool XingHuoAttackSpecified { get { var unused = XingHuoAttack; return XingHuoAttackHasVal; } }

		[global::ProtoBuf.ProtoMember(120, IsRequired = false)]
public int XingHuoDefense
		{
            get { return _XingHuoDefense; }
            set { _XingHuoDefense = value; XingHuoDefenseHasVal = true; }
		}
        public bool XingHuoDefenseSpecified { get { var unused = XingHuoDefense; return XingHuoDefenseHasVal; } }

		[global::ProtoBuf.ProtoMember(121, IsRequired = false)]
public int XingHuiAttack
		{
            get { return _XingHuiAttack; }
            set { _XingHuiAttack = value; XingHuiAttackHasVal = true; }
		}
        public bool XingHuiAttackSpecified { get { var unused = XingHuiAttack; return XingHuiAttackHasVal; } }

		[global::ProtoBuf.ProtoMember(122, IsRequired = false)]
public int XingHuiDefense
		{
            get { return _XingHuiDefense; }
            set { _XingHuiDefense = value; XingHuiDefenseHasVal = true; }
		}
        public bool XingHuiDefenseSpecified { get { var unused = XingHuiDefense; return XingHuiDefenseHasVal; } }

		[global::ProtoBuf.ProtoMember(123, IsRequired = false)]
public int XingHunAttack
		{
            get { return _XingHunAttack; }
            set { _XingHunAttack = value; XingHunAttackHasVal = true; }
		}
        public bool XingHunAttackSpecified { get { var unused = XingHunAttack; return XingHunAttackHasVal; } }

		[global::ProtoBuf.ProtoMember(124, IsRequired = false)]
public int XingHunDefense
		{
            get { return _XingHunDefense; }
            set { _XingHunDefense = value; XingHunDefenseHasVal = true; }
		}
        public bool XingHunDefenseSpecified { get { var unused = XingHunDefense; return XingHunDefenseHasVal; } }

		/// <summary>
		/// The three IncPercent members at tags 125 to 127 are plain ints, kept separate from the
		/// attack and defense values above.
		/// </summary>
		[global::ProtoBuf.ProtoMember(125, IsRequired = false)]
public int XingHuoIncPercent
		{
            get { return _XingHuoIncPercent; }
            set { _XingHuoIncPercent = value; XingHuoIncPercentHasVal = true; }
		}
        public bool XingHuoIncPercentSpecified { get { var unused = XingHuoIncPercent; return XingHuoIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(126, IsRequired = false)]
public int XingHuiIncPercent
		{
            get { return _XingHuiIncPercent; }
            set { _XingHuiIncPercent = value; XingHuiIncPercentHasVal = true; }
		}
        public bool XingHuiIncPercentSpecified { get { var unused = XingHuiIncPercent; return XingHuiIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(127, IsRequired = false)]
public int XingHunIncPercent
		{
            get { return _XingHunIncPercent; }
            set { _XingHunIncPercent = value; XingHunIncPercentHasVal = true; }
		}
        public bool XingHunIncPercentSpecified { get { var unused = XingHunIncPercent; return XingHunIncPercentHasVal; } }

		/// <summary>
		/// The ShenWangZhanJia members use tags 128, 129 and 133, with the WarPet members at 130 to
		/// 132 placed in between.
		/// </summary>
		[global::ProtoBuf.ProtoMember(128, IsRequired = false)]
public int ShenWangZhanJiaAttack
		{
            get { return _ShenWangZhanJiaAttack; }
            set { _ShenWangZhanJiaAttack = value; ShenWangZhanJiaAttackHasVal = true; }
		}
        public bool ShenWangZhanJiaAttackSpecified { get { var unused = ShenWangZhanJiaAttack; return ShenWangZhanJiaAttackHasVal; } }

		[global::ProtoBuf.ProtoMember(129, IsRequired = false)]
public int ShenWangZhanJiaDefense
		{
            get { return _ShenWangZhanJiaDefense; }
            set { _ShenWangZhanJiaDefense = value; ShenWangZhanJiaDefenseHasVal = true; }
		}
        public bool ShenWangZhanJiaDefenseSpecified { get { var unused = ShenWangZhanJiaDefense; return ShenWangZhanJiaDefenseHasVal; } }

		[global::ProtoBuf.ProtoMember(130, IsRequired = false)]
public int WarPetAttack
		{
            get { return _WarPetAttack; }
            set { _WarPetAttack = value; WarPetAttackHasVal = true; }
		}
        public bool WarPetAttackSpecified { get { var unused = WarPetAttack; return WarPetAttackHasVal; } }

		[global::ProtoBuf.ProtoMember(131, IsRequired = false)]
public int WarPetAttDamInc
		{
            get { return _WarPetAttDamInc; }
            set { _WarPetAttDamInc = value; WarPetAttDamIncHasVal = true; }
		}
        public bool WarPetAttDamIncSpecified { get { var unused = WarPetAttDamInc; return WarPetAttDamIncHasVal; } }

		[global::ProtoBuf.ProtoMember(132, IsRequired = false)]
public int WarPetCritical
		{
            get { return _WarPetCritical; }
            set { _WarPetCritical = value; WarPetCriticalHasVal = true; }
		}
        public bool WarPetCriticalSpecified { get { var unused = WarPetCritical; return WarPetCriticalHasVal; } }

		[global::ProtoBuf.ProtoMember(133, IsRequired = false)]
public int ShenWangZhanJiaDamInc
		{
            get { return _ShenWangZhanJiaDamInc; }
            set { _ShenWangZhanJiaDamInc = value; ShenWangZhanJiaDamIncHasVal = true; }
		}
        public bool ShenWangZhanJiaDamIncSpecified { get { var unused = ShenWangZhanJiaDamInc; return ShenWangZhanJiaDamIncHasVal; } }

		[global::ProtoBuf.ProtoMember(134, IsRequired = false)]
public int SoulRingAttack
		{
            get { return _SoulRingAttack; }
            set { _SoulRingAttack = value; SoulRingAttackHasVal = true; }
		}
        public bool SoulRingAttackSpecified { get { var unused = SoulRingAttack; return SoulRingAttackHasVal; } }

		/// <summary>
		/// SoulRingDamInc at tag 135 is the last member before the gap. Its key is 1080, encoded as
		/// 0xB8 0x08.
		/// </summary>
		[global::ProtoBuf.ProtoMember(135, IsRequired = false)]
public int SoulRingDamInc
		{
            get { return _SoulRingDamInc; }
            set { _SoulRingDamInc = value; SoulRingDamIncHasVal = true; }
		}
        public bool SoulRingDamIncSpecified { get { var unused = SoulRingDamInc; return SoulRingDamIncHasVal; } }

		/// <summary>
		/// The jump to tag 170 leaves 136 to 169 unassigned in this class. protobuf-net skips
		/// fields it has no member for while decoding, so input carrying those numbers is still
		/// read. The key for 170 is 1360, written as 0xD0 0x0A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(170, IsRequired = false)]
public int ShenYuHitPercent
		{
            get { return _ShenYuHitPercent; }
            set { _ShenYuHitPercent = value; ShenYuHitPercentHasVal = true; }
		}
        public bool ShenYuHitPercentSpecified { get { var unused = ShenYuHitPercent; return ShenYuHitPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(171, IsRequired = false)]
public int ShenYuMissPercent
		{
            get { return _ShenYuMissPercent; }
            set { _ShenYuMissPercent = value; ShenYuMissPercentHasVal = true; }
		}
        public bool ShenYuMissPercentSpecified { get { var unused = ShenYuMissPercent; return ShenYuMissPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(172, IsRequired = false)]
public int ShenYuPercent
		{
            get { return _ShenYuPercent; }
            set { _ShenYuPercent = value; ShenYuPercentHasVal = true; }
		}
        public bool ShenYuPercentSpecified { get { var unused = ShenYuPercent; return ShenYuPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(173, IsRequired = false)]
public int ShenYuIncPercent
		{
            get { return _ShenYuIncPercent; }
            set { _ShenYuIncPercent = value; ShenYuIncPercentHasVal = true; }
		}
        public bool ShenYuIncPercentSpecified { get { var unused = ShenYuIncPercent; return ShenYuIncPercentHasVal; } }

		/// <summary>
		/// The ShenJi members take tags 174 to 177, directly after the four ShenYu members at 170
		/// to 173.
		/// </summary>
		[global::ProtoBuf.ProtoMember(174, IsRequired = false)]
public int ShenJiPercent
		{
            get { return _ShenJiPercent; }
            set { _ShenJiPercent = value; ShenJiPercentHasVal = true; }
		}
        public bool ShenJiPercentSpecified { get { var unused = ShenJiPercent; return ShenJiPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(175, IsRequired = false)]
public int ShenJiDelPercent
		{
            get { return _ShenJiDelPercent; }
            set { _ShenJiDelPercent = value; ShenJiDelPercentHasVal = true; }
		}
        public bool ShenJiDelPercentSpecified { get { var unused = ShenJiDelPercent; return ShenJiDelPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(176, IsRequired = false)]
public int ShenJiDamIncPercent
		{
            get { return _ShenJiDamIncPercent; }
            set { _ShenJiDamIncPercent = value; ShenJiDamIncPercentHasVal = true; }
		}
        public bool ShenJiDamIncPercentSpecified { get { var unused = ShenJiDamIncPercent; return ShenJiDamIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(177, IsRequired = false)]
public int ShenJiDamDelPercent
		{
            get { return _ShenJiDamDelPercent; }
            set { _ShenJiDamDelPercent = value; ShenJiDamDelPercentHasVal = true; }
		}
        public bool ShenJiDamDelPercentSpecified { get { var unused = ShenJiDamDelPercent; return ShenJiDamDelPercentHasVal; } }

		/// <summary>
		/// GoldAttackElectric at tag 178 has key 1424, encoded as 0x90 0x0B. Attack and defence
		/// then alternate up to tag 189.
		/// </summary>
		[global::ProtoBuf.ProtoMember(178, IsRequired = false)]
public int GoldAttackElectric
		{
            get { return _GoldAttackElectric; }
            set { _GoldAttackElectric = value; GoldAttackElectricHasVal = true; }
		}
        public bool GoldAttackElectricSpecified { get { var unused = GoldAttackElectric; return GoldAttackElectricHasVal; } }

		[global::ProtoBuf.ProtoMember(179, IsRequired = false)]
public int GoldDefenceElectric
		{
            get { return _GoldDefenceElectric; }
            set { _GoldDefenceElectric = value; GoldDefenceElectricHasVal = true; }
		}
        public bool GoldDefenceElectricSpecified { get { var unused = GoldDefenceElectric; return GoldDefenceElectricHasVal; } }

		/// <summary>
		/// The name GoldAttackForst is shared by its field, property, flag and Specified property.
		/// Changing the spelling in one place but not the others would break the Specified pairing
		/// or fail to compile.
		/// </summary>
		[global::ProtoBuf.ProtoMember(180, IsRequired = false)]
public int GoldAttackForst
		{
            get { return _GoldAttackForst; }
            set { _GoldAttackForst = value; GoldAttackForstHasVal = true; }
		}
        public bool GoldAttackForstSpecified { get { var unused = GoldAttackForst; return GoldAttackForstHasVal; } }

		[global::ProtoBuf.ProtoMember(181, IsRequired = false)]
public int GoldDefenceForst
		{
            get { return _GoldDefenceForst; }
            set { _GoldDefenceForst = value; GoldDefenceForstHasVal = true; }
		}
        public bool GoldDefenceForstSpecified { get { var unused = GoldDefenceForst; return GoldDefenceForstHasVal; } }

		[global::ProtoBuf.ProtoMember(182, IsRequired = false)]
public int GoldAttackSnow
		{
            get { return _GoldAttackSnow; }
            set { _GoldAttackSnow = value; GoldAttackSnowHasVal = true; }
		}
        public bool GoldAttackSnowSpecified { get { var unused = GoldAttackSnow; return GoldAttackSnowHasVal; } }

		[global::ProtoBuf.ProtoMember(183, IsRequired = false)]
public int GoldDefenceSnow
		{
            get { return _GoldDefenceSnow; }
            set { _GoldDefenceSnow = value; GoldDefenceSnowHasVal = true; }
		}
        public bool GoldDefenceSnowSpecified { get { var unused = GoldDefenceSnow; return GoldDefenceSnowHasVal; } }

		[global::ProtoBuf.ProtoMember(184, IsRequired = false)]
public int GoldAttackIce
		{
            get { return _GoldAttackIce; }
            set { _GoldAttackIce = value; GoldAttackIceHasVal = true; }
		}
        public bool GoldAttackIceSpecified { get { var unused = GoldAttackIce; return GoldAttackIceHasVal; } }

		[global::ProtoBuf.ProtoMember(185, IsRequired = false)]
public int GoldDefenceIce
		{
            get { return _GoldDefenceIce; }
            set { _GoldDefenceIce = value; GoldDefenceIceHasVal = true; }
		}
        public bool GoldDefenceIceSpecified { get { var unused = GoldDefenceIce; return GoldDefenceIceHasVal; } }

		[global::ProtoBuf.ProtoMember(186, IsRequired = false)]
public int GoldAttackFire
		{
            get { return _GoldAttackFire; }
            set { _GoldAttackFire = value; GoldAttackFireHasVal = true; }
		}
        public bool GoldAttackFireSpecified { get { var unused = GoldAttackFire; return GoldAttackFireHasVal; } }

		[global::ProtoBuf.ProtoMember(187, IsRequired = false)]
public int GoldDefenceFire
		{
            get { return _GoldDefenceFire; }
            set { _GoldDefenceFire = value; GoldDefenceFireHasVal = true; }
		}
        public bool GoldDefenceFireSpecified { get { var unused = GoldDefenceFire; return GoldDefenceFireHasVal; } }

		[global::ProtoBuf.ProtoMember(188, IsRequired = false)]
public int GoldAttackThunder
		{
            get { return _GoldAttackThunder; }
            set { _GoldAttackThunder = value; GoldAttackThunderHasVal = true; }
		}
        public bool GoldAttackThunderSpecified { get { var unused = GoldAttackThunder; return GoldAttackThunderHasVal; } }

		[global::ProtoBuf.ProtoMember(189, IsRequired = false)]
public int GoldDefenceThunder
		{
            get { return _GoldDefenceThunder; }
            set { _GoldDefenceThunder = value; GoldDefenceThunderHasVal = true; }
		}
        public bool GoldDefenceThunderSpecified { get { var unused = GoldDefenceThunder; return GoldDefenceThunderHasVal; } }

		/// <summary>
		/// GodAttackDamIncPercnet keeps this exact spelling across all four related names.
		/// protobuf-net finds the Specified property through that spelling.
		/// </summary>
		[global::ProtoBuf.ProtoMember(190, IsRequired = false)]
public int GodAttackDamIncPercnet
		{
            get { return _GodAttackDamIncPercnet; }
            set { _GodAttackDamIncPercnet = value; GodAttackDamIncPercnetHasVal = true; }
		}
        public bool GodAttackDamIncPercnetSpecified { get { var unused = GodAttackDamIncPercnet; return GodAttackDamIncPercnetHasVal; } }

		/// <summary>
		/// PVPDamIncPercent at tag 191 uses key 1528, encoded as 0xF8 0x0B. It is not an alias of
		/// PVPDamageIncPercent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(191, IsRequired = false)]
public int PVPDamIncPercent
		{
            get { return _PVPDamIncPercent; }
            set { _PVPDamIncPercent = value; PVPDamIncPercentHasVal = true; }
		}
        public bool PVPDamIncPercentSpecified { get { var unused = PVPDamIncPercent; return PVPDamIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(192, IsRequired = false)]
public int PVPDamDelPercent
		{
            get { return _PVPDamDelPercent; }
            set { _PVPDamDelPercent = value; PVPDamDelPercentHasVal = true; }
		}
        public bool PVPDamDelPercentSpecified { get { var unused = PVPDamDelPercent; return PVPDamDelPercentHasVal; } }

		/// <summary>
		/// YuanShenAddExpRate is an int varint, unlike the float ExpRate at tag 26. Copying one
		/// into the other needs an explicit conversion.
		/// </summary>
		[global::ProtoBuf.ProtoMember(193, IsRequired = false)]
public int YuanShenAddExpRate
		{
            get { return _YuanShenAddExpRate; }
            set { _YuanShenAddExpRate = value; YuanShenAddExpRateHasVal = true; }
		}
        public bool YuanShenAddExpRateSpecified { get { var unused = YuanShenAddExpRate; return YuanShenAddExpRateHasVal; } }

		[global::ProtoBuf.ProtoMember(194, IsRequired = false)]
public int GodDefenceDamDelPercent
		{
            get { return _GodDefenceDamDelPercent; }
            set { _GodDefenceDamDelPercent = value; GodDefenceDamDelPercentHasVal = true; }
		}
        public bool GodDefenceDamDelPercentSpecified { get { var unused = GodDefenceDamDelPercent; return GodDefenceDamDelPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(195, IsRequired = false)]
public int HuiXinHitDecRate
		{
            get { return _HuiXinHitDecRate; }
            set { _HuiXinHitDecRate = value; HuiXinHitDecRateHasVal = true; }
		}
        public bool HuiXinHitDecRateSpecified { get { var unused = HuiXinHitDecRate; return HuiXinHitDecRateHasVal; } }

		[global::ProtoBuf.ProtoMember(196, IsRequired = false)]
public int HuiXinDamageDecPercent
		{
            get { return _HuiXinDamageDecPercent; }
            set { _HuiXinDamageDecPercent = value; HuiXinDamageDecPercentHasVal = true; }
		}
        public bool HuiXinDamageDecPercentSpecified { get { var unused = HuiXinDamageDecPercent; return HuiXinDamageDecPercentHasVal; } }

		/// <summary>
		/// ExHpMax at tag 197 opens the Ex group and is its only long. The key is 1576, encoded as
		/// 0xA8 0x0C.
		/// </summary>
		[global::ProtoBuf.ProtoMember(197, IsRequired = false)]
public long ExHpMax
		{
            get { return _ExHpMax; }
            set { _ExHpMax = value; ExHpMaxHasVal = true; }
		}
        public bool ExHpMaxSpecified { get { var unused = ExHpMax; return ExHpMaxHasVal; } }

		[global::ProtoBuf.ProtoMember(198, IsRequired = false)]
public int ExPMAttack
		{
            get { return _ExPMAttack; }
            set { _ExPMAttack = value; ExPMAttackHasVal = true; }
		}
        public bool ExPMAttackSpecified { get { var unused = ExPMAttack; return ExPMAttackHasVal; } }

		[global::ProtoBuf.ProtoMember(199, IsRequired = false)]
public int ExPMDefence
		{
            get { return _ExPMDefence; }
            set { _ExPMDefence = value; ExPMDefenceHasVal = true; }
		}
        public bool ExPMDefenceSpecified { get { var unused = ExPMDefence; return ExPMDefenceHasVal; } }

		/// <summary>
		/// ExHit at tag 200 is set and flagged on its own. Assigning Hit does not touch it, and
		/// assigning ExHit does not touch Hit.
		/// </summary>
		[global::ProtoBuf.ProtoMember(200, IsRequired = false)]
public int ExHit
		{
            get { return _ExHit; }
            set { _ExHit = value; ExHitHasVal = true; }
		}
        public bool ExHitSpecified { get { var unused = ExHit; return ExHitHasVal; } }

		[global::ProtoBuf.ProtoMember(201, IsRequired = false)]
public int ExAbsoluteHitPercent
		{
            get { return _ExAbsoluteHitPercent; }
            set { _ExAbsoluteHitPercent = value; ExAbsoluteHitPercentHasVal = true; }
		}
        public bool ExAbsoluteHitPercentSpecified { get { var unused = ExAbsoluteHitPercent; return ExAbsoluteHitPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(202, IsRequired = false)]
public int ExMiss
		{
            get { return _ExMiss; }
            set { _ExMiss = value; ExMissHasVal = true; }
		}
        public bool ExMissSpecified { get { var unused = ExMiss; return ExMissHasVal; } }

		[global::ProtoBuf.ProtoMember(203, IsRequired = false)]
public int ExAbsoluteMissPercent
		{
            get { return _ExAbsoluteMissPercent; }
            set { _ExAbsoluteMissPercent = value; ExAbsoluteMissPercentHasVal = true; }
		}
        public bool ExAbsoluteMissPercentSpecified { get { var unused = ExAbsoluteMissPercent; return ExAbsoluteMissPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(204, IsRequired = false)]
public int ExCritical
		{
            get { return _ExCritical; }
            set { _ExCritical = value; ExCriticalHasVal = true; }
		}
        public bool ExCriticalSpecified { get { var unused = ExCritical; return ExCriticalHasVal; } }

		[global::ProtoBuf.ProtoMember(205, IsRequired = false)]
public int ExDeCritical
		{
            get { return _ExDeCritical; }
            set { _ExDeCritical = value; ExDeCriticalHasVal = true; }
		}
        public bool ExDeCriticalSpecified { get { var unused = ExDeCritical; return ExDeCriticalHasVal; } }

		[global::ProtoBuf.ProtoMember(206, IsRequired = false)]
public int ExCritDamInc
		{
            get { return _ExCritDamInc; }
            set { _ExCritDamInc = value; ExCritDamIncHasVal = true; }
		}
        public bool ExCritDamIncSpecified { get { var unused = ExCritDamInc; return ExCritDamIncHasVal; } }

		[global::ProtoBuf.ProtoMember(207, IsRequired = false)]
public int ExCritDamDec
		{
            get { return _ExCritDamDec; }
            set { _ExCritDamDec = value; ExCritDamDecHasVal = true; }
		}
        public bool ExCritDamDecSpecified { get { var unused = ExCritDamDec; return ExCritDamDecHasVal; } }

		[global::ProtoBuf.ProtoMember(208, IsRequired = false)]
public int ExHuiXinHitRate
		{
            get { return _ExHuiXinHitRate; }
            set { _ExHuiXinHitRate = value; ExHuiXinHitRateHasVal = true; }
		}
        public bool ExHuiXinHitRateSpecified { get { var unused = ExHuiXinHitRate; return ExHuiXinHitRateHasVal; } }

		[global::ProtoBuf.ProtoMember(209, IsRequired = false)]
public int ExHuiXinHitDecRate
		{
            get { return _ExHuiXinHitDecRate; }
            set { _ExHuiXinHitDecRate = value; ExHuiXinHitDecRateHasVal = true; }
		}
        public bool ExHuiXinHitDecRateSpecified { get { var unused = ExHuiXinHitDecRate; return ExHuiXinHitDecRateHasVal; } }

		[global::ProtoBuf.ProtoMember(210, IsRequired = false)]
public int ExHXDamageIncPercent
		{
            get { return _ExHXDamageIncPercent; }
            set { _ExHXDamageIncPercent = value; ExHXDamageIncPercentHasVal = true; }
		}
        public bool ExHXDamageIncPercentSpecified { get { var unused = ExHXDamageIncPercent; return ExHXDamageIncPercentHasVal; } }

		/// <summary>
		/// ExHuiXinDamageDecPrecent keeps this spelling across its field, property, flag and
		/// Specified property. The unprefixed HuiXinDamageDecPercent at tag 196 is a different
		/// member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(211, IsRequired = false)]
public int ExHuiXinDamageDecPrecent
		{
            get { return _ExHuiXinDamageDecPrecent; }
            set { _ExHuiXinDamageDecPrecent = value; ExHuiXinDamageDecPrecentHasVal = true; }
		}
        public bool ExHuiXinDamageDecPrecentSpecified { get { var unused = ExHuiXinDamageDecPrecent; return ExHuiXinDamageDecPrecentHasVal; } }

		[global::ProtoBuf.ProtoMember(212, IsRequired = false)]
public int ExPenetrationPercent
		{
            get { return _ExPenetrationPercent; }
            set { _ExPenetrationPercent = value; ExPenetrationPercentHasVal = true; }
		}
        public bool ExPenetrationPercentSpecified { get { var unused = ExPenetrationPercent; return ExPenetrationPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(213, IsRequired = false)]
public int ExBlockPercent
		{
            get { return _ExBlockPercent; }
            set { _ExBlockPercent = value; ExBlockPercentHasVal = true; }
		}
        public bool ExBlockPercentSpecified { get { var unused = ExBlockPercent; return ExBlockPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(214, IsRequired = false)]
public int ExBlockIncPercent
		{
            get { return _ExBlockIncPercent; }
            set { _ExBlockIncPercent = value; ExBlockIncPercentHasVal = true; }
		}
        public bool ExBlockIncPercentSpecified { get { var unused = ExBlockIncPercent; return ExBlockIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(215, IsRequired = false)]
public int ExBlockDecPercent
		{
            get { return _ExBlockDecPercent; }
            set { _ExBlockDecPercent = value; ExBlockDecPercentHasVal = true; }
		}
        public bool ExBlockDecPercentSpecified { get { var unused = ExBlockDecPercent; return ExBlockDecPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(216, IsRequired = false)]
public int ExSkillDamageIncPercent
		{
            get { return _ExSkillDamageIncPercent; }
            set { _ExSkillDamageIncPercent = value; ExSkillDamageIncPercentHasVal = true; }
		}
        public bool ExSkillDamageIncPercentSpecified { get { var unused = ExSkillDamageIncPercent; return ExSkillDamageIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(217, IsRequired = false)]
public int ExSkillDamageDelPercent
		{
            get { return _ExSkillDamageDelPercent; }
            set { _ExSkillDamageDelPercent = value; ExSkillDamageDelPercentHasVal = true; }
		}
        public bool ExSkillDamageDelPercentSpecified { get { var unused = ExSkillDamageDelPercent; return ExSkillDamageDelPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(218, IsRequired = false)]
public int ExSkillIncPercent
		{
            get { return _ExSkillIncPercent; }
            set { _ExSkillIncPercent = value; ExSkillIncPercentHasVal = true; }
		}
        public bool ExSkillIncPercentSpecified { get { var unused = ExSkillIncPercent; return ExSkillIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(219, IsRequired = false)]
public int ExSkillDecPercent
		{
            get { return _ExSkillDecPercent; }
            set { _ExSkillDecPercent = value; ExSkillDecPercentHasVal = true; }
		}
        public bool ExSkillDecPercentSpecified { get { var unused = ExSkillDecPercent; return ExSkillDecPercentHasVal; } }

		/// <summary>
		/// ExDefenceDecPercent and ExDefenceDecAntiPercent at tags 220 and 221 are stored
		/// separately. No code here offsets one against the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(220, IsRequired = false)]
public int ExDefenceDecPercent
		{
            get { return _ExDefenceDecPercent; }
            set { _ExDefenceDecPercent = value; ExDefenceDecPercentHasVal = true; }
		}
        public bool ExDefenceDecPercentSpecified { get { var unused = ExDefenceDecPercent; return ExDefenceDecPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(221, IsRequired = false)]
public int ExDefenceDecAntiPercent
		{
            get { return _ExDefenceDecAntiPercent; }
            set { _ExDefenceDecAntiPercent = value; ExDefenceDecAntiPercentHasVal = true; }
		}
        public bool ExDefenceDecAntiPercentSpecified { get { var unused = ExDefenceDecAntiPercent; return ExDefenceDecAntiPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(222, IsRequired = false)]
public int ExDamageInc
		{
            get { return _ExDamageInc; }
            set { _ExDamageInc = value; ExDamageIncHasVal = true; }
		}
        public bool ExDamageIncSpecified { get { var unused = ExDamageInc; return ExDamageIncHasVal; } }

		[global::ProtoBuf.ProtoMember(223, IsRequired = false)]
public int ExDamageDec
		{
            get { return _ExDamageDec; }
            set { _ExDamageDec = value; ExDamageDecHasVal = true; }
		}
        public bool ExDamageDecSpecified { get { var unused = ExDamageDec; return ExDamageDecHasVal; } }

		[global::ProtoBuf.ProtoMember(224, IsRequired = false)]
public int ExHpDecMaxPercent
		{
            get { return _ExHpDecMaxPercent; }
            set { _ExHpDecMaxPercent = value; ExHpDecMaxPercentHasVal = true; }
		}
        public bool ExHpDecMaxPercentSpecified { get { var unused = ExHpDecMaxPercent; return ExHpDecMaxPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(225, IsRequired = false)]
public int ExHpDecAntiMaxPercent
		{
            get { return _ExHpDecAntiMaxPercent; }
            set { _ExHpDecAntiMaxPercent = value; ExHpDecAntiMaxPercentHasVal = true; }
		}
        public bool ExHpDecAntiMaxPercentSpecified { get { var unused = ExHpDecAntiMaxPercent; return ExHpDecAntiMaxPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(226, IsRequired = false)]
public int ExDamageIncPercent
		{
            get { return _ExDamageIncPercent; }
            set { _ExDamageIncPercent = value; ExDamageIncPercentHasVal = true; }
		}
        public bool ExDamageIncPercentSpecified { get { var unused = ExDamageIncPercent; return ExDamageIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(227, IsRequired = false)]
public int ExDamageDecPercent
		{
            get { return _ExDamageDecPercent; }
            set { _ExDamageDecPercent = value; ExDamageDecPercentHasVal = true; }
		}
        public bool ExDamageDecPercentSpecified { get { var unused = ExDamageDecPercent; return ExDamageDecPercentHasVal; } }

		/// <summary>
		/// The Buff variants at tags 228 and 229 are separate from ExDamageIncPercent and
		/// ExDamageDecPercent at 226 and 227. Each has its own flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(228, IsRequired = false)]
public int ExDamageIncBuffPercent
		{
            get { return _ExDamageIncBuffPercent; }
            set { _ExDamageIncBuffPercent = value; ExDamageIncBuffPercentHasVal = true; }
		}
        public bool ExDamageIncBuffPercentSpecified { get { var unused = ExDamageIncBuffPercent; return ExDamageIncBuffPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(229, IsRequired = false)]
public int ExDamageDecBuffPercent
		{
            get { return _ExDamageDecBuffPercent; }
            set { _ExDamageDecBuffPercent = value; ExDamageDecBuffPercentHasVal = true; }
		}
        public bool ExDamageDecBuffPercentSpecified { get { var unused = ExDamageDecBuffPercent; return ExDamageDecBuffPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(230, IsRequired = false)]
public int ExPVPDamageIncPercent
		{
            get { return _ExPVPDamageIncPercent; }
            set { _ExPVPDamageIncPercent = value; ExPVPDamageIncPercentHasVal = true; }
		}
        public bool ExPVPDamageIncPercentSpecified { get { var unused = ExPVPDamageIncPercent; return ExPVPDamageIncPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(231, IsRequired = false)]
public int ExPVPDamageDecPercent
		{
            get { return _ExPVPDamageDecPercent; }
            set { _ExPVPDamageDecPercent = value; ExPVPDamageDecPercentHasVal = true; }
		}
        public bool ExPVPDamageDecPercentSpecified { get { var unused = ExPVPDamageDecPercent; return ExPVPDamageDecPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(232, IsRequired = false)]
public int ExPVPDamageIncBuffPercent
		{
            get { return _ExPVPDamageIncBuffPercent; }
            set { _ExPVPDamageIncBuffPercent = value; ExPVPDamageIncBuffPercentHasVal = true; }
		}
        public bool ExPVPDamageIncBuffPercentSpecified { get { var unused = ExPVPDamageIncBuffPercent; return ExPVPDamageIncBuffPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(233, IsRequired = false)]
public int ExPVPDamageDecBuffPercent
		{
            get { return _ExPVPDamageDecBuffPercent; }
            set { _ExPVPDamageDecBuffPercent = value; ExPVPDamageDecBuffPercentHasVal = true; }
		}
        public bool ExPVPDamageDecBuffPercentSpecified { get { var unused = ExPVPDamageDecBuffPercent; return ExPVPDamageDecBuffPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(234, IsRequired = false)]
public int ExIgnoreDefPercent
		{
            get { return _ExIgnoreDefPercent; }
            set { _ExIgnoreDefPercent = value; ExIgnoreDefPercentHasVal = true; }
		}
        public bool ExIgnoreDefPercentSpecified { get { var unused = ExIgnoreDefPercent; return ExIgnoreDefPercentHasVal; } }

		/// <summary>
		/// ExIgnoreDefAntiPercent at tag 235 closes the Ex group. Its key is 1880, encoded as 0xD8
		/// 0x0E.
		/// </summary>
		[global::ProtoBuf.ProtoMember(235, IsRequired = false)]
public int ExIgnoreDefAntiPercent
		{
            get { return _ExIgnoreDefAntiPercent; }
            set { _ExIgnoreDefAntiPercent = value; ExIgnoreDefAntiPercentHasVal = true; }
		}
        public bool ExIgnoreDefAntiPercentSpecified { get { var unused = ExIgnoreDefAntiPercent; return ExIgnoreDefAntiPercentHasVal; } }

		[global::ProtoBuf.ProtoMember(236, IsRequired = false)]
public int HpIncPercentByFashion
		{
            get { return _HpIncPercentByFashion; }
            set { _HpIncPercentByFashion = value; HpIncPercentByFashionHasVal = true; }
		}
        public bool HpIncPercentByFashionSpecified { get { var unused = HpIncPercentByFashion; return HpIncPercentByFashionHasVal; } }

		[global::ProtoBuf.ProtoMember(237, IsRequired = false)]
public int PMAttackIncPercentByFashion
		{
            get { return _PMAttackIncPercentByFashion; }
            set { _PMAttackIncPercentByFashion = value; PMAttackIncPercentByFashionHasVal = true; }
		}
        public bool PMAttackIncPercentByFashionSpecified { get { var unused = PMAttackIncPercentByFashion; return PMAttackIncPercentByFashionHasVal; } }

		/// <summary>
		/// Tag 238 is the highest number used. Its key is 1904, encoded as 0xF0 0x0E, and any tag
		/// up to 2047 would still need only two key bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(238, IsRequired = false)]
public int PMDefenceIncPercentByFashion
		{
            get { return _PMDefenceIncPercentByFashion; }
            set { _PMDefenceIncPercentByFashion = value; PMDefenceIncPercentByFashionHasVal = true; }
		}
        public bool PMDefenceIncPercentByFashionSpecified { get { var unused = PMDefenceIncPercentByFashion; return PMDefenceIncPercentByFashionHasVal; } }

        /// <summary>
        /// The presence flags are private and start false; that is the C# default, written out
        /// explicitly. Only the matching setter raises a flag, and nothing in the class clears one.
        /// None of them carries ProtoMember, so none is serialized.
        /// </summary>
        private bool HpMaxHasVal = false;
        private bool PAttackHasVal = false;
        private bool MAttackHasVal = false;
        private bool HitHasVal = false;
        private bool MissHasVal = false;
        private bool CriticalHasVal = false;
        private bool PenetrateHasVal = false;
        private bool TenacityHasVal = false;
        private bool CritDamIncHasVal = false;
        private bool CritDamDecHasVal = false;
        private bool MoveSpeedHasVal = false;
        private bool HpMaxPercentHasVal = false;
        private bool PAttackPercentHasVal = false;
        private bool MAttackPercentHasVal = false;
        private bool DamageIncPercentHasVal = false;
        private bool PMAttackHasVal = false;
        private bool PMDefenceHasVal = false;
        private bool PMAttackPercentHasVal = false;
        private bool PMDefencePercentHasVal = false;
        private bool NormalBattleHealingHasVal = false;
        private bool PMDamageDecPercentHasVal = false;
        private bool MissIncPercentHasVal = false;
        private bool AttackSpeedHasVal = false;
        private bool MoneyDropPercentHasVal = false;
        private bool EquipDropPercentHasVal = false;
        private bool ExpRateHasVal = false;
        private bool ElemAttackHasVal = false;
        private bool ElemDefenceHasVal = false;
        private bool HuiXinHitRateHasVal = false;
        private bool HXDamageIncPercentHasVal = false;
        private bool OCMinutesHasVal = false;
        private bool CurActivityNumHasVal = false;
        /// <summary>
        /// This flag alone separates a received false for ShowAttrChange from an absent value,
        /// since both leave _ShowAttrChange false.
        /// </summary>
        private bool ShowAttrChangeHasVal = false;
        /// <summary>
        /// A flag for a long member behaves exactly like an int member's flag. It records only that
        /// the setter ran, not the size of the value.
        /// </summary>
        private bool CombatPowerHasVal = false;
        private bool AutoPickUpHasVal = false;
        private bool StarSoulAttackHasVal = false;
        private bool DamageIncHasVal = false;
        private bool DamageDecHasVal = false;
        private bool PMDefenceIncPercentByArmorHasVal = false;
        private bool HpMaxIncPercentByArmorHasVal = false;
        private bool PMAttackIncPercentByWeaponHasVal = false;
        private bool RealPMDefenceHasVal = false;
        private bool CurHpHasVal = false;
        private bool DamageIncPercent1HasVal = false;
        private bool DamageIncPercent2HasVal = false;
        private bool DamageIncPercent3HasVal = false;
        private bool DamageIncPercent4HasVal = false;
        private bool DamageIncPercent5HasVal = false;
        private bool DamageIncPercent6HasVal = false;
        private bool DamageIncPercent7HasVal = false;
        private bool DamageIncPercent8HasVal = false;
        private bool PMDamageDecPercent1HasVal = false;
        private bool PMDamageDecPercent2HasVal = false;
        private bool PMDamageDecPercent3HasVal = false;
        private bool PMDamageDecPercent4HasVal = false;
        private bool PMDamageDecPercent5HasVal = false;
        private bool PMDamageDecPercent6HasVal = false;
        private bool PMDamageDecPercent7HasVal = false;
        private bool ShanBiLvHasVal = false;
        private bool BlockPercentHasVal = false;
        private bool BlockIncPercentHasVal = false;
        private bool BlockDecPercentHasVal = false;
        private bool PenetrationPercentHasVal = false;
        private bool SkillDamageDelPercentHasVal = false;
        private bool PVPDamageIncPercentHasVal = false;
        private bool PVPDamageDecPercentHasVal = false;
        private bool BaoShiPMAttackIncPercentHasVal = false;
        private bool BaoShiHpMaxIncPercentHasVal = false;
        private bool DeCriticalHasVal = false;
        private bool SkillDamageIncPercentHasVal = false;
        private bool AttackRecoverHpHasVal = false;
        private bool XuanMingAttackHasVal = false;
        private bool XuanMingDefenceHasVal = false;
        private bool ChunYangAttackHasVal = false;
        private bool ChunYangDefenceHasVal = false;
        private bool WuJiAttackHasVal = false;
        private bool WuJiDefenceHasVal = false;
        private bool DamageIncPercent9HasVal = false;
        private bool DamageIncPercent10HasVal = false;
        private bool DamageIncPercent11HasVal = false;
        private bool DamageIncPercent12HasVal = false;
        private bool DamageIncPercent13HasVal = false;
        private bool DamageIncPercent14HasVal = false;
        private bool DamageIncPercent15HasVal = false;
        private bool DamageIncPercent16HasVal = false;
        private bool DamageIncPercent17HasVal = false;
        private bool DamageIncPercent18HasVal = false;
        private bool PMDamageDecPercent8HasVal = false;
        private bool PMDamageDecPercent9HasVal = false;
        private bool PMDamageDecPercent10HasVal = false;
        private bool PMDamageDecPercent11HasVal = false;
        private bool PMDamageDecPercent12HasVal = false;
        private bool PMDamageDecPercent13HasVal = false;
        private bool PMDamageDecPercent14HasVal = false;
        private bool PMDamageDecPercent15HasVal = false;
        private bool PMDamageDecPercent16HasVal = false;
        private bool PMDamageDecPercent17HasVal = false;
        private bool PMDamageDecPercent18HasVal = false;
        private bool PMDamageDecPercent19HasVal = false;
        private bool BasePMDefenceHasVal = false;
        private bool ShenTongPVPDamageIncPercentHasVal = false;
        private bool ShenTongPVEDamageIncPercent1HasVal = false;
        private bool ShenTongPVEDamageIncPercent2HasVal = false;
        private bool LingGangValueHasVal = false;
        private bool HealingIncPercent1HasVal = false;
        private bool HealingIncPercent2HasVal = false;
        private bool HealingIncPercent3HasVal = false;
        private bool HealingIncPercent4HasVal = false;
        private bool HealingIncPercent5HasVal = false;
        private bool HealingDecPercent1HasVal = false;
        private bool HealingDecPercent2HasVal = false;
        private bool HealingDecPercent3HasVal = false;
        private bool HealingDecPercent4HasVal = false;
        private bool HealingDecPercent5HasVal = false;
        private bool DecAddHpDecPercentHasVal = false;
        private bool RecoverLGValueIncPercentHasVal = false;
        private bool RealmSuppressPercentHasVal = false;
        private bool RealmResistPercentHasVal = false;
        private bool XingHuoAttackHasVal = false;
        private bool XingHuoDefenseHasVal = false;
        private bool XingHuiAttackHasVal = false;
        private bool XingHuiDefenseHasVal = false;
        private bool XingHunAttackHasVal = false;
        private bool XingHunDefenseHasVal = false;
        private bool XingHuoIncPercentHasVal = false;
        private bool XingHuiIncPercentHasVal = false;
        private bool XingHunIncPercentHasVal = false;
        private bool ShenWangZhanJiaAttackHasVal = false;
        private bool ShenWangZhanJiaDefenseHasVal = false;
        private bool WarPetAttackHasVal = false;
        private bool WarPetAttDamIncHasVal = false;
        private bool WarPetCriticalHasVal = false;
        private bool ShenWangZhanJiaDamIncHasVal = false;
        private bool SoulRingAttackHasVal = false;
        private bool SoulRingDamIncHasVal = false;
        /// <summary>
        /// The flags from here on belong to members tagged 170 and above. Their order in this list
        /// follows the properties, not the tag numbers.
        /// </summary>
        private bool ShenYuHitPercentHasVal = false;
        private bool ShenYuMissPercentHasVal = false;
        private bool ShenYuPercentHasVal = false;
        private bool ShenYuIncPercentHasVal = false;
        private bool ShenJiPercentHasVal = false;
        private bool ShenJiDelPercentHasVal = false;
        private bool ShenJiDamIncPercentHasVal = false;
        private bool ShenJiDamDelPercentHasVal = false;
        private bool GoldAttackElectricHasVal = false;
        private bool GoldDefenceElectricHasVal = false;
        private bool GoldAttackForstHasVal = false;
        private bool GoldDefenceForstHasVal = false;
        private bool GoldAttackSnowHasVal = false;
        private bool GoldDefenceSnowHasVal = false;
        private bool GoldAttackIceHasVal = false;
        private bool GoldDefenceIceHasVal = false;
        private bool GoldAttackFireHasVal = false;
        private bool GoldDefenceFireHasVal = false;
        private bool GoldAttackThunderHasVal = false;
        private bool GoldDefenceThunderHasVal = false;
        private bool GodAttackDamIncPercnetHasVal = false;
        private bool PVPDamIncPercentHasVal = false;
        private bool PVPDamDelPercentHasVal = false;
        private bool YuanShenAddExpRateHasVal = false;
        private bool GodDefenceDamDelPercentHasVal = false;
        private bool HuiXinHitDecRateHasVal = false;
        private bool HuiXinDamageDecPercentHasVal = false;
        /// <summary>
        /// The Ex group's flags start here, one per Ex property. Each is independent of the flag
        /// for the unprefixed member of a similar name.
        /// </summary>
        private bool ExHpMaxHasVal = false;
        private bool ExPMAttackHasVal = false;
        private bool ExPMDefenceHasVal = false;
        private bool ExHitHasVal = false;
        private bool ExAbsoluteHitPercentHasVal = false;
        private bool ExMissHasVal = false;
        private bool ExAbsoluteMissPercentHasVal = false;
        private bool ExCriticalHasVal = false;
        private bool ExDeCriticalHasVal = false;
        private bool ExCritDamIncHasVal = false;
        private bool ExCritDamDecHasVal = false;
        private bool ExHuiXinHitRateHasVal = false;
        private bool ExHuiXinHitDecRateHasVal = false;
        private bool ExHXDamageIncPercentHasVal = false;
        private bool ExHuiXinDamageDecPrecentHasVal = false;
        private bool ExPenetrationPercentHasVal = false;
        private bool ExBlockPercentHasVal = false;
        private bool ExBlockIncPercentHasVal = false;
        private bool ExBlockDecPercentHasVal = false;
        private bool ExSkillDamageIncPercentHasVal = false;
        private bool ExSkillDamageDelPercentHasVal = false;
        private bool ExSkillIncPercentHasVal = false;
        private bool ExSkillDecPercentHasVal = false;
        private bool ExDefenceDecPercentHasVal = false;
        private bool ExDefenceDecAntiPercentHasVal = false;
        private bool ExDamageIncHasVal = false;
        private bool ExDamageDecHasVal = false;
        private bool ExHpDecMaxPercentHasVal = false;
        private bool ExHpDecAntiMaxPercentHasVal = false;
        private bool ExDamageIncPercentHasVal = false;
        private bool ExDamageDecPercentHasVal = false;
        private bool ExDamageIncBuffPercentHasVal = false;
        private bool ExDamageDecBuffPercentHasVal = false;
        private bool ExPVPDamageIncPercentHasVal = false;
        private bool ExPVPDamageDecPercentHasVal = false;
        private bool ExPVPDamageIncBuffPercentHasVal = false;
        private bool ExPVPDamageDecBuffPercentHasVal = false;
        private bool ExIgnoreDefPercentHasVal = false;
        private bool ExIgnoreDefAntiPercentHasVal = false;
        private bool HpIncPercentByFashionHasVal = false;
        private bool PMAttackIncPercentByFashionHasVal = false;
        /// <summary>
        /// This is the last flag, paired with PMDefenceIncPercentByFashion at tag 238. Adding a
        /// member means adding a field, a tagged property whose setter raises a new flag, the
        /// Specified property and this flag together.
        /// </summary>
        private bool PMDefenceIncPercentByFashionHasVal = false;
    }
}
