/*
 * Holds one protobuf-net message of configuration values. It has a long run of int, long, bool and
 * string members, six single SMDActivityTrigger sub-messages and five lists of them, each bound to
 * a numbered tag between 1 and 262. Every scalar and single-object member follows one pattern: a
 * private HasVal flag that starts false, a public backing field, a property whose setter stores
 * the value and raises the flag, and a read-only XSpecified property that protobuf-net consults
 * before writing the member. A member therefore reaches the wire only after its setter has run,
 * either from caller code or from deserialization, which assigns through the same properties;
 * strings and sub-messages must also be non-null. The lists carry no flag, and nothing in the
 * class ever lowers a flag once it is raised.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
    /// <summary>
    /// The Message attribute receives 613 cast to ushort. ProtoContract makes protobuf-net build
    /// the serializer from the ProtoMember-tagged properties and list fields below, keyed by their
    /// tag numbers rather than their order in the class.
    /// </summary>
    [global::Message((ushort)613)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ServerConfig
    {

        /// <summary>
        /// ProtoContract here does not set SkipConstructor, so protobuf-net runs this constructor
        /// when it creates an instance to read into. The field initializers run before it, which
        /// leaves every HasVal flag false, every scalar at zero, every string and trigger null and
        /// every list empty.
        /// </summary>
        public GC_ServerConfig() { }
        /// <summary>
        /// Starts false, and only the DataServerOpen setter raises it. Nothing in the class lowers
        /// it again, so once a caller or the deserializer has assigned the property, the member
        /// stays marked for output for the life of the object.
        /// </summary>
        private bool DataServerOpenHasVal = false;
        /// <summary>
        /// The backing field is public. A write straight to _DataServerOpen skips the setter, so
        /// the flag stays false, DataServerOpenSpecified returns false, and protobuf-net leaves tag
        /// 1 out even though the field holds a value.
        /// </summary>
        public int _DataServerOpen;
        /// <summary>
        /// Tag 1 with IsRequired = true, a setting protobuf-net uses to write a member even at its
        /// default value. After DataServerOpen = 0 the field goes out as 0x08 0x00, and its key
        /// fits in one byte because the tag is below 16.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int DataServerOpen
        {
            get => _DataServerOpen;
            // Stores the value first and raises the flag second, on every assignment. A repeat of
            // the same value still sets the flag, so the flag records that the setter ran, not
            // that the value changed.
            set {
                _DataServerOpen = value;
                DataServerOpenHasVal = true;
            }
        }
        /// <summary>
        /// protobuf-net finds this property by its Name + Specified name and skips DataServerOpen
        /// when it returns false. The getter reads the property, discards the value and returns the
        /// flag alone: 0 set through the property gives true, while 5 written to the field directly
        /// gives false.
        /// </summary>
        public bool DataServerOpenSpecified
        {
            get { _ = DataServerOpen; return DataServerOpenHasVal; }
        }
        /// <summary>
        /// Same flag pattern, for tag 2. On a freshly decoded instance it is true only if tag 2
        /// appeared in the input, because protobuf-net assigns decoded values through the property
        /// setter and never touches this field otherwise.
        /// </summary>
        private bool GuildBattleReadyTimeHasVal = false;
        public int _GuildBattleReadyTime;
        /// <summary>
        /// Tag 2 is written with key 0x10. A value of 300 adds the varint bytes 0xAC 0x02, so the
        /// whole field takes three bytes, and IsRequired = true means a zero still goes out once
        /// the flag is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int GuildBattleReadyTime
        {
            get => _GuildBattleReadyTime;
            set {
                _GuildBattleReadyTime = value;
                GuildBattleReadyTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns GuildBattleReadyTimeHasVal whatever the stored number is; the discarded property
        /// read has no effect on the result.
        /// </summary>
        public bool GuildBattleReadyTimeSpecified
        {
            get { _ = GuildBattleReadyTime; return GuildBattleReadyTimeHasVal; }
        }
        /// <summary>
        /// Raised only by the GuildBattleOneStartTime setter, which both user code and the
        /// deserializer go through.
        /// </summary>
        private bool GuildBattleOneStartTimeHasVal = false;
        public int _GuildBattleOneStartTime;
        /// <summary>
        /// Tag 3 with key 0x18. No DataFormat is given, so protobuf-net writes int as a plain
        /// two's-complement varint, and a negative value such as -1 costs ten bytes on the wire
        /// instead of one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int GuildBattleOneStartTime
        {
            get => _GuildBattleOneStartTime;
            set {
                _GuildBattleOneStartTime = value;
                GuildBattleOneStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 3 on the flag alone. Renumbering the tag in the attribute above would make
        /// peers that still use tag 3 skip or misread this value.
        /// </summary>
        public bool GuildBattleOneStartTimeSpecified
        {
            get { _ = GuildBattleOneStartTime; return GuildBattleOneStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 4. It is set even when the assigned value equals the current one, for
        /// example writing 0 over the initial 0.
        /// </summary>
        private bool GuildBattleEndTwoStartTimeHasVal = false;
        public int _GuildBattleEndTwoStartTime;
        /// <summary>
        /// Tag 4 with key 0x20, an int varint and IsRequired = true. An int here and a long on
        /// another peer share the same varint wire type, so they agree on values inside the int
        /// range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int GuildBattleEndTwoStartTime
        {
            get => _GuildBattleEndTwoStartTime;
            set {
                _GuildBattleEndTwoStartTime = value;
                GuildBattleEndTwoStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag decides; a caller that needs tag 4 written must assign through
        /// GuildBattleEndTwoStartTime rather than _GuildBattleEndTwoStartTime.
        /// </summary>
        public bool GuildBattleEndTwoStartTimeSpecified
        {
            get { _ = GuildBattleEndTwoStartTime; return GuildBattleEndTwoStartTimeHasVal; }
        }
        /// <summary>
        /// Same pattern for tag 5. A value assigned before sending stays flagged for every later
        /// serialization of this same object.
        /// </summary>
        private bool GuildBattleNotBeginTimeHasVal = false;
        public int _GuildBattleNotBeginTime;
        /// <summary>
        /// Tag 5 with key 0x28. Values 0 through 127 take one varint byte, 128 takes two (0x80
        /// 0x01), and int.MaxValue takes five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int GuildBattleNotBeginTime
        {
            get => _GuildBattleNotBeginTime;
            set {
                _GuildBattleNotBeginTime = value;
                GuildBattleNotBeginTimeHasVal = true;
            }
        }
        /// <summary>
        /// Reads GuildBattleNotBeginTime only to throw the result away; the answer is
        /// GuildBattleNotBeginTimeHasVal.
        /// </summary>
        public bool GuildBattleNotBeginTimeSpecified
        {
            get { _ = GuildBattleNotBeginTime; return GuildBattleNotBeginTimeHasVal; }
        }
        /// <summary>
        /// Flag for PetExpCriticalStartTime, tag 6, which is an int like the first ten tags.
        /// </summary>
        private bool PetExpCriticalStartTimeHasVal = false;
        public int _PetExpCriticalStartTime;
        /// <summary>
        /// Tag 6 with key 0x30 and IsRequired = true, so once flagged, a zero is written instead of
        /// being dropped as a default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int PetExpCriticalStartTime
        {
            get => _PetExpCriticalStartTime;
            set {
                _PetExpCriticalStartTime = value;
                PetExpCriticalStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// protobuf-net calls this getter during serialization; it has no setter, so decoding never
        /// changes it except through the PetExpCriticalStartTime setter.
        /// </summary>
        public bool PetExpCriticalStartTimeSpecified
        {
            get { _ = PetExpCriticalStartTime; return PetExpCriticalStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 7, raised by the setter below and by nothing else.
        /// </summary>
        private bool PetExpCriticalDurationHasVal = false;
        public int _PetExpCriticalDuration;
        /// <summary>
        /// Tag 7 with key 0x38. An int varint of 16383 fits in two bytes, and 16384 needs three.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int PetExpCriticalDuration
        {
            get => _PetExpCriticalDuration;
            set {
                _PetExpCriticalDuration = value;
                PetExpCriticalDurationHasVal = true;
            }
        }
        /// <summary>
        /// True once PetExpCriticalDuration has been assigned through the property, whatever number
        /// was given.
        /// </summary>
        public bool PetExpCriticalDurationSpecified
        {
            get { _ = PetExpCriticalDuration; return PetExpCriticalDurationHasVal; }
        }
        /// <summary>
        /// Flag for tag 8. The flag lives on the instance, so a new GC_ServerConfig starts with it
        /// false again.
        /// </summary>
        private bool YunGouStartDayHasVal = false;
        public int _YunGouStartDay;
        /// <summary>
        /// Tag 8 with key 0x40, varint int, IsRequired = true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int YunGouStartDay
        {
            get => _YunGouStartDay;
            set {
                _YunGouStartDay = value;
                YunGouStartDayHasVal = true;
            }
        }
        /// <summary>
        /// Depends on YunGouStartDayHasVal alone; the stored value, zero or not, does not change
        /// the result.
        /// </summary>
        public bool YunGouStartDaySpecified
        {
            get { _ = YunGouStartDay; return YunGouStartDayHasVal; }
        }
        /// <summary>
        /// Flag for m_YunGouDayDuration, whose property keeps the m_ prefix and whose backing field
        /// becomes _m_YunGouDayDuration.
        /// </summary>
        private bool m_YunGouDayDurationHasVal = false;
        public int _m_YunGouDayDuration;
        /// <summary>
        /// Tag 9 with key 0x48. The wire carries only the tag, so renaming the property would not
        /// change the encoded bytes, while changing the tag number would.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int m_YunGouDayDuration
        {
            get => _m_YunGouDayDuration;
            set {
                _m_YunGouDayDuration = value;
                m_YunGouDayDurationHasVal = true;
            }
        }
        /// <summary>
        /// Named after the property with Specified appended, which is the name protobuf-net looks
        /// for; renaming only one of the pair breaks the match.
        /// </summary>
        public bool m_YunGouDayDurationSpecified
        {
            get { _ = m_YunGouDayDuration; return m_YunGouDayDurationHasVal; }
        }
        /// <summary>
        /// Flag for IsCanShowCDK, which is typed int rather than bool, so any int value passes
        /// through the setter unchecked.
        /// </summary>
        private bool IsCanShowCDKHasVal = false;
        public int _IsCanShowCDK;
        /// <summary>
        /// Tag 10 with key 0x50. As an int varint, a value of 1 costs one byte and 2 also costs one
        /// byte; nothing here limits it to 0 and 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int IsCanShowCDK
        {
            get => _IsCanShowCDK;
            set {
                _IsCanShowCDK = value;
                IsCanShowCDKHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag even when IsCanShowCDK holds 0, so an explicitly set zero is still
        /// offered to the serializer.
        /// </summary>
        public bool IsCanShowCDKSpecified
        {
            get { _ = IsCanShowCDK; return IsCanShowCDKHasVal; }
        }
        /// <summary>
        /// Flag for ActivityRechargeStart, the first long member and the first with IsRequired =
        /// false.
        /// </summary>
        private bool ActivityRechargeStartHasVal = false;
        public long _ActivityRechargeStart;
        /// <summary>
        /// Tag 11 with key 0x58 and IsRequired = false. The flag must be true for this member to be
        /// written, and protobuf-net's default-value handling also applies because the member is
        /// not marked required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public long ActivityRechargeStart
        {
            get => _ActivityRechargeStart;
            set {
                _ActivityRechargeStart = value;
                ActivityRechargeStartHasVal = true;
            }
        }
        /// <summary>
        /// Answers from ActivityRechargeStartHasVal. A value stored into _ActivityRechargeStart
        /// directly is invisible to this check.
        /// </summary>
        public bool ActivityRechargeStartSpecified
        {
            get { _ = ActivityRechargeStart; return ActivityRechargeStartHasVal; }
        }
        /// <summary>
        /// Flag for tag 12, raised by the ActivityRechargeEnd setter.
        /// </summary>
        private bool ActivityRechargeEndHasVal = false;
        public long _ActivityRechargeEnd;
        /// <summary>
        /// Tag 12 with key 0x60. A long can hold values above 2147483647; a value of 2^35 takes six
        /// varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public long ActivityRechargeEnd
        {
            get => _ActivityRechargeEnd;
            set {
                _ActivityRechargeEnd = value;
                ActivityRechargeEndHasVal = true;
            }
        }
        /// <summary>
        /// The discarded read of ActivityRechargeEnd leaves the result equal to the flag.
        /// </summary>
        public bool ActivityRechargeEndSpecified
        {
            get { _ = ActivityRechargeEnd; return ActivityRechargeEndHasVal; }
        }
        /// <summary>
        /// Flag for tag 13. Once raised it is never cleared, so setting the property back to 0
        /// keeps it flagged.
        /// </summary>
        private bool ActivityFireWorkStartHasVal = false;
        public long _ActivityFireWorkStart;
        /// <summary>
        /// Tag 13 with key 0x68, varint long, IsRequired = false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public long ActivityFireWorkStart
        {
            get => _ActivityFireWorkStart;
            set {
                _ActivityFireWorkStart = value;
                ActivityFireWorkStartHasVal = true;
            }
        }
        /// <summary>
        /// Returns true only after an assignment through ActivityFireWorkStart, including an
        /// assignment made while decoding.
        /// </summary>
        public bool ActivityFireWorkStartSpecified
        {
            get { _ = ActivityFireWorkStart; return ActivityFireWorkStartHasVal; }
        }
        /// <summary>
        /// Flag for ActivityFireWorkEnd, tag 14.
        /// </summary>
        private bool ActivityFireWorkEndHasVal = false;
        public long _ActivityFireWorkEnd;
        /// <summary>
        /// Tag 14 with key 0x70, the last tag in this class whose key fits in one byte alongside
        /// tag 15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public long ActivityFireWorkEnd
        {
            get => _ActivityFireWorkEnd;
            set {
                _ActivityFireWorkEnd = value;
                ActivityFireWorkEndHasVal = true;
            }
        }
        /// <summary>
        /// Depends only on ActivityFireWorkEndHasVal.
        /// </summary>
        public bool ActivityFireWorkEndSpecified
        {
            get { _ = ActivityFireWorkEnd; return ActivityFireWorkEndHasVal; }
        }
        /// <summary>
        /// Flag for tag 15. It mirrors the value's presence only as long as every write goes
        /// through the property.
        /// </summary>
        private bool ActivityAllPeopleStartHasVal = false;
        public long _ActivityAllPeopleStart;
        /// <summary>
        /// Tag 15 with key 0x78, the largest tag number that still encodes its key in a single
        /// byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false)]
        public long ActivityAllPeopleStart
        {
            get => _ActivityAllPeopleStart;
            set {
                _ActivityAllPeopleStart = value;
                ActivityAllPeopleStartHasVal = true;
            }
        }
        /// <summary>
        /// protobuf-net checks this before writing tag 15 and omits the member when it is false.
        /// </summary>
        public bool ActivityAllPeopleStartSpecified
        {
            get { _ = ActivityAllPeopleStart; return ActivityAllPeopleStartHasVal; }
        }
        /// <summary>
        /// Flag for ActivityAllPeopleEnd, tag 16.
        /// </summary>
        private bool ActivityAllPeopleEndHasVal = false;
        public long _ActivityAllPeopleEnd;
        /// <summary>
        /// Tag 16 is the first whose key needs two bytes: 16 &lt;&lt; 3 = 128, encoded 0x80 0x01.
        /// Every tag from here to 262 costs two key bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false)]
        public long ActivityAllPeopleEnd
        {
            get => _ActivityAllPeopleEnd;
            set {
                _ActivityAllPeopleEnd = value;
                ActivityAllPeopleEndHasVal = true;
            }
        }
        /// <summary>
        /// The result is the flag; the stored long is read and discarded.
        /// </summary>
        public bool ActivityAllPeopleEndSpecified
        {
            get { _ = ActivityAllPeopleEnd; return ActivityAllPeopleEndHasVal; }
        }
        /// <summary>
        /// Flag for tag 17, set by the ActivityRankStart setter alone.
        /// </summary>
        private bool ActivityRankStartHasVal = false;
        public long _ActivityRankStart;
        /// <summary>
        /// Tag 17 with key 0x88 0x01, varint long, IsRequired = false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false)]
        public long ActivityRankStart
        {
            get => _ActivityRankStart;
            set {
                _ActivityRankStart = value;
                ActivityRankStartHasVal = true;
            }
        }
        /// <summary>
        /// False on a new instance and on a decoded one whose input lacked tag 17.
        /// </summary>
        public bool ActivityRankStartSpecified
        {
            get { _ = ActivityRankStart; return ActivityRankStartHasVal; }
        }
        /// <summary>
        /// Flag for ActivityRankEnd. Because it is never lowered, a reused instance keeps sending
        /// this member after it is first set.
        /// </summary>
        private bool ActivityRankEndHasVal = false;
        public long _ActivityRankEnd;
        /// <summary>
        /// Tag 18, the last long of the optional run starting at tag 11. From tag 19 on, IsRequired
        /// returns to true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false)]
        public long ActivityRankEnd
        {
            get => _ActivityRankEnd;
            set {
                _ActivityRankEnd = value;
                ActivityRankEndHasVal = true;
            }
        }
        /// <summary>
        /// Only ActivityRankEndHasVal counts here.
        /// </summary>
        public bool ActivityRankEndSpecified
        {
            get { _ = ActivityRankEnd; return ActivityRankEndHasVal; }
        }
        /// <summary>
        /// Flag for ActivityRechargeWorldLvl, tag 19, an int.
        /// </summary>
        private bool ActivityRechargeWorldLvlHasVal = false;
        public int _ActivityRechargeWorldLvl;
        /// <summary>
        /// Tag 19 with IsRequired = true, so after the setter runs, a zero is written rather than
        /// suppressed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = true)]
        public int ActivityRechargeWorldLvl
        {
            get => _ActivityRechargeWorldLvl;
            set {
                _ActivityRechargeWorldLvl = value;
                ActivityRechargeWorldLvlHasVal = true;
            }
        }
        /// <summary>
        /// Reads ActivityRechargeWorldLvl, drops the value and returns whether the setter has run.
        /// </summary>
        public bool ActivityRechargeWorldLvlSpecified
        {
            get { _ = ActivityRechargeWorldLvl; return ActivityRechargeWorldLvlHasVal; }
        }
        /// <summary>
        /// Flag for tag 20, ActivityFireWorkWorldLvl.
        /// </summary>
        private bool ActivityFireWorkWorldLvlHasVal = false;
        public int _ActivityFireWorkWorldLvl;
        /// <summary>
        /// Tag 20 with key 0xA0 0x01, varint int, required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true)]
        public int ActivityFireWorkWorldLvl
        {
            get => _ActivityFireWorkWorldLvl;
            set {
                _ActivityFireWorkWorldLvl = value;
                ActivityFireWorkWorldLvlHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag; a value placed in _ActivityFireWorkWorldLvl directly is not reported.
        /// </summary>
        public bool ActivityFireWorkWorldLvlSpecified
        {
            get { _ = ActivityFireWorkWorldLvl; return ActivityFireWorkWorldLvlHasVal; }
        }
        /// <summary>
        /// Flag for tag 21, raised by the ActivityAllPeopleWorldLvl setter.
        /// </summary>
        private bool ActivityAllPeopleWorldLvlHasVal = false;
        public int _ActivityAllPeopleWorldLvl;
        /// <summary>
        /// Tag 21, required varint int. Negative values would each take ten bytes here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = true)]
        public int ActivityAllPeopleWorldLvl
        {
            get => _ActivityAllPeopleWorldLvl;
            set {
                _ActivityAllPeopleWorldLvl = value;
                ActivityAllPeopleWorldLvlHasVal = true;
            }
        }
        /// <summary>
        /// Determines whether protobuf-net writes tag 21.
        /// </summary>
        public bool ActivityAllPeopleWorldLvlSpecified
        {
            get { _ = ActivityAllPeopleWorldLvl; return ActivityAllPeopleWorldLvlHasVal; }
        }
        /// <summary>
        /// Flag for AActivityRankWorldLvl, whose name keeps its doubled leading A in the flag, the
        /// field and the Specified property alike.
        /// </summary>
        private bool AActivityRankWorldLvlHasVal = false;
        public int _AActivityRankWorldLvl;
        /// <summary>
        /// Tag 22, required int. The doubled A in the name has no effect on the wire, which carries
        /// only the number 22.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = true)]
        public int AActivityRankWorldLvl
        {
            get => _AActivityRankWorldLvl;
            set {
                _AActivityRankWorldLvl = value;
                AActivityRankWorldLvlHasVal = true;
            }
        }
        /// <summary>
        /// Matched to AActivityRankWorldLvl by name, so the doubled A must stay the same in both
        /// for protobuf-net to pair them.
        /// </summary>
        public bool AActivityRankWorldLvlSpecified
        {
            get { _ = AActivityRankWorldLvl; return AActivityRankWorldLvlHasVal; }
        }
        /// <summary>
        /// Flag for ActivityRechargeAwardIndex, tag 23.
        /// </summary>
        private bool ActivityRechargeAwardIndexHasVal = false;
        public int _ActivityRechargeAwardIndex;
        /// <summary>
        /// Tag 23, required int. Nothing checks the index range before it is stored and flagged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = true)]
        public int ActivityRechargeAwardIndex
        {
            get => _ActivityRechargeAwardIndex;
            set {
                _ActivityRechargeAwardIndex = value;
                ActivityRechargeAwardIndexHasVal = true;
            }
        }
        /// <summary>
        /// Returns ActivityRechargeAwardIndexHasVal alone.
        /// </summary>
        public bool ActivityRechargeAwardIndexSpecified
        {
            get { _ = ActivityRechargeAwardIndex; return ActivityRechargeAwardIndexHasVal; }
        }
        /// <summary>
        /// Flag for tag 24, ActivityFireWorkAwardIndex.
        /// </summary>
        private bool ActivityFireWorkAwardIndexHasVal = false;
        public int _ActivityFireWorkAwardIndex;
        /// <summary>
        /// Tag 24 with key 0xC0 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = true)]
        public int ActivityFireWorkAwardIndex
        {
            get => _ActivityFireWorkAwardIndex;
            set {
                _ActivityFireWorkAwardIndex = value;
                ActivityFireWorkAwardIndexHasVal = true;
            }
        }
        /// <summary>
        /// True after any assignment through the property, including 0.
        /// </summary>
        public bool ActivityFireWorkAwardIndexSpecified
        {
            get { _ = ActivityFireWorkAwardIndex; return ActivityFireWorkAwardIndexHasVal; }
        }
        /// <summary>
        /// Flag for tag 25, set only in the ActivityAllPeopleAwardIndex setter.
        /// </summary>
        private bool ActivityAllPeopleAwardIndexHasVal = false;
        public int _ActivityAllPeopleAwardIndex;
        /// <summary>
        /// Tag 25, required varint int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = true)]
        public int ActivityAllPeopleAwardIndex
        {
            get => _ActivityAllPeopleAwardIndex;
            set {
                _ActivityAllPeopleAwardIndex = value;
                ActivityAllPeopleAwardIndexHasVal = true;
            }
        }
        /// <summary>
        /// The value is read and discarded; the flag is the answer.
        /// </summary>
        public bool ActivityAllPeopleAwardIndexSpecified
        {
            get { _ = ActivityAllPeopleAwardIndex; return ActivityAllPeopleAwardIndexHasVal; }
        }
        /// <summary>
        /// Flag for AActivityRankAwardIndex, which like tag 22 keeps the doubled leading A.
        /// </summary>
        private bool AActivityRankAwardIndexHasVal = false;
        public int _AActivityRankAwardIndex;
        /// <summary>
        /// Tag 26, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = true)]
        public int AActivityRankAwardIndex
        {
            get => _AActivityRankAwardIndex;
            set {
                _AActivityRankAwardIndex = value;
                AActivityRankAwardIndexHasVal = true;
            }
        }
        /// <summary>
        /// Name-matched to AActivityRankAwardIndex for protobuf-net's Specified lookup.
        /// </summary>
        public bool AActivityRankAwardIndexSpecified
        {
            get { _ = AActivityRankAwardIndex; return AActivityRankAwardIndexHasVal; }
        }
        /// <summary>
        /// Flag for OneRechargeStartTime, a long that, unlike tags 11 to 18, is marked required.
        /// </summary>
        private bool OneRechargeStartTimeHasVal = false;
        public long _OneRechargeStartTime;
        /// <summary>
        /// Tag 27, long, IsRequired = true. A flagged 0 is written as the key plus one zero byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = true)]
        public long OneRechargeStartTime
        {
            get => _OneRechargeStartTime;
            set {
                _OneRechargeStartTime = value;
                OneRechargeStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns OneRechargeStartTimeHasVal regardless of the long's value.
        /// </summary>
        public bool OneRechargeStartTimeSpecified
        {
            get { _ = OneRechargeStartTime; return OneRechargeStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 28.
        /// </summary>
        private bool OneRechargeEndTimeHasVal = false;
        public long _OneRechargeEndTime;
        /// <summary>
        /// Tag 28 with key 0xE0 0x01, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28, IsRequired = true)]
        public long OneRechargeEndTime
        {
            get => _OneRechargeEndTime;
            set {
                _OneRechargeEndTime = value;
                OneRechargeEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 28 on the flag.
        /// </summary>
        public bool OneRechargeEndTimeSpecified
        {
            get { _ = OneRechargeEndTime; return OneRechargeEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for OneRechargeActivityId, an int set among longs.
        /// </summary>
        private bool OneRechargeActivityIdHasVal = false;
        public int _OneRechargeActivityId;
        /// <summary>
        /// Tag 29, required int. Widening it to long would keep the varint wire type, and values up
        /// to int.MaxValue would read the same on either side.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, IsRequired = true)]
        public int OneRechargeActivityId
        {
            get => _OneRechargeActivityId;
            set {
                _OneRechargeActivityId = value;
                OneRechargeActivityIdHasVal = true;
            }
        }
        /// <summary>
        /// Answers from OneRechargeActivityIdHasVal.
        /// </summary>
        public bool OneRechargeActivityIdSpecified
        {
            get { _ = OneRechargeActivityId; return OneRechargeActivityIdHasVal; }
        }
        /// <summary>
        /// Flag for OneConsumeStartTime, tag 30.
        /// </summary>
        private bool OneConsumeStartTimeHasVal = false;
        public long _OneConsumeStartTime;
        /// <summary>
        /// Tag 30, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = true)]
        public long OneConsumeStartTime
        {
            get => _OneConsumeStartTime;
            set {
                _OneConsumeStartTime = value;
                OneConsumeStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// True only after the OneConsumeStartTime setter has run.
        /// </summary>
        public bool OneConsumeStartTimeSpecified
        {
            get { _ = OneConsumeStartTime; return OneConsumeStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 31.
        /// </summary>
        private bool OneConsumeEndTimeHasVal = false;
        public long _OneConsumeEndTime;
        /// <summary>
        /// Tag 31 with key 0xF8 0x01, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = true)]
        public long OneConsumeEndTime
        {
            get => _OneConsumeEndTime;
            set {
                _OneConsumeEndTime = value;
                OneConsumeEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// The flag alone decides whether tag 31 is written.
        /// </summary>
        public bool OneConsumeEndTimeSpecified
        {
            get { _ = OneConsumeEndTime; return OneConsumeEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for OneConsumeActivityId, tag 32.
        /// </summary>
        private bool OneConsumeActivityIdHasVal = false;
        public int _OneConsumeActivityId;
        /// <summary>
        /// Tag 32 with key 0x80 0x02, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, IsRequired = true)]
        public int OneConsumeActivityId
        {
            get => _OneConsumeActivityId;
            set {
                _OneConsumeActivityId = value;
                OneConsumeActivityIdHasVal = true;
            }
        }
        /// <summary>
        /// Ignores the stored int and returns the flag.
        /// </summary>
        public bool OneConsumeActivityIdSpecified
        {
            get { _ = OneConsumeActivityId; return OneConsumeActivityIdHasVal; }
        }
        /// <summary>
        /// Flag for TotalRechargeStartTime, tag 33.
        /// </summary>
        private bool TotalRechargeStartTimeHasVal = false;
        public long _TotalRechargeStartTime;
        /// <summary>
        /// Tag 33, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, IsRequired = true)]
        public long TotalRechargeStartTime
        {
            get => _TotalRechargeStartTime;
            set {
                _TotalRechargeStartTime = value;
                TotalRechargeStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns TotalRechargeStartTimeHasVal.
        /// </summary>
        public bool TotalRechargeStartTimeSpecified
        {
            get { _ = TotalRechargeStartTime; return TotalRechargeStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 34, raised in the TotalRechargeEndTime setter.
        /// </summary>
        private bool TotalRechargeEndTimeHasVal = false;
        public long _TotalRechargeEndTime;
        /// <summary>
        /// Tag 34, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(34, IsRequired = true)]
        public long TotalRechargeEndTime
        {
            get => _TotalRechargeEndTime;
            set {
                _TotalRechargeEndTime = value;
                TotalRechargeEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether protobuf-net emits tag 34.
        /// </summary>
        public bool TotalRechargeEndTimeSpecified
        {
            get { _ = TotalRechargeEndTime; return TotalRechargeEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for TotalRechargeActivityId, tag 35.
        /// </summary>
        private bool TotalRechargeActivityIdHasVal = false;
        public int _TotalRechargeActivityId;
        /// <summary>
        /// Tag 35, required varint int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(35, IsRequired = true)]
        public int TotalRechargeActivityId
        {
            get => _TotalRechargeActivityId;
            set {
                _TotalRechargeActivityId = value;
                TotalRechargeActivityIdHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property, even with the same value as before.
        /// </summary>
        public bool TotalRechargeActivityIdSpecified
        {
            get { _ = TotalRechargeActivityId; return TotalRechargeActivityIdHasVal; }
        }
        /// <summary>
        /// Flag for TotalConsumeStartTime, tag 36.
        /// </summary>
        private bool TotalConsumeStartTimeHasVal = false;
        public long _TotalConsumeStartTime;
        /// <summary>
        /// Tag 36, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(36, IsRequired = true)]
        public long TotalConsumeStartTime
        {
            get => _TotalConsumeStartTime;
            set {
                _TotalConsumeStartTime = value;
                TotalConsumeStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Reads and discards TotalConsumeStartTime; the flag is returned.
        /// </summary>
        public bool TotalConsumeStartTimeSpecified
        {
            get { _ = TotalConsumeStartTime; return TotalConsumeStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 37.
        /// </summary>
        private bool TotalConsumeEndTimeHasVal = false;
        public long _TotalConsumeEndTime;
        /// <summary>
        /// Tag 37, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(37, IsRequired = true)]
        public long TotalConsumeEndTime
        {
            get => _TotalConsumeEndTime;
            set {
                _TotalConsumeEndTime = value;
                TotalConsumeEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Answers from TotalConsumeEndTimeHasVal.
        /// </summary>
        public bool TotalConsumeEndTimeSpecified
        {
            get { _ = TotalConsumeEndTime; return TotalConsumeEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for TotalConsumeActivityId, tag 38.
        /// </summary>
        private bool TotalConsumeActivityIdHasVal = false;
        public int _TotalConsumeActivityId;
        /// <summary>
        /// Tag 38, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(38, IsRequired = true)]
        public int TotalConsumeActivityId
        {
            get => _TotalConsumeActivityId;
            set {
                _TotalConsumeActivityId = value;
                TotalConsumeActivityIdHasVal = true;
            }
        }
        /// <summary>
        /// protobuf-net consults this before writing tag 38.
        /// </summary>
        public bool TotalConsumeActivityIdSpecified
        {
            get { _ = TotalConsumeActivityId; return TotalConsumeActivityIdHasVal; }
        }
        /// <summary>
        /// Flag for TianXingBaoGeStartTime, tag 39.
        /// </summary>
        private bool TianXingBaoGeStartTimeHasVal = false;
        public long _TianXingBaoGeStartTime;
        /// <summary>
        /// Tag 39, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(39, IsRequired = true)]
        public long TianXingBaoGeStartTime
        {
            get => _TianXingBaoGeStartTime;
            set {
                _TianXingBaoGeStartTime = value;
                TianXingBaoGeStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool TianXingBaoGeStartTimeSpecified
        {
            get { _ = TianXingBaoGeStartTime; return TianXingBaoGeStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 40.
        /// </summary>
        private bool TianXingBaoGeEndTimeHasVal = false;
        public long _TianXingBaoGeEndTime;
        /// <summary>
        /// Tag 40 with key 0xC0 0x02, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = true)]
        public long TianXingBaoGeEndTime
        {
            get => _TianXingBaoGeEndTime;
            set {
                _TianXingBaoGeEndTime = value;
                TianXingBaoGeEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns TianXingBaoGeEndTimeHasVal alone.
        /// </summary>
        public bool TianXingBaoGeEndTimeSpecified
        {
            get { _ = TianXingBaoGeEndTime; return TianXingBaoGeEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for XianShiQiangGouStartTime, tag 41.
        /// </summary>
        private bool XianShiQiangGouStartTimeHasVal = false;
        public long _XianShiQiangGouStartTime;
        /// <summary>
        /// Tag 41, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(41, IsRequired = true)]
        public long XianShiQiangGouStartTime
        {
            get => _XianShiQiangGouStartTime;
            set {
                _XianShiQiangGouStartTime = value;
                XianShiQiangGouStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 41 on the flag.
        /// </summary>
        public bool XianShiQiangGouStartTimeSpecified
        {
            get { _ = XianShiQiangGouStartTime; return XianShiQiangGouStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 42.
        /// </summary>
        private bool XianShiQiangGouEndTimeHasVal = false;
        public long _XianShiQiangGouEndTime;
        /// <summary>
        /// Tag 42, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(42, IsRequired = true)]
        public long XianShiQiangGouEndTime
        {
            get => _XianShiQiangGouEndTime;
            set {
                _XianShiQiangGouEndTime = value;
                XianShiQiangGouEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// A value stored into _XianShiQiangGouEndTime directly leaves this false.
        /// </summary>
        public bool XianShiQiangGouEndTimeSpecified
        {
            get { _ = XianShiQiangGouEndTime; return XianShiQiangGouEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for FestivalSignInStart, tag 43. Tags 114 and 115 carry a separate pair with a 2
        /// suffix, and each has its own flag.
        /// </summary>
        private bool FestivalSignInStartHasVal = false;
        public long _FestivalSignInStart;
        /// <summary>
        /// Tag 43, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, IsRequired = true)]
        public long FestivalSignInStart
        {
            get => _FestivalSignInStart;
            set {
                _FestivalSignInStart = value;
                FestivalSignInStartHasVal = true;
            }
        }
        /// <summary>
        /// Returns FestivalSignInStartHasVal.
        /// </summary>
        public bool FestivalSignInStartSpecified
        {
            get { _ = FestivalSignInStart; return FestivalSignInStartHasVal; }
        }
        /// <summary>
        /// Flag for tag 44.
        /// </summary>
        private bool FestivalSignInEndHasVal = false;
        public long _FestivalSignInEnd;
        /// <summary>
        /// Tag 44, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(44, IsRequired = true)]
        public long FestivalSignInEnd
        {
            get => _FestivalSignInEnd;
            set {
                _FestivalSignInEnd = value;
                FestivalSignInEndHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 44 is written.
        /// </summary>
        public bool FestivalSignInEndSpecified
        {
            get { _ = FestivalSignInEnd; return FestivalSignInEndHasVal; }
        }
        /// <summary>
        /// Flag for FestivalMonsterStart, tag 45.
        /// </summary>
        private bool FestivalMonsterStartHasVal = false;
        public long _FestivalMonsterStart;
        /// <summary>
        /// Tag 45, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(45, IsRequired = true)]
        public long FestivalMonsterStart
        {
            get => _FestivalMonsterStart;
            set {
                _FestivalMonsterStart = value;
                FestivalMonsterStartHasVal = true;
            }
        }
        /// <summary>
        /// Reads the property and returns the flag.
        /// </summary>
        public bool FestivalMonsterStartSpecified
        {
            get { _ = FestivalMonsterStart; return FestivalMonsterStartHasVal; }
        }
        /// <summary>
        /// Flag for tag 46.
        /// </summary>
        private bool FestivalMonsterEndHasVal = false;
        public long _FestivalMonsterEnd;
        /// <summary>
        /// Tag 46, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(46, IsRequired = true)]
        public long FestivalMonsterEnd
        {
            get => _FestivalMonsterEnd;
            set {
                _FestivalMonsterEnd = value;
                FestivalMonsterEndHasVal = true;
            }
        }
        /// <summary>
        /// True after any assignment through FestivalMonsterEnd.
        /// </summary>
        public bool FestivalMonsterEndSpecified
        {
            get { _ = FestivalMonsterEnd; return FestivalMonsterEndHasVal; }
        }
        /// <summary>
        /// Flag for FestivalDropStart, tag 47; the suffixed members at tags 120 and 149 keep
        /// separate flags.
        /// </summary>
        private bool FestivalDropStartHasVal = false;
        public long _FestivalDropStart;
        /// <summary>
        /// Tag 47, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(47, IsRequired = true)]
        public long FestivalDropStart
        {
            get => _FestivalDropStart;
            set {
                _FestivalDropStart = value;
                FestivalDropStartHasVal = true;
            }
        }
        /// <summary>
        /// Answers from FestivalDropStartHasVal.
        /// </summary>
        public bool FestivalDropStartSpecified
        {
            get { _ = FestivalDropStart; return FestivalDropStartHasVal; }
        }
        /// <summary>
        /// Flag for tag 48.
        /// </summary>
        private bool FestivalDropEndHasVal = false;
        public long _FestivalDropEnd;
        /// <summary>
        /// Tag 48 with key 0x80 0x03, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(48, IsRequired = true)]
        public long FestivalDropEnd
        {
            get => _FestivalDropEnd;
            set {
                _FestivalDropEnd = value;
                FestivalDropEndHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 48.
        /// </summary>
        public bool FestivalDropEndSpecified
        {
            get { _ = FestivalDropEnd; return FestivalDropEndHasVal; }
        }
        /// <summary>
        /// Flag for FestivalShopStart, tag 49; the suffixed copies at tags 117 and 146 are flagged
        /// independently.
        /// </summary>
        private bool FestivalShopStartHasVal = false;
        public long _FestivalShopStart;
        /// <summary>
        /// Tag 49, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(49, IsRequired = true)]
        public long FestivalShopStart
        {
            get => _FestivalShopStart;
            set {
                _FestivalShopStart = value;
                FestivalShopStartHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag whatever the value.
        /// </summary>
        public bool FestivalShopStartSpecified
        {
            get { _ = FestivalShopStart; return FestivalShopStartHasVal; }
        }
        /// <summary>
        /// Flag for tag 50.
        /// </summary>
        private bool FestivalShopEndHasVal = false;
        public long _FestivalShopEnd;
        /// <summary>
        /// Tag 50, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, IsRequired = true)]
        public long FestivalShopEnd
        {
            get => _FestivalShopEnd;
            set {
                _FestivalShopEnd = value;
                FestivalShopEndHasVal = true;
            }
        }
        /// <summary>
        /// protobuf-net omits tag 50 while this is false.
        /// </summary>
        public bool FestivalShopEndSpecified
        {
            get { _ = FestivalShopEnd; return FestivalShopEndHasVal; }
        }
        /// <summary>
        /// Flag for TreasurePlaceStartTime, tag 51.
        /// </summary>
        private bool TreasurePlaceStartTimeHasVal = false;
        public long _TreasurePlaceStartTime;
        /// <summary>
        /// Tag 51, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, IsRequired = true)]
        public long TreasurePlaceStartTime
        {
            get => _TreasurePlaceStartTime;
            set {
                _TreasurePlaceStartTime = value;
                TreasurePlaceStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool TreasurePlaceStartTimeSpecified
        {
            get { _ = TreasurePlaceStartTime; return TreasurePlaceStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 52.
        /// </summary>
        private bool TreasurePlaceEndTimeHasVal = false;
        public long _TreasurePlaceEndTime;
        /// <summary>
        /// Tag 52, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(52, IsRequired = true)]
        public long TreasurePlaceEndTime
        {
            get => _TreasurePlaceEndTime;
            set {
                _TreasurePlaceEndTime = value;
                TreasurePlaceEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns TreasurePlaceEndTimeHasVal.
        /// </summary>
        public bool TreasurePlaceEndTimeSpecified
        {
            get { _ = TreasurePlaceEndTime; return TreasurePlaceEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for TreasurePlaceNumOfIndex, an int among the TreasurePlace longs.
        /// </summary>
        private bool TreasurePlaceNumOfIndexHasVal = false;
        public int _TreasurePlaceNumOfIndex;
        /// <summary>
        /// Tag 53, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(53, IsRequired = true)]
        public int TreasurePlaceNumOfIndex
        {
            get => _TreasurePlaceNumOfIndex;
            set {
                _TreasurePlaceNumOfIndex = value;
                TreasurePlaceNumOfIndexHasVal = true;
            }
        }
        /// <summary>
        /// Reads and discards the value; the flag is returned.
        /// </summary>
        public bool TreasurePlaceNumOfIndexSpecified
        {
            get { _ = TreasurePlaceNumOfIndex; return TreasurePlaceNumOfIndexHasVal; }
        }
        /// <summary>
        /// Flag for TreasurePlaceWorldLvl, tag 54.
        /// </summary>
        private bool TreasurePlaceWorldLvlHasVal = false;
        public int _TreasurePlaceWorldLvl;
        /// <summary>
        /// Tag 54, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(54, IsRequired = true)]
        public int TreasurePlaceWorldLvl
        {
            get => _TreasurePlaceWorldLvl;
            set {
                _TreasurePlaceWorldLvl = value;
                TreasurePlaceWorldLvlHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 54 on the flag.
        /// </summary>
        public bool TreasurePlaceWorldLvlSpecified
        {
            get { _ = TreasurePlaceWorldLvl; return TreasurePlaceWorldLvlHasVal; }
        }
        /// <summary>
        /// Flag for ActivityIdSignIn, tag 55.
        /// </summary>
        private bool ActivityIdSignInHasVal = false;
        public int _ActivityIdSignIn;
        /// <summary>
        /// Tag 55, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(55, IsRequired = true)]
        public int ActivityIdSignIn
        {
            get => _ActivityIdSignIn;
            set {
                _ActivityIdSignIn = value;
                ActivityIdSignInHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool ActivityIdSignInSpecified
        {
            get { _ = ActivityIdSignIn; return ActivityIdSignInHasVal; }
        }
        /// <summary>
        /// Flag for ActivityIdBoss, tag 56.
        /// </summary>
        private bool ActivityIdBossHasVal = false;
        public int _ActivityIdBoss;
        /// <summary>
        /// Tag 56 with key 0xC0 0x03, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(56, IsRequired = true)]
        public int ActivityIdBoss
        {
            get => _ActivityIdBoss;
            set {
                _ActivityIdBoss = value;
                ActivityIdBossHasVal = true;
            }
        }
        /// <summary>
        /// Returns ActivityIdBossHasVal.
        /// </summary>
        public bool ActivityIdBossSpecified
        {
            get { _ = ActivityIdBoss; return ActivityIdBossHasVal; }
        }
        /// <summary>
        /// Flag for ActivityIdDrop, tag 57; ActivityIdDrop2 at tag 122 and ActivityIdDrop3 at tag
        /// 151 keep separate flags.
        /// </summary>
        private bool ActivityIdDropHasVal = false;
        public int _ActivityIdDrop;
        /// <summary>
        /// Tag 57, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(57, IsRequired = true)]
        public int ActivityIdDrop
        {
            get => _ActivityIdDrop;
            set {
                _ActivityIdDrop = value;
                ActivityIdDropHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 57 is written.
        /// </summary>
        public bool ActivityIdDropSpecified
        {
            get { _ = ActivityIdDrop; return ActivityIdDropHasVal; }
        }
        /// <summary>
        /// Flag for ActivityIdExchange, tag 58.
        /// </summary>
        private bool ActivityIdExchangeHasVal = false;
        public int _ActivityIdExchange;
        /// <summary>
        /// Tag 58, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(58, IsRequired = true)]
        public int ActivityIdExchange
        {
            get => _ActivityIdExchange;
            set {
                _ActivityIdExchange = value;
                ActivityIdExchangeHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool ActivityIdExchangeSpecified
        {
            get { _ = ActivityIdExchange; return ActivityIdExchangeHasVal; }
        }
        /// <summary>
        /// Flag for ActivityId1, tag 59.
        /// </summary>
        private bool ActivityId1HasVal = false;
        public int _ActivityId1;
        /// <summary>
        /// Tag 59, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(59, IsRequired = true)]
        public int ActivityId1
        {
            get => _ActivityId1;
            set {
                _ActivityId1 = value;
                ActivityId1HasVal = true;
            }
        }
        /// <summary>
        /// True after the ActivityId1 setter has run.
        /// </summary>
        public bool ActivityId1Specified
        {
            get { _ = ActivityId1; return ActivityId1HasVal; }
        }
        /// <summary>
        /// Flag for WorldCupBeginTime, tag 60.
        /// </summary>
        private bool WorldCupBeginTimeHasVal = false;
        public long _WorldCupBeginTime;
        /// <summary>
        /// Tag 60, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = true)]
        public long WorldCupBeginTime
        {
            get => _WorldCupBeginTime;
            set {
                _WorldCupBeginTime = value;
                WorldCupBeginTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool WorldCupBeginTimeSpecified
        {
            get { _ = WorldCupBeginTime; return WorldCupBeginTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 61.
        /// </summary>
        private bool WorldCupEndTimeHasVal = false;
        public long _WorldCupEndTime;
        /// <summary>
        /// Tag 61, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(61, IsRequired = true)]
        public long WorldCupEndTime
        {
            get => _WorldCupEndTime;
            set {
                _WorldCupEndTime = value;
                WorldCupEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 61.
        /// </summary>
        public bool WorldCupEndTimeSpecified
        {
            get { _ = WorldCupEndTime; return WorldCupEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for WorldCupPointShopEndTime, tag 62.
        /// </summary>
        private bool WorldCupPointShopEndTimeHasVal = false;
        public long _WorldCupPointShopEndTime;
        /// <summary>
        /// Tag 62, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(62, IsRequired = true)]
        public long WorldCupPointShopEndTime
        {
            get => _WorldCupPointShopEndTime;
            set {
                _WorldCupPointShopEndTime = value;
                WorldCupPointShopEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Answers from the flag alone.
        /// </summary>
        public bool WorldCupPointShopEndTimeSpecified
        {
            get { _ = WorldCupPointShopEndTime; return WorldCupPointShopEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for WorldCupNotActiveTime, tag 63.
        /// </summary>
        private bool WorldCupNotActiveTimeHasVal = false;
        public long _WorldCupNotActiveTime;
        /// <summary>
        /// Tag 63 with key 0xF8 0x03, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(63, IsRequired = true)]
        public long WorldCupNotActiveTime
        {
            get => _WorldCupNotActiveTime;
            set {
                _WorldCupNotActiveTime = value;
                WorldCupNotActiveTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 63 is written.
        /// </summary>
        public bool WorldCupNotActiveTimeSpecified
        {
            get { _ = WorldCupNotActiveTime; return WorldCupNotActiveTimeHasVal; }
        }
        /// <summary>
        /// Flag for WorldCupRankRewardTime, tag 64.
        /// </summary>
        private bool WorldCupRankRewardTimeHasVal = false;
        public long _WorldCupRankRewardTime;
        /// <summary>
        /// Tag 64 with key 0x80 0x04, required long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(64, IsRequired = true)]
        public long WorldCupRankRewardTime
        {
            get => _WorldCupRankRewardTime;
            set {
                _WorldCupRankRewardTime = value;
                WorldCupRankRewardTimeHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool WorldCupRankRewardTimeSpecified
        {
            get { _ = WorldCupRankRewardTime; return WorldCupRankRewardTimeHasVal; }
        }
        /// <summary>
        /// Flag for PlayMethodBroadcastLimit, tag 65.
        /// </summary>
        private bool PlayMethodBroadcastLimitHasVal = false;
        public int _PlayMethodBroadcastLimit;
        /// <summary>
        /// Tag 65, required int. No bound is enforced, so any int, including a negative one, is
        /// stored and flagged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(65, IsRequired = true)]
        public int PlayMethodBroadcastLimit
        {
            get => _PlayMethodBroadcastLimit;
            set {
                _PlayMethodBroadcastLimit = value;
                PlayMethodBroadcastLimitHasVal = true;
            }
        }
        /// <summary>
        /// Returns PlayMethodBroadcastLimitHasVal.
        /// </summary>
        public bool PlayMethodBroadcastLimitSpecified
        {
            get { _ = PlayMethodBroadcastLimit; return PlayMethodBroadcastLimitHasVal; }
        }
        /// <summary>
        /// Flag for RechargeActivityBaseId, the first of the ActivityBaseId ints running from tag
        /// 66 to tag 80.
        /// </summary>
        private bool RechargeActivityBaseIdHasVal = false;
        public int _RechargeActivityBaseId;
        /// <summary>
        /// Tag 66, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(66, IsRequired = true)]
        public int RechargeActivityBaseId
        {
            get => _RechargeActivityBaseId;
            set {
                _RechargeActivityBaseId = value;
                RechargeActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 66.
        /// </summary>
        public bool RechargeActivityBaseIdSpecified
        {
            get { _ = RechargeActivityBaseId; return RechargeActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for FireWorkActivityBaseId, tag 67.
        /// </summary>
        private bool FireWorkActivityBaseIdHasVal = false;
        public int _FireWorkActivityBaseId;
        /// <summary>
        /// Tag 67, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(67, IsRequired = true)]
        public int FireWorkActivityBaseId
        {
            get => _FireWorkActivityBaseId;
            set {
                _FireWorkActivityBaseId = value;
                FireWorkActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool FireWorkActivityBaseIdSpecified
        {
            get { _ = FireWorkActivityBaseId; return FireWorkActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for AllPeopleActivityBaseId, tag 68.
        /// </summary>
        private bool AllPeopleActivityBaseIdHasVal = false;
        public int _AllPeopleActivityBaseId;
        /// <summary>
        /// Tag 68, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(68, IsRequired = true)]
        public int AllPeopleActivityBaseId
        {
            get => _AllPeopleActivityBaseId;
            set {
                _AllPeopleActivityBaseId = value;
                AllPeopleActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool AllPeopleActivityBaseIdSpecified
        {
            get { _ = AllPeopleActivityBaseId; return AllPeopleActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for RankActivityBaseId, tag 69.
        /// </summary>
        private bool RankActivityBaseIdHasVal = false;
        public int _RankActivityBaseId;
        /// <summary>
        /// Tag 69, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(69, IsRequired = true)]
        public int RankActivityBaseId
        {
            get => _RankActivityBaseId;
            set {
                _RankActivityBaseId = value;
                RankActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Answers from RankActivityBaseIdHasVal.
        /// </summary>
        public bool RankActivityBaseIdSpecified
        {
            get { _ = RankActivityBaseId; return RankActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for JiuTianActivityBaseId, tag 70.
        /// </summary>
        private bool JiuTianActivityBaseIdHasVal = false;
        public int _JiuTianActivityBaseId;
        /// <summary>
        /// Tag 70, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(70, IsRequired = true)]
        public int JiuTianActivityBaseId
        {
            get => _JiuTianActivityBaseId;
            set {
                _JiuTianActivityBaseId = value;
                JiuTianActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 70 is written.
        /// </summary>
        public bool JiuTianActivityBaseIdSpecified
        {
            get { _ = JiuTianActivityBaseId; return JiuTianActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for OneRechargeActivityBaseId, tag 71, which sits apart from OneRechargeActivityId
        /// at tag 29; each has its own flag.
        /// </summary>
        private bool OneRechargeActivityBaseIdHasVal = false;
        public int _OneRechargeActivityBaseId;
        /// <summary>
        /// Tag 71, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(71, IsRequired = true)]
        public int OneRechargeActivityBaseId
        {
            get => _OneRechargeActivityBaseId;
            set {
                _OneRechargeActivityBaseId = value;
                OneRechargeActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool OneRechargeActivityBaseIdSpecified
        {
            get { _ = OneRechargeActivityBaseId; return OneRechargeActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for OneConsumeActivityBaseId, tag 72.
        /// </summary>
        private bool OneConsumeActivityBaseIdHasVal = false;
        public int _OneConsumeActivityBaseId;
        /// <summary>
        /// Tag 72 with key 0xC0 0x04, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(72, IsRequired = true)]
        public int OneConsumeActivityBaseId
        {
            get => _OneConsumeActivityBaseId;
            set {
                _OneConsumeActivityBaseId = value;
                OneConsumeActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 72.
        /// </summary>
        public bool OneConsumeActivityBaseIdSpecified
        {
            get { _ = OneConsumeActivityBaseId; return OneConsumeActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for TotalRechargeActivityBaseId, tag 73.
        /// </summary>
        private bool TotalRechargeActivityBaseIdHasVal = false;
        public int _TotalRechargeActivityBaseId;
        /// <summary>
        /// Tag 73, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(73, IsRequired = true)]
        public int TotalRechargeActivityBaseId
        {
            get => _TotalRechargeActivityBaseId;
            set {
                _TotalRechargeActivityBaseId = value;
                TotalRechargeActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool TotalRechargeActivityBaseIdSpecified
        {
            get { _ = TotalRechargeActivityBaseId; return TotalRechargeActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for TotalConsumeActivityBaseId, tag 74.
        /// </summary>
        private bool TotalConsumeActivityBaseIdHasVal = false;
        public int _TotalConsumeActivityBaseId;
        /// <summary>
        /// Tag 74, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(74, IsRequired = true)]
        public int TotalConsumeActivityBaseId
        {
            get => _TotalConsumeActivityBaseId;
            set {
                _TotalConsumeActivityBaseId = value;
                TotalConsumeActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns TotalConsumeActivityBaseIdHasVal.
        /// </summary>
        public bool TotalConsumeActivityBaseIdSpecified
        {
            get { _ = TotalConsumeActivityBaseId; return TotalConsumeActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for TianXingActivityBaseId, tag 75.
        /// </summary>
        private bool TianXingActivityBaseIdHasVal = false;
        public int _TianXingActivityBaseId;
        /// <summary>
        /// Tag 75, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(75, IsRequired = true)]
        public int TianXingActivityBaseId
        {
            get => _TianXingActivityBaseId;
            set {
                _TianXingActivityBaseId = value;
                TianXingActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool TianXingActivityBaseIdSpecified
        {
            get { _ = TianXingActivityBaseId; return TianXingActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for XianShiActivityBaseId, tag 76.
        /// </summary>
        private bool XianShiActivityBaseIdHasVal = false;
        public int _XianShiActivityBaseId;
        /// <summary>
        /// Tag 76, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(76, IsRequired = true)]
        public int XianShiActivityBaseId
        {
            get => _XianShiActivityBaseId;
            set {
                _XianShiActivityBaseId = value;
                XianShiActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 76 is written.
        /// </summary>
        public bool XianShiActivityBaseIdSpecified
        {
            get { _ = XianShiActivityBaseId; return XianShiActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for SignInActivityBaseId, tag 77. SignInActivityBaseId2 at tag 116 is a long and
        /// has its own flag.
        /// </summary>
        private bool SignInActivityBaseIdHasVal = false;
        public int _SignInActivityBaseId;
        /// <summary>
        /// Tag 77, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(77, IsRequired = true)]
        public int SignInActivityBaseId
        {
            get => _SignInActivityBaseId;
            set {
                _SignInActivityBaseId = value;
                SignInActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool SignInActivityBaseIdSpecified
        {
            get { _ = SignInActivityBaseId; return SignInActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for FesMonsterActivityBaseId, tag 78.
        /// </summary>
        private bool FesMonsterActivityBaseIdHasVal = false;
        public int _FesMonsterActivityBaseId;
        /// <summary>
        /// Tag 78, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(78, IsRequired = true)]
        public int FesMonsterActivityBaseId
        {
            get => _FesMonsterActivityBaseId;
            set {
                _FesMonsterActivityBaseId = value;
                FesMonsterActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 78.
        /// </summary>
        public bool FesMonsterActivityBaseIdSpecified
        {
            get { _ = FesMonsterActivityBaseId; return FesMonsterActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for FesDropActivityBaseId, tag 79.
        /// </summary>
        private bool FesDropActivityBaseIdHasVal = false;
        public int _FesDropActivityBaseId;
        /// <summary>
        /// Tag 79, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(79, IsRequired = true)]
        public int FesDropActivityBaseId
        {
            get => _FesDropActivityBaseId;
            set {
                _FesDropActivityBaseId = value;
                FesDropActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool FesDropActivityBaseIdSpecified
        {
            get { _ = FesDropActivityBaseId; return FesDropActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for FesShopActivityBaseId, tag 80, the last of the required run starting at tag 19.
        /// </summary>
        private bool FesShopActivityBaseIdHasVal = false;
        public int _FesShopActivityBaseId;
        /// <summary>
        /// Tag 80 with key 0x80 0x05, required int. FesShopActivityBaseId2 and
        /// FesShopActivityBaseId3 at tags 119 and 148 are longs.
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, IsRequired = true)]
        public int FesShopActivityBaseId
        {
            get => _FesShopActivityBaseId;
            set {
                _FesShopActivityBaseId = value;
                FesShopActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns FesShopActivityBaseIdHasVal.
        /// </summary>
        public bool FesShopActivityBaseIdSpecified
        {
            get { _ = FesShopActivityBaseId; return FesShopActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for WorldServerHost, the first reference-typed member. It is raised even when null
        /// is assigned.
        /// </summary>
        private bool WorldServerHostHasVal = false;
        /// <summary>
        /// Starts null. Assigning here directly leaves the flag false, so the string is not offered
        /// for writing.
        /// </summary>
        public string _WorldServerHost;
        /// <summary>
        /// Tag 81, a length-delimited string with key 0x8A 0x05 and IsRequired = false.
        /// protobuf-net writes the UTF-8 bytes after a varint length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(81, IsRequired = false)]
        public string WorldServerHost
        {
            // Returns the stored reference as is; no copy or trim is made.
            get => _WorldServerHost;
            set {
                _WorldServerHost = value;
                WorldServerHostHasVal = true;
            }
        }
        public bool WorldServerHostSpecified
        {
            // Unlike the numeric members, requires both a non-null value and the flag.
            // WorldServerHost = null sets the flag yet returns false, so nothing is written; a
            // non-null empty string passes the check.
            get { return (WorldServerHost != null) && WorldServerHostHasVal; }
        }
        /// <summary>
        /// Flag for InternalServerIp, tag 82, the only string marked required.
        /// </summary>
        private bool InternalServerIpHasVal = false;
        public string _InternalServerIp;
        /// <summary>
        /// Tag 82 with key 0x92 0x05 and IsRequired = true. Even so, the Specified check below
        /// keeps a null value off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(82, IsRequired = true)]
        public string InternalServerIp
        {
            // Returns the stored reference; no format check is made on the text.
            get => _InternalServerIp;
            set {
                _InternalServerIp = value;
                InternalServerIpHasVal = true;
            }
        }
        public bool InternalServerIpSpecified
        {
            // Returns false for null whatever the flag says, so InternalServerIp = null after a
            // real value stops it from being written while the flag stays true.
            get { return (InternalServerIp != null) && InternalServerIpHasVal; }
        }
        /// <summary>
        /// Flag for DailyRechargeStart, tag 83, the start of a long optional run that lasts to tag
        /// 127.
        /// </summary>
        private bool DailyRechargeStartHasVal = false;
        public long _DailyRechargeStart;
        /// <summary>
        /// Tag 83, long, IsRequired = false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(83, IsRequired = false)]
        public long DailyRechargeStart
        {
            get => _DailyRechargeStart;
            set {
                _DailyRechargeStart = value;
                DailyRechargeStartHasVal = true;
            }
        }
        /// <summary>
        /// Returns DailyRechargeStartHasVal.
        /// </summary>
        public bool DailyRechargeStartSpecified
        {
            get { _ = DailyRechargeStart; return DailyRechargeStartHasVal; }
        }
        /// <summary>
        /// Flag for tag 84.
        /// </summary>
        private bool DailyRechargeEndHasVal = false;
        public long _DailyRechargeEnd;
        /// <summary>
        /// Tag 84, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(84, IsRequired = false)]
        public long DailyRechargeEnd
        {
            get => _DailyRechargeEnd;
            set {
                _DailyRechargeEnd = value;
                DailyRechargeEndHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 84 on the flag.
        /// </summary>
        public bool DailyRechargeEndSpecified
        {
            get { _ = DailyRechargeEnd; return DailyRechargeEndHasVal; }
        }
        /// <summary>
        /// Flag for DailyRechargeWorldLvl, tag 85.
        /// </summary>
        private bool DailyRechargeWorldLvlHasVal = false;
        public int _DailyRechargeWorldLvl;
        /// <summary>
        /// Tag 85, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(85, IsRequired = false)]
        public int DailyRechargeWorldLvl
        {
            get => _DailyRechargeWorldLvl;
            set {
                _DailyRechargeWorldLvl = value;
                DailyRechargeWorldLvlHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool DailyRechargeWorldLvlSpecified
        {
            get { _ = DailyRechargeWorldLvl; return DailyRechargeWorldLvlHasVal; }
        }
        /// <summary>
        /// Flag for MergeReChargeStartTime, tag 86, spelled with a capital C that its flag and
        /// Specified property copy.
        /// </summary>
        private bool MergeReChargeStartTimeHasVal = false;
        public long _MergeReChargeStartTime;
        /// <summary>
        /// Tag 86, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(86, IsRequired = false)]
        public long MergeReChargeStartTime
        {
            get => _MergeReChargeStartTime;
            set {
                _MergeReChargeStartTime = value;
                MergeReChargeStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool MergeReChargeStartTimeSpecified
        {
            get { _ = MergeReChargeStartTime; return MergeReChargeStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 87.
        /// </summary>
        private bool MergeReChargeEndTimeHasVal = false;
        public long _MergeReChargeEndTime;
        /// <summary>
        /// Tag 87, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(87, IsRequired = false)]
        public long MergeReChargeEndTime
        {
            get => _MergeReChargeEndTime;
            set {
                _MergeReChargeEndTime = value;
                MergeReChargeEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 87 is written.
        /// </summary>
        public bool MergeReChargeEndTimeSpecified
        {
            get { _ = MergeReChargeEndTime; return MergeReChargeEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for MergeSignInStartTime, tag 88.
        /// </summary>
        private bool MergeSignInStartTimeHasVal = false;
        public long _MergeSignInStartTime;
        /// <summary>
        /// Tag 88 with key 0xC0 0x05, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(88, IsRequired = false)]
        public long MergeSignInStartTime
        {
            get => _MergeSignInStartTime;
            set {
                _MergeSignInStartTime = value;
                MergeSignInStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool MergeSignInStartTimeSpecified
        {
            get { _ = MergeSignInStartTime; return MergeSignInStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 89.
        /// </summary>
        private bool MergeSignInEndTimeHasVal = false;
        public long _MergeSignInEndTime;
        /// <summary>
        /// Tag 89, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(89, IsRequired = false)]
        public long MergeSignInEndTime
        {
            get => _MergeSignInEndTime;
            set {
                _MergeSignInEndTime = value;
                MergeSignInEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool MergeSignInEndTimeSpecified
        {
            get { _ = MergeSignInEndTime; return MergeSignInEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for MergeRechageIndex, tag 90. The spelling is used identically in the flag, the
        /// field and the Specified property, which protobuf-net needs in order to pair them.
        /// </summary>
        private bool MergeRechageIndexHasVal = false;
        public int _MergeRechageIndex;
        /// <summary>
        /// Tag 90, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(90, IsRequired = false)]
        public int MergeRechageIndex
        {
            get => _MergeRechageIndex;
            set {
                _MergeRechageIndex = value;
                MergeRechageIndexHasVal = true;
            }
        }
        /// <summary>
        /// Returns MergeRechageIndexHasVal.
        /// </summary>
        public bool MergeRechageIndexSpecified
        {
            get { _ = MergeRechageIndex; return MergeRechageIndexHasVal; }
        }
        /// <summary>
        /// Flag for MergeReChargeWorldLvl, tag 91.
        /// </summary>
        private bool MergeReChargeWorldLvlHasVal = false;
        public int _MergeReChargeWorldLvl;
        /// <summary>
        /// Tag 91, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(91, IsRequired = false)]
        public int MergeReChargeWorldLvl
        {
            get => _MergeReChargeWorldLvl;
            set {
                _MergeReChargeWorldLvl = value;
                MergeReChargeWorldLvlHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 91.
        /// </summary>
        public bool MergeReChargeWorldLvlSpecified
        {
            get { _ = MergeReChargeWorldLvl; return MergeReChargeWorldLvlHasVal; }
        }
        /// <summary>
        /// Flag for MergeRechargeActivityId, tag 92, spelled with a lower-case c, unlike the member
        /// at tag 86.
        /// </summary>
        private bool MergeRechargeActivityIdHasVal = false;
        public int _MergeRechargeActivityId;
        /// <summary>
        /// Tag 92, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(92, IsRequired = false)]
        public int MergeRechargeActivityId
        {
            get => _MergeRechargeActivityId;
            set {
                _MergeRechargeActivityId = value;
                MergeRechargeActivityIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool MergeRechargeActivityIdSpecified
        {
            get { _ = MergeRechargeActivityId; return MergeRechargeActivityIdHasVal; }
        }
        /// <summary>
        /// Flag for MergeActivityIdSignIn, tag 93.
        /// </summary>
        private bool MergeActivityIdSignInHasVal = false;
        public int _MergeActivityIdSignIn;
        /// <summary>
        /// Tag 93, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(93, IsRequired = false)]
        public int MergeActivityIdSignIn
        {
            get => _MergeActivityIdSignIn;
            set {
                _MergeActivityIdSignIn = value;
                MergeActivityIdSignInHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool MergeActivityIdSignInSpecified
        {
            get { _ = MergeActivityIdSignIn; return MergeActivityIdSignInHasVal; }
        }
        /// <summary>
        /// Flag for MergeWorldLvlSignIn, tag 94.
        /// </summary>
        private bool MergeWorldLvlSignInHasVal = false;
        public int _MergeWorldLvlSignIn;
        /// <summary>
        /// Tag 94, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(94, IsRequired = false)]
        public int MergeWorldLvlSignIn
        {
            get => _MergeWorldLvlSignIn;
            set {
                _MergeWorldLvlSignIn = value;
                MergeWorldLvlSignInHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 94 is written.
        /// </summary>
        public bool MergeWorldLvlSignInSpecified
        {
            get { _ = MergeWorldLvlSignIn; return MergeWorldLvlSignInHasVal; }
        }
        /// <summary>
        /// Flag for MergeExpAddStartTime, tag 95.
        /// </summary>
        private bool MergeExpAddStartTimeHasVal = false;
        public long _MergeExpAddStartTime;
        /// <summary>
        /// Tag 95, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(95, IsRequired = false)]
        public long MergeExpAddStartTime
        {
            get => _MergeExpAddStartTime;
            set {
                _MergeExpAddStartTime = value;
                MergeExpAddStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns MergeExpAddStartTimeHasVal.
        /// </summary>
        public bool MergeExpAddStartTimeSpecified
        {
            get { _ = MergeExpAddStartTime; return MergeExpAddStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 96.
        /// </summary>
        private bool MergeExpAddEndTimeHasVal = false;
        public long _MergeExpAddEndTime;
        /// <summary>
        /// Tag 96 with key 0x80 0x06, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(96, IsRequired = false)]
        public long MergeExpAddEndTime
        {
            get => _MergeExpAddEndTime;
            set {
                _MergeExpAddEndTime = value;
                MergeExpAddEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool MergeExpAddEndTimeSpecified
        {
            get { _ = MergeExpAddEndTime; return MergeExpAddEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for FesRandomShopStartTime, tag 97.
        /// </summary>
        private bool FesRandomShopStartTimeHasVal = false;
        public long _FesRandomShopStartTime;
        /// <summary>
        /// Tag 97, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(97, IsRequired = false)]
        public long FesRandomShopStartTime
        {
            get => _FesRandomShopStartTime;
            set {
                _FesRandomShopStartTime = value;
                FesRandomShopStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 97.
        /// </summary>
        public bool FesRandomShopStartTimeSpecified
        {
            get { _ = FesRandomShopStartTime; return FesRandomShopStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 98.
        /// </summary>
        private bool FesRandomShopEndTimeHasVal = false;
        public long _FesRandomShopEndTime;
        /// <summary>
        /// Tag 98, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(98, IsRequired = false)]
        public long FesRandomShopEndTime
        {
            get => _FesRandomShopEndTime;
            set {
                _FesRandomShopEndTime = value;
                FesRandomShopEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool FesRandomShopEndTimeSpecified
        {
            get { _ = FesRandomShopEndTime; return FesRandomShopEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for FesCarnivalStartTime, tag 99.
        /// </summary>
        private bool FesCarnivalStartTimeHasVal = false;
        public long _FesCarnivalStartTime;
        /// <summary>
        /// Tag 99, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(99, IsRequired = false)]
        public long FesCarnivalStartTime
        {
            get => _FesCarnivalStartTime;
            set {
                _FesCarnivalStartTime = value;
                FesCarnivalStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool FesCarnivalStartTimeSpecified
        {
            get { _ = FesCarnivalStartTime; return FesCarnivalStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 100.
        /// </summary>
        private bool FesCarnivalEndTimeHasVal = false;
        public long _FesCarnivalEndTime;
        /// <summary>
        /// Tag 100 with key 0xA0 0x06, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false)]
        public long FesCarnivalEndTime
        {
            get => _FesCarnivalEndTime;
            set {
                _FesCarnivalEndTime = value;
                FesCarnivalEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 100 is written.
        /// </summary>
        public bool FesCarnivalEndTimeSpecified
        {
            get { _ = FesCarnivalEndTime; return FesCarnivalEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for FesCarnivalActivityId, tag 101, an int; FesCarnivalActivityBaseId at tag 109 is
        /// a long.
        /// </summary>
        private bool FesCarnivalActivityIdHasVal = false;
        public int _FesCarnivalActivityId;
        /// <summary>
        /// Tag 101, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(101, IsRequired = false)]
        public int FesCarnivalActivityId
        {
            get => _FesCarnivalActivityId;
            set {
                _FesCarnivalActivityId = value;
                FesCarnivalActivityIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns FesCarnivalActivityIdHasVal.
        /// </summary>
        public bool FesCarnivalActivityIdSpecified
        {
            get { _ = FesCarnivalActivityId; return FesCarnivalActivityIdHasVal; }
        }
        /// <summary>
        /// Flag for FesRandomShopActivityId, tag 102.
        /// </summary>
        private bool FesRandomShopActivityIdHasVal = false;
        public int _FesRandomShopActivityId;
        /// <summary>
        /// Tag 102, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(102, IsRequired = false)]
        public int FesRandomShopActivityId
        {
            get => _FesRandomShopActivityId;
            set {
                _FesRandomShopActivityId = value;
                FesRandomShopActivityIdHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool FesRandomShopActivityIdSpecified
        {
            get { _ = FesRandomShopActivityId; return FesRandomShopActivityIdHasVal; }
        }
        /// <summary>
        /// Flag for FesRandomShopWorldLvl, tag 103.
        /// </summary>
        private bool FesRandomShopWorldLvlHasVal = false;
        public int _FesRandomShopWorldLvl;
        /// <summary>
        /// Tag 103, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(103, IsRequired = false)]
        public int FesRandomShopWorldLvl
        {
            get => _FesRandomShopWorldLvl;
            set {
                _FesRandomShopWorldLvl = value;
                FesRandomShopWorldLvlHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 103.
        /// </summary>
        public bool FesRandomShopWorldLvlSpecified
        {
            get { _ = FesRandomShopWorldLvl; return FesRandomShopWorldLvlHasVal; }
        }
        /// <summary>
        /// Flag for FesCarnivalWorldLvl, tag 104.
        /// </summary>
        private bool FesCarnivalWorldLvlHasVal = false;
        public int _FesCarnivalWorldLvl;
        /// <summary>
        /// Tag 104, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(104, IsRequired = false)]
        public int FesCarnivalWorldLvl
        {
            get => _FesCarnivalWorldLvl;
            set {
                _FesCarnivalWorldLvl = value;
                FesCarnivalWorldLvlHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool FesCarnivalWorldLvlSpecified
        {
            get { _ = FesCarnivalWorldLvl; return FesCarnivalWorldLvlHasVal; }
        }
        /// <summary>
        /// Flag for ExpAddStartTime, tag 105; ExpAddStartTime2 at tag 124 is flagged separately.
        /// </summary>
        private bool ExpAddStartTimeHasVal = false;
        public long _ExpAddStartTime;
        /// <summary>
        /// Tag 105, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(105, IsRequired = false)]
        public long ExpAddStartTime
        {
            get => _ExpAddStartTime;
            set {
                _ExpAddStartTime = value;
                ExpAddStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool ExpAddStartTimeSpecified
        {
            get { _ = ExpAddStartTime; return ExpAddStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 106.
        /// </summary>
        private bool ExpAddEndTimeHasVal = false;
        public long _ExpAddEndTime;
        /// <summary>
        /// Tag 106, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(106, IsRequired = false)]
        public long ExpAddEndTime
        {
            get => _ExpAddEndTime;
            set {
                _ExpAddEndTime = value;
                ExpAddEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 106 is written.
        /// </summary>
        public bool ExpAddEndTimeSpecified
        {
            get { _ = ExpAddEndTime; return ExpAddEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for LevelSealDoubleRate, typed long and tag 107.
        /// </summary>
        private bool LevelSealDoubleRateHasVal = false;
        public long _LevelSealDoubleRate;
        /// <summary>
        /// Tag 107, optional long; the value is stored as given, with no scaling in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(107, IsRequired = false)]
        public long LevelSealDoubleRate
        {
            get => _LevelSealDoubleRate;
            set {
                _LevelSealDoubleRate = value;
                LevelSealDoubleRateHasVal = true;
            }
        }
        /// <summary>
        /// Returns LevelSealDoubleRateHasVal.
        /// </summary>
        public bool LevelSealDoubleRateSpecified
        {
            get { _ = LevelSealDoubleRate; return LevelSealDoubleRateHasVal; }
        }
        /// <summary>
        /// Flag for LevelSealOneHalfRate, tag 108.
        /// </summary>
        private bool LevelSealOneHalfRateHasVal = false;
        public long _LevelSealOneHalfRate;
        /// <summary>
        /// Tag 108, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(108, IsRequired = false)]
        public long LevelSealOneHalfRate
        {
            get => _LevelSealOneHalfRate;
            set {
                _LevelSealOneHalfRate = value;
                LevelSealOneHalfRateHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool LevelSealOneHalfRateSpecified
        {
            get { _ = LevelSealOneHalfRate; return LevelSealOneHalfRateHasVal; }
        }
        /// <summary>
        /// Flag for FesCarnivalActivityBaseId, typed long at tag 109, while most ActivityBaseId
        /// members are int.
        /// </summary>
        private bool FesCarnivalActivityBaseIdHasVal = false;
        public long _FesCarnivalActivityBaseId;
        /// <summary>
        /// Tag 109, optional long. long and int share the varint wire type, so a peer reading tag
        /// 109 as int agrees for values up to 2147483647.
        /// </summary>
        [global::ProtoBuf.ProtoMember(109, IsRequired = false)]
        public long FesCarnivalActivityBaseId
        {
            get => _FesCarnivalActivityBaseId;
            set {
                _FesCarnivalActivityBaseId = value;
                FesCarnivalActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 109.
        /// </summary>
        public bool FesCarnivalActivityBaseIdSpecified
        {
            get { _ = FesCarnivalActivityBaseId; return FesCarnivalActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for FesRandomShopActivityBaseId, a long at tag 110.
        /// </summary>
        private bool FesRandomShopActivityBaseIdHasVal = false;
        public long _FesRandomShopActivityBaseId;
        /// <summary>
        /// Tag 110, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(110, IsRequired = false)]
        public long FesRandomShopActivityBaseId
        {
            get => _FesRandomShopActivityBaseId;
            set {
                _FesRandomShopActivityBaseId = value;
                FesRandomShopActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool FesRandomShopActivityBaseIdSpecified
        {
            get { _ = FesRandomShopActivityBaseId; return FesRandomShopActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for MergeExpAddActivityId, a long at tag 111.
        /// </summary>
        private bool MergeExpAddActivityIdHasVal = false;
        public long _MergeExpAddActivityId;
        /// <summary>
        /// Tag 111, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(111, IsRequired = false)]
        public long MergeExpAddActivityId
        {
            get => _MergeExpAddActivityId;
            set {
                _MergeExpAddActivityId = value;
                MergeExpAddActivityIdHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool MergeExpAddActivityIdSpecified
        {
            get { _ = MergeExpAddActivityId; return MergeExpAddActivityIdHasVal; }
        }
        /// <summary>
        /// Flag for ExpAddActivityId, a long at tag 112; ExpAddActivityId2 at tag 126 is an int.
        /// </summary>
        private bool ExpAddActivityIdHasVal = false;
        public long _ExpAddActivityId;
        /// <summary>
        /// Tag 112 with key 0x80 0x07, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(112, IsRequired = false)]
        public long ExpAddActivityId
        {
            get => _ExpAddActivityId;
            set {
                _ExpAddActivityId = value;
                ExpAddActivityIdHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 112 is written.
        /// </summary>
        public bool ExpAddActivityIdSpecified
        {
            get { _ = ExpAddActivityId; return ExpAddActivityIdHasVal; }
        }
        /// <summary>
        /// Flag for DailyRechargeActId, tag 113.
        /// </summary>
        private bool DailyRechargeActIdHasVal = false;
        public int _DailyRechargeActId;
        /// <summary>
        /// Tag 113, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(113, IsRequired = false)]
        public int DailyRechargeActId
        {
            get => _DailyRechargeActId;
            set {
                _DailyRechargeActId = value;
                DailyRechargeActIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns DailyRechargeActIdHasVal.
        /// </summary>
        public bool DailyRechargeActIdSpecified
        {
            get { _ = DailyRechargeActId; return DailyRechargeActIdHasVal; }
        }
        /// <summary>
        /// Flag for FestivalSignInStart2, tag 114, independent of FestivalSignInStart at tag 43.
        /// </summary>
        private bool FestivalSignInStart2HasVal = false;
        public long _FestivalSignInStart2;
        /// <summary>
        /// Tag 114, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(114, IsRequired = false)]
        public long FestivalSignInStart2
        {
            get => _FestivalSignInStart2;
            set {
                _FestivalSignInStart2 = value;
                FestivalSignInStart2HasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool FestivalSignInStart2Specified
        {
            get { _ = FestivalSignInStart2; return FestivalSignInStart2HasVal; }
        }
        /// <summary>
        /// Flag for tag 115.
        /// </summary>
        private bool FestivalSignInEnd2HasVal = false;
        public long _FestivalSignInEnd2;
        /// <summary>
        /// Tag 115, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(115, IsRequired = false)]
        public long FestivalSignInEnd2
        {
            get => _FestivalSignInEnd2;
            set {
                _FestivalSignInEnd2 = value;
                FestivalSignInEnd2HasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 115.
        /// </summary>
        public bool FestivalSignInEnd2Specified
        {
            get { _ = FestivalSignInEnd2; return FestivalSignInEnd2HasVal; }
        }
        /// <summary>
        /// Flag for SignInActivityBaseId2, a long at tag 116.
        /// </summary>
        private bool SignInActivityBaseId2HasVal = false;
        public long _SignInActivityBaseId2;
        /// <summary>
        /// Tag 116, optional long, while SignInActivityBaseId at tag 77 is an int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(116, IsRequired = false)]
        public long SignInActivityBaseId2
        {
            get => _SignInActivityBaseId2;
            set {
                _SignInActivityBaseId2 = value;
                SignInActivityBaseId2HasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool SignInActivityBaseId2Specified
        {
            get { _ = SignInActivityBaseId2; return SignInActivityBaseId2HasVal; }
        }
        /// <summary>
        /// Flag for FestivalShopStart2, tag 117.
        /// </summary>
        private bool FestivalShopStart2HasVal = false;
        public long _FestivalShopStart2;
        /// <summary>
        /// Tag 117, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(117, IsRequired = false)]
        public long FestivalShopStart2
        {
            get => _FestivalShopStart2;
            set {
                _FestivalShopStart2 = value;
                FestivalShopStart2HasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool FestivalShopStart2Specified
        {
            get { _ = FestivalShopStart2; return FestivalShopStart2HasVal; }
        }
        /// <summary>
        /// Flag for tag 118.
        /// </summary>
        private bool FestivalShopEnd2HasVal = false;
        public long _FestivalShopEnd2;
        /// <summary>
        /// Tag 118, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(118, IsRequired = false)]
        public long FestivalShopEnd2
        {
            get => _FestivalShopEnd2;
            set {
                _FestivalShopEnd2 = value;
                FestivalShopEnd2HasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 118 is written.
        /// </summary>
        public bool FestivalShopEnd2Specified
        {
            get { _ = FestivalShopEnd2; return FestivalShopEnd2HasVal; }
        }
        /// <summary>
        /// Flag for FesShopActivityBaseId2, a long at tag 119.
        /// </summary>
        private bool FesShopActivityBaseId2HasVal = false;
        public long _FesShopActivityBaseId2;
        /// <summary>
        /// Tag 119, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(119, IsRequired = false)]
        public long FesShopActivityBaseId2
        {
            get => _FesShopActivityBaseId2;
            set {
                _FesShopActivityBaseId2 = value;
                FesShopActivityBaseId2HasVal = true;
            }
        }
        /// <summary>
        /// Returns FesShopActivityBaseId2HasVal.
        /// </summary>
        public bool FesShopActivityBaseId2Specified
        {
            get { _ = FesShopActivityBaseId2; return FesShopActivityBaseId2HasVal; }
        }
        /// <summary>
        /// Flag for FestivalDropStart2, tag 120.
        /// </summary>
        private bool FestivalDropStart2HasVal = false;
        public long _FestivalDropStart2;
        /// <summary>
        /// Tag 120 with key 0xC0 0x07, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(120, IsRequired = false)]
        public long FestivalDropStart2
        {
            get => _FestivalDropStart2;
            set {
                _FestivalDropStart2 = value;
                FestivalDropStart2HasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 120.
        /// </summary>
        public bool FestivalDropStart2Specified
        {
            get { _ = FestivalDropStart2; return FestivalDropStart2HasVal; }
        }
        /// <summary>
        /// Flag for tag 121.
        /// </summary>
        private bool FestivalDropEnd2HasVal = false;
        public long _FestivalDropEnd2;
        /// <summary>
        /// Tag 121, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(121, IsRequired = false)]
        public long FestivalDropEnd2
        {
            get => _FestivalDropEnd2;
            set {
                _FestivalDropEnd2 = value;
                FestivalDropEnd2HasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool FestivalDropEnd2Specified
        {
            get { _ = FestivalDropEnd2; return FestivalDropEnd2HasVal; }
        }
        /// <summary>
        /// Flag for ActivityIdDrop2, tag 122.
        /// </summary>
        private bool ActivityIdDrop2HasVal = false;
        public int _ActivityIdDrop2;
        /// <summary>
        /// Tag 122, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(122, IsRequired = false)]
        public int ActivityIdDrop2
        {
            get => _ActivityIdDrop2;
            set {
                _ActivityIdDrop2 = value;
                ActivityIdDrop2HasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool ActivityIdDrop2Specified
        {
            get { _ = ActivityIdDrop2; return ActivityIdDrop2HasVal; }
        }
        /// <summary>
        /// Flag for FesDropActivityBaseId2, an int at tag 123.
        /// </summary>
        private bool FesDropActivityBaseId2HasVal = false;
        public int _FesDropActivityBaseId2;
        /// <summary>
        /// Tag 123, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(123, IsRequired = false)]
        public int FesDropActivityBaseId2
        {
            get => _FesDropActivityBaseId2;
            set {
                _FesDropActivityBaseId2 = value;
                FesDropActivityBaseId2HasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool FesDropActivityBaseId2Specified
        {
            get { _ = FesDropActivityBaseId2; return FesDropActivityBaseId2HasVal; }
        }
        /// <summary>
        /// Flag for ExpAddStartTime2, tag 124.
        /// </summary>
        private bool ExpAddStartTime2HasVal = false;
        public long _ExpAddStartTime2;
        /// <summary>
        /// Tag 124, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(124, IsRequired = false)]
        public long ExpAddStartTime2
        {
            get => _ExpAddStartTime2;
            set {
                _ExpAddStartTime2 = value;
                ExpAddStartTime2HasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 124 is written.
        /// </summary>
        public bool ExpAddStartTime2Specified
        {
            get { _ = ExpAddStartTime2; return ExpAddStartTime2HasVal; }
        }
        /// <summary>
        /// Flag for tag 125.
        /// </summary>
        private bool ExpAddEndTime2HasVal = false;
        public long _ExpAddEndTime2;
        /// <summary>
        /// Tag 125, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(125, IsRequired = false)]
        public long ExpAddEndTime2
        {
            get => _ExpAddEndTime2;
            set {
                _ExpAddEndTime2 = value;
                ExpAddEndTime2HasVal = true;
            }
        }
        /// <summary>
        /// Returns ExpAddEndTime2HasVal.
        /// </summary>
        public bool ExpAddEndTime2Specified
        {
            get { _ = ExpAddEndTime2; return ExpAddEndTime2HasVal; }
        }
        /// <summary>
        /// Flag for ExpAddActivityId2, an int at tag 126.
        /// </summary>
        private bool ExpAddActivityId2HasVal = false;
        public int _ExpAddActivityId2;
        /// <summary>
        /// Tag 126, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(126, IsRequired = false)]
        public int ExpAddActivityId2
        {
            get => _ExpAddActivityId2;
            set {
                _ExpAddActivityId2 = value;
                ExpAddActivityId2HasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 126.
        /// </summary>
        public bool ExpAddActivityId2Specified
        {
            get { _ = ExpAddActivityId2; return ExpAddActivityId2HasVal; }
        }
        /// <summary>
        /// Flag for IsXianYuOpen, the first bool member. Assigning false raises it just as
        /// assigning true does.
        /// </summary>
        private bool IsXianYuOpenHasVal = false;
        /// <summary>
        /// A bool defaults to false, so without the flag a false that was never set and a false
        /// that was set look the same.
        /// </summary>
        public bool _IsXianYuOpen;
        /// <summary>
        /// Tag 127 with key 0xF8 0x07, optional bool. A bool is written as a one-byte varint, 0x01
        /// for true and 0x00 for false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(127, IsRequired = false)]
        public bool IsXianYuOpen
        {
            get => _IsXianYuOpen;
            set {
                _IsXianYuOpen = value;
                IsXianYuOpenHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag, so it tells an explicitly assigned false from the default false.
        /// </summary>
        public bool IsXianYuOpenSpecified
        {
            get { _ = IsXianYuOpen; return IsXianYuOpenHasVal; }
        }
        /// <summary>
        /// Flag for LingYuanGouStartDay, tag 128, where IsRequired switches back to true for four
        /// members.
        /// </summary>
        private bool LingYuanGouStartDayHasVal = false;
        public int _LingYuanGouStartDay;
        /// <summary>
        /// Tag 128 with key 0x80 0x08 and IsRequired = true, so once flagged, a zero is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(128, IsRequired = true)]
        public int LingYuanGouStartDay
        {
            get => _LingYuanGouStartDay;
            set {
                _LingYuanGouStartDay = value;
                LingYuanGouStartDayHasVal = true;
            }
        }
        /// <summary>
        /// Returns LingYuanGouStartDayHasVal.
        /// </summary>
        public bool LingYuanGouStartDaySpecified
        {
            get { _ = LingYuanGouStartDay; return LingYuanGouStartDayHasVal; }
        }
        /// <summary>
        /// Flag for tag 129.
        /// </summary>
        private bool LingYuanGouDayDurationHasVal = false;
        public int _LingYuanGouDayDuration;
        /// <summary>
        /// Tag 129, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(129, IsRequired = true)]
        public int LingYuanGouDayDuration
        {
            get => _LingYuanGouDayDuration;
            set {
                _LingYuanGouDayDuration = value;
                LingYuanGouDayDurationHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool LingYuanGouDayDurationSpecified
        {
            get { _ = LingYuanGouDayDuration; return LingYuanGouDayDurationHasVal; }
        }
        /// <summary>
        /// Flag for LevelRewardStartDay, tag 130.
        /// </summary>
        private bool LevelRewardStartDayHasVal = false;
        public int _LevelRewardStartDay;
        /// <summary>
        /// Tag 130, required int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(130, IsRequired = true)]
        public int LevelRewardStartDay
        {
            get => _LevelRewardStartDay;
            set {
                _LevelRewardStartDay = value;
                LevelRewardStartDayHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 130.
        /// </summary>
        public bool LevelRewardStartDaySpecified
        {
            get { _ = LevelRewardStartDay; return LevelRewardStartDayHasVal; }
        }
        /// <summary>
        /// Flag for LevelRewardDuration, tag 131, the last required member in the class.
        /// </summary>
        private bool LevelRewardDurationHasVal = false;
        public int _LevelRewardDuration;
        /// <summary>
        /// Tag 131, required int; from tag 132 on, every member is optional.
        /// </summary>
        [global::ProtoBuf.ProtoMember(131, IsRequired = true)]
        public int LevelRewardDuration
        {
            get => _LevelRewardDuration;
            set {
                _LevelRewardDuration = value;
                LevelRewardDurationHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool LevelRewardDurationSpecified
        {
            get { _ = LevelRewardDuration; return LevelRewardDurationHasVal; }
        }
        /// <summary>
        /// Flag for LuckyRollStartTime, tag 132.
        /// </summary>
        private bool LuckyRollStartTimeHasVal = false;
        public long _LuckyRollStartTime;
        /// <summary>
        /// Tag 132, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(132, IsRequired = false)]
        public long LuckyRollStartTime
        {
            get => _LuckyRollStartTime;
            set {
                _LuckyRollStartTime = value;
                LuckyRollStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 132 is written.
        /// </summary>
        public bool LuckyRollStartTimeSpecified
        {
            get { _ = LuckyRollStartTime; return LuckyRollStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for SetLuckyRollEndTime, whose property name begins with Set; it is an ordinary
        /// property with the same flag pattern, not a method.
        /// </summary>
        private bool SetLuckyRollEndTimeHasVal = false;
        public long _SetLuckyRollEndTime;
        /// <summary>
        /// Tag 133, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(133, IsRequired = false)]
        public long SetLuckyRollEndTime
        {
            get => _SetLuckyRollEndTime;
            set {
                _SetLuckyRollEndTime = value;
                SetLuckyRollEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Name-matched to SetLuckyRollEndTime for protobuf-net's Specified lookup.
        /// </summary>
        public bool SetLuckyRollEndTimeSpecified
        {
            get { _ = SetLuckyRollEndTime; return SetLuckyRollEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for LuckyRollABId, tag 134.
        /// </summary>
        private bool LuckyRollABIdHasVal = false;
        public int _LuckyRollABId;
        /// <summary>
        /// Tag 134, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(134, IsRequired = false)]
        public int LuckyRollABId
        {
            get => _LuckyRollABId;
            set {
                _LuckyRollABId = value;
                LuckyRollABIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns LuckyRollABIdHasVal.
        /// </summary>
        public bool LuckyRollABIdSpecified
        {
            get { _ = LuckyRollABId; return LuckyRollABIdHasVal; }
        }
        /// <summary>
        /// Flag for ADDLExpClinetParam, tag 135. The spelling is used the same way in all four of
        /// its parts.
        /// </summary>
        private bool ADDLExpClinetParamHasVal = false;
        public int _ADDLExpClinetParam;
        /// <summary>
        /// Tag 135, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(135, IsRequired = false)]
        public int ADDLExpClinetParam
        {
            get => _ADDLExpClinetParam;
            set {
                _ADDLExpClinetParam = value;
                ADDLExpClinetParamHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool ADDLExpClinetParamSpecified
        {
            get { _ = ADDLExpClinetParam; return ADDLExpClinetParamHasVal; }
        }
        /// <summary>
        /// Flag for ADDLExpClinetParam2, tag 136.
        /// </summary>
        private bool ADDLExpClinetParam2HasVal = false;
        public int _ADDLExpClinetParam2;
        /// <summary>
        /// Tag 136 with key 0xC0 0x08, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(136, IsRequired = false)]
        public int ADDLExpClinetParam2
        {
            get => _ADDLExpClinetParam2;
            set {
                _ADDLExpClinetParam2 = value;
                ADDLExpClinetParam2HasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 136.
        /// </summary>
        public bool ADDLExpClinetParam2Specified
        {
            get { _ = ADDLExpClinetParam2; return ADDLExpClinetParam2HasVal; }
        }
        /// <summary>
        /// Flag for CardRankActivityStartTime, tag 137.
        /// </summary>
        private bool CardRankActivityStartTimeHasVal = false;
        public long _CardRankActivityStartTime;
        /// <summary>
        /// Tag 137, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(137, IsRequired = false)]
        public long CardRankActivityStartTime
        {
            get => _CardRankActivityStartTime;
            set {
                _CardRankActivityStartTime = value;
                CardRankActivityStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool CardRankActivityStartTimeSpecified
        {
            get { _ = CardRankActivityStartTime; return CardRankActivityStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 138.
        /// </summary>
        private bool CardRankActivityEndTimeHasVal = false;
        public long _CardRankActivityEndTime;
        /// <summary>
        /// Tag 138, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(138, IsRequired = false)]
        public long CardRankActivityEndTime
        {
            get => _CardRankActivityEndTime;
            set {
                _CardRankActivityEndTime = value;
                CardRankActivityEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool CardRankActivityEndTimeSpecified
        {
            get { _ = CardRankActivityEndTime; return CardRankActivityEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for CardRankActivityContinueTime, tag 139.
        /// </summary>
        private bool CardRankActivityContinueTimeHasVal = false;
        public long _CardRankActivityContinueTime;
        /// <summary>
        /// Tag 139, optional long; no relation to the start and end values at tags 137 and 138 is
        /// enforced here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(139, IsRequired = false)]
        public long CardRankActivityContinueTime
        {
            get => _CardRankActivityContinueTime;
            set {
                _CardRankActivityContinueTime = value;
                CardRankActivityContinueTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 139 is written.
        /// </summary>
        public bool CardRankActivityContinueTimeSpecified
        {
            get { _ = CardRankActivityContinueTime; return CardRankActivityContinueTimeHasVal; }
        }
        /// <summary>
        /// Flag for CardXunBaoActivityStartTime, tag 140.
        /// </summary>
        private bool CardXunBaoActivityStartTimeHasVal = false;
        public long _CardXunBaoActivityStartTime;
        /// <summary>
        /// Tag 140, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(140, IsRequired = false)]
        public long CardXunBaoActivityStartTime
        {
            get => _CardXunBaoActivityStartTime;
            set {
                _CardXunBaoActivityStartTime = value;
                CardXunBaoActivityStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns CardXunBaoActivityStartTimeHasVal.
        /// </summary>
        public bool CardXunBaoActivityStartTimeSpecified
        {
            get { _ = CardXunBaoActivityStartTime; return CardXunBaoActivityStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 141.
        /// </summary>
        private bool CardXunBaoActivityEndTimeHasVal = false;
        public long _CardXunBaoActivityEndTime;
        /// <summary>
        /// Tag 141, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(141, IsRequired = false)]
        public long CardXunBaoActivityEndTime
        {
            get => _CardXunBaoActivityEndTime;
            set {
                _CardXunBaoActivityEndTime = value;
                CardXunBaoActivityEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool CardXunBaoActivityEndTimeSpecified
        {
            get { _ = CardXunBaoActivityEndTime; return CardXunBaoActivityEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for CardFlopActivityStartTime, tag 142.
        /// </summary>
        private bool CardFlopActivityStartTimeHasVal = false;
        public long _CardFlopActivityStartTime;
        /// <summary>
        /// Tag 142, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(142, IsRequired = false)]
        public long CardFlopActivityStartTime
        {
            get => _CardFlopActivityStartTime;
            set {
                _CardFlopActivityStartTime = value;
                CardFlopActivityStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool CardFlopActivityStartTimeSpecified
        {
            get { _ = CardFlopActivityStartTime; return CardFlopActivityStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 143.
        /// </summary>
        private bool CardFlopActivityEndTimeHasVal = false;
        public long _CardFlopActivityEndTime;
        /// <summary>
        /// Tag 143, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(143, IsRequired = false)]
        public long CardFlopActivityEndTime
        {
            get => _CardFlopActivityEndTime;
            set {
                _CardFlopActivityEndTime = value;
                CardFlopActivityEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 143.
        /// </summary>
        public bool CardFlopActivityEndTimeSpecified
        {
            get { _ = CardFlopActivityEndTime; return CardFlopActivityEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for CardJiBanActivityStartTime, tag 144.
        /// </summary>
        private bool CardJiBanActivityStartTimeHasVal = false;
        public long _CardJiBanActivityStartTime;
        /// <summary>
        /// Tag 144 with key 0x80 0x09, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(144, IsRequired = false)]
        public long CardJiBanActivityStartTime
        {
            get => _CardJiBanActivityStartTime;
            set {
                _CardJiBanActivityStartTime = value;
                CardJiBanActivityStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool CardJiBanActivityStartTimeSpecified
        {
            get { _ = CardJiBanActivityStartTime; return CardJiBanActivityStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 145.
        /// </summary>
        private bool CardJiBanActivityEndTimeHasVal = false;
        public long _CardJiBanActivityEndTime;
        /// <summary>
        /// Tag 145, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(145, IsRequired = false)]
        public long CardJiBanActivityEndTime
        {
            get => _CardJiBanActivityEndTime;
            set {
                _CardJiBanActivityEndTime = value;
                CardJiBanActivityEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 145 is written.
        /// </summary>
        public bool CardJiBanActivityEndTimeSpecified
        {
            get { _ = CardJiBanActivityEndTime; return CardJiBanActivityEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for FestivalShopStart3, tag 146, the third FestivalShop pair after tags 49 and 117.
        /// </summary>
        private bool FestivalShopStart3HasVal = false;
        public long _FestivalShopStart3;
        /// <summary>
        /// Tag 146, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(146, IsRequired = false)]
        public long FestivalShopStart3
        {
            get => _FestivalShopStart3;
            set {
                _FestivalShopStart3 = value;
                FestivalShopStart3HasVal = true;
            }
        }
        /// <summary>
        /// Returns FestivalShopStart3HasVal.
        /// </summary>
        public bool FestivalShopStart3Specified
        {
            get { _ = FestivalShopStart3; return FestivalShopStart3HasVal; }
        }
        /// <summary>
        /// Flag for tag 147.
        /// </summary>
        private bool FestivalShopEnd3HasVal = false;
        public long _FestivalShopEnd3;
        /// <summary>
        /// Tag 147, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(147, IsRequired = false)]
        public long FestivalShopEnd3
        {
            get => _FestivalShopEnd3;
            set {
                _FestivalShopEnd3 = value;
                FestivalShopEnd3HasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool FestivalShopEnd3Specified
        {
            get { _ = FestivalShopEnd3; return FestivalShopEnd3HasVal; }
        }
        /// <summary>
        /// Flag for FesShopActivityBaseId3, a long at tag 148.
        /// </summary>
        private bool FesShopActivityBaseId3HasVal = false;
        public long _FesShopActivityBaseId3;
        /// <summary>
        /// Tag 148, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(148, IsRequired = false)]
        public long FesShopActivityBaseId3
        {
            get => _FesShopActivityBaseId3;
            set {
                _FesShopActivityBaseId3 = value;
                FesShopActivityBaseId3HasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 148.
        /// </summary>
        public bool FesShopActivityBaseId3Specified
        {
            get { _ = FesShopActivityBaseId3; return FesShopActivityBaseId3HasVal; }
        }
        /// <summary>
        /// Flag for FestivalDropStart3, tag 149.
        /// </summary>
        private bool FestivalDropStart3HasVal = false;
        public long _FestivalDropStart3;
        /// <summary>
        /// Tag 149, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(149, IsRequired = false)]
        public long FestivalDropStart3
        {
            get => _FestivalDropStart3;
            set {
                _FestivalDropStart3 = value;
                FestivalDropStart3HasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool FestivalDropStart3Specified
        {
            get { _ = FestivalDropStart3; return FestivalDropStart3HasVal; }
        }
        /// <summary>
        /// Flag for tag 150.
        /// </summary>
        private bool FestivalDropEnd3HasVal = false;
        public long _FestivalDropEnd3;
        /// <summary>
        /// Tag 150, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(150, IsRequired = false)]
        public long FestivalDropEnd3
        {
            get => _FestivalDropEnd3;
            set {
                _FestivalDropEnd3 = value;
                FestivalDropEnd3HasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool FestivalDropEnd3Specified
        {
            get { _ = FestivalDropEnd3; return FestivalDropEnd3HasVal; }
        }
        /// <summary>
        /// Flag for ActivityIdDrop3, tag 151.
        /// </summary>
        private bool ActivityIdDrop3HasVal = false;
        public int _ActivityIdDrop3;
        /// <summary>
        /// Tag 151, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(151, IsRequired = false)]
        public int ActivityIdDrop3
        {
            get => _ActivityIdDrop3;
            set {
                _ActivityIdDrop3 = value;
                ActivityIdDrop3HasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 151 is written.
        /// </summary>
        public bool ActivityIdDrop3Specified
        {
            get { _ = ActivityIdDrop3; return ActivityIdDrop3HasVal; }
        }
        /// <summary>
        /// Flag for FesDropActivityBaseId3, an int at tag 152.
        /// </summary>
        private bool FesDropActivityBaseId3HasVal = false;
        public int _FesDropActivityBaseId3;
        /// <summary>
        /// Tag 152 with key 0xC0 0x09, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(152, IsRequired = false)]
        public int FesDropActivityBaseId3
        {
            get => _FesDropActivityBaseId3;
            set {
                _FesDropActivityBaseId3 = value;
                FesDropActivityBaseId3HasVal = true;
            }
        }
        /// <summary>
        /// Returns FesDropActivityBaseId3HasVal.
        /// </summary>
        public bool FesDropActivityBaseId3Specified
        {
            get { _ = FesDropActivityBaseId3; return FesDropActivityBaseId3HasVal; }
        }
        /// <summary>
        /// Flag for LoveCharmActivityStartTime, tag 153.
        /// </summary>
        private bool LoveCharmActivityStartTimeHasVal = false;
        public long _LoveCharmActivityStartTime;
        /// <summary>
        /// Tag 153, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(153, IsRequired = false)]
        public long LoveCharmActivityStartTime
        {
            get => _LoveCharmActivityStartTime;
            set {
                _LoveCharmActivityStartTime = value;
                LoveCharmActivityStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool LoveCharmActivityStartTimeSpecified
        {
            get { _ = LoveCharmActivityStartTime; return LoveCharmActivityStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 154.
        /// </summary>
        private bool LoveCharmActivityEndTimeHasVal = false;
        public long _LoveCharmActivityEndTime;
        /// <summary>
        /// Tag 154, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(154, IsRequired = false)]
        public long LoveCharmActivityEndTime
        {
            get => _LoveCharmActivityEndTime;
            set {
                _LoveCharmActivityEndTime = value;
                LoveCharmActivityEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 154.
        /// </summary>
        public bool LoveCharmActivityEndTimeSpecified
        {
            get { _ = LoveCharmActivityEndTime; return LoveCharmActivityEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for MarryShopStartTime, tag 155.
        /// </summary>
        private bool MarryShopStartTimeHasVal = false;
        public long _MarryShopStartTime;
        /// <summary>
        /// Tag 155, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(155, IsRequired = false)]
        public long MarryShopStartTime
        {
            get => _MarryShopStartTime;
            set {
                _MarryShopStartTime = value;
                MarryShopStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool MarryShopStartTimeSpecified
        {
            get { _ = MarryShopStartTime; return MarryShopStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 156.
        /// </summary>
        private bool MarryShopEndTimeHasVal = false;
        public long _MarryShopEndTime;
        /// <summary>
        /// Tag 156, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(156, IsRequired = false)]
        public long MarryShopEndTime
        {
            get => _MarryShopEndTime;
            set {
                _MarryShopEndTime = value;
                MarryShopEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 156 is written.
        /// </summary>
        public bool MarryShopEndTimeSpecified
        {
            get { _ = MarryShopEndTime; return MarryShopEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for ArcheanRelicsStartTime, tag 157; its end member is named StopTime rather than
        /// EndTime.
        /// </summary>
        private bool ArcheanRelicsStartTimeHasVal = false;
        public long _ArcheanRelicsStartTime;
        /// <summary>
        /// Tag 157, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(157, IsRequired = false)]
        public long ArcheanRelicsStartTime
        {
            get => _ArcheanRelicsStartTime;
            set {
                _ArcheanRelicsStartTime = value;
                ArcheanRelicsStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns ArcheanRelicsStartTimeHasVal.
        /// </summary>
        public bool ArcheanRelicsStartTimeSpecified
        {
            get { _ = ArcheanRelicsStartTime; return ArcheanRelicsStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for ArcheanRelicsStopTime, tag 158.
        /// </summary>
        private bool ArcheanRelicsStopTimeHasVal = false;
        public long _ArcheanRelicsStopTime;
        /// <summary>
        /// Tag 158, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(158, IsRequired = false)]
        public long ArcheanRelicsStopTime
        {
            get => _ArcheanRelicsStopTime;
            set {
                _ArcheanRelicsStopTime = value;
                ArcheanRelicsStopTimeHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool ArcheanRelicsStopTimeSpecified
        {
            get { _ = ArcheanRelicsStopTime; return ArcheanRelicsStopTimeHasVal; }
        }
        /// <summary>
        /// Flag for ArcheanRelicsActId, tag 159.
        /// </summary>
        private bool ArcheanRelicsActIdHasVal = false;
        public int _ArcheanRelicsActId;
        /// <summary>
        /// Tag 159, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(159, IsRequired = false)]
        public int ArcheanRelicsActId
        {
            get => _ArcheanRelicsActId;
            set {
                _ArcheanRelicsActId = value;
                ArcheanRelicsActIdHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 159.
        /// </summary>
        public bool ArcheanRelicsActIdSpecified
        {
            get { _ = ArcheanRelicsActId; return ArcheanRelicsActIdHasVal; }
        }
        /// <summary>
        /// Flag for ChickenLittleStartTime, tag 160.
        /// </summary>
        private bool ChickenLittleStartTimeHasVal = false;
        public long _ChickenLittleStartTime;
        /// <summary>
        /// Tag 160 with key 0x80 0x0A, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(160, IsRequired = false)]
        public long ChickenLittleStartTime
        {
            get => _ChickenLittleStartTime;
            set {
                _ChickenLittleStartTime = value;
                ChickenLittleStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool ChickenLittleStartTimeSpecified
        {
            get { _ = ChickenLittleStartTime; return ChickenLittleStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for ChickenLittleStopTime, tag 161.
        /// </summary>
        private bool ChickenLittleStopTimeHasVal = false;
        public long _ChickenLittleStopTime;
        /// <summary>
        /// Tag 161, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(161, IsRequired = false)]
        public long ChickenLittleStopTime
        {
            get => _ChickenLittleStopTime;
            set {
                _ChickenLittleStopTime = value;
                ChickenLittleStopTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool ChickenLittleStopTimeSpecified
        {
            get { _ = ChickenLittleStopTime; return ChickenLittleStopTimeHasVal; }
        }
        /// <summary>
        /// Flag for ChickenLittleActId, tag 162.
        /// </summary>
        private bool ChickenLittleActIdHasVal = false;
        public int _ChickenLittleActId;
        /// <summary>
        /// Tag 162, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(162, IsRequired = false)]
        public int ChickenLittleActId
        {
            get => _ChickenLittleActId;
            set {
                _ChickenLittleActId = value;
                ChickenLittleActIdHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 162 is written.
        /// </summary>
        public bool ChickenLittleActIdSpecified
        {
            get { _ = ChickenLittleActId; return ChickenLittleActIdHasVal; }
        }
        /// <summary>
        /// Flag for TianCiHongFuStartTime, tag 163.
        /// </summary>
        private bool TianCiHongFuStartTimeHasVal = false;
        public long _TianCiHongFuStartTime;
        /// <summary>
        /// Tag 163, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(163, IsRequired = false)]
        public long TianCiHongFuStartTime
        {
            get => _TianCiHongFuStartTime;
            set {
                _TianCiHongFuStartTime = value;
                TianCiHongFuStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns TianCiHongFuStartTimeHasVal.
        /// </summary>
        public bool TianCiHongFuStartTimeSpecified
        {
            get { _ = TianCiHongFuStartTime; return TianCiHongFuStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 164.
        /// </summary>
        private bool TianCiHongFuEndTimeHasVal = false;
        public long _TianCiHongFuEndTime;
        /// <summary>
        /// Tag 164, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(164, IsRequired = false)]
        public long TianCiHongFuEndTime
        {
            get => _TianCiHongFuEndTime;
            set {
                _TianCiHongFuEndTime = value;
                TianCiHongFuEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool TianCiHongFuEndTimeSpecified
        {
            get { _ = TianCiHongFuEndTime; return TianCiHongFuEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for TianCiHongFuactType, whose lower-case act is kept in its flag and Specified
        /// name as well.
        /// </summary>
        private bool TianCiHongFuactTypeHasVal = false;
        public int _TianCiHongFuactType;
        /// <summary>
        /// Tag 165, optional int. Any int is stored; no set of allowed types is checked here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(165, IsRequired = false)]
        public int TianCiHongFuactType
        {
            get => _TianCiHongFuactType;
            set {
                _TianCiHongFuactType = value;
                TianCiHongFuactTypeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 165.
        /// </summary>
        public bool TianCiHongFuactTypeSpecified
        {
            get { _ = TianCiHongFuactType; return TianCiHongFuactTypeHasVal; }
        }
        /// <summary>
        /// Flag for TianCiHongFuEffActivityBaseId, tag 166.
        /// </summary>
        private bool TianCiHongFuEffActivityBaseIdHasVal = false;
        public int _TianCiHongFuEffActivityBaseId;
        /// <summary>
        /// Tag 166, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(166, IsRequired = false)]
        public int TianCiHongFuEffActivityBaseId
        {
            get => _TianCiHongFuEffActivityBaseId;
            set {
                _TianCiHongFuEffActivityBaseId = value;
                TianCiHongFuEffActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool TianCiHongFuEffActivityBaseIdSpecified
        {
            get { _ = TianCiHongFuEffActivityBaseId; return TianCiHongFuEffActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for StarWishStartTime, tag 167.
        /// </summary>
        private bool StarWishStartTimeHasVal = false;
        public long _StarWishStartTime;
        /// <summary>
        /// Tag 167, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(167, IsRequired = false)]
        public long StarWishStartTime
        {
            get => _StarWishStartTime;
            set {
                _StarWishStartTime = value;
                StarWishStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool StarWishStartTimeSpecified
        {
            get { _ = StarWishStartTime; return StarWishStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 168.
        /// </summary>
        private bool StarWishEndTimeHasVal = false;
        public long _StarWishEndTime;
        /// <summary>
        /// Tag 168 with key 0xC0 0x0A, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(168, IsRequired = false)]
        public long StarWishEndTime
        {
            get => _StarWishEndTime;
            set {
                _StarWishEndTime = value;
                StarWishEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 168 is written.
        /// </summary>
        public bool StarWishEndTimeSpecified
        {
            get { _ = StarWishEndTime; return StarWishEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for StarWishEffActivityBaseId, tag 169.
        /// </summary>
        private bool StarWishEffActivityBaseIdHasVal = false;
        public int _StarWishEffActivityBaseId;
        /// <summary>
        /// Tag 169, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(169, IsRequired = false)]
        public int StarWishEffActivityBaseId
        {
            get => _StarWishEffActivityBaseId;
            set {
                _StarWishEffActivityBaseId = value;
                StarWishEffActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns StarWishEffActivityBaseIdHasVal.
        /// </summary>
        public bool StarWishEffActivityBaseIdSpecified
        {
            get { _ = StarWishEffActivityBaseId; return StarWishEffActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for StarWishWorldLevel, tag 170, spelled Level where most members use Lvl.
        /// </summary>
        private bool StarWishWorldLevelHasVal = false;
        public int _StarWishWorldLevel;
        /// <summary>
        /// Tag 170, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(170, IsRequired = false)]
        public int StarWishWorldLevel
        {
            get => _StarWishWorldLevel;
            set {
                _StarWishWorldLevel = value;
                StarWishWorldLevelHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool StarWishWorldLevelSpecified
        {
            get { _ = StarWishWorldLevel; return StarWishWorldLevelHasVal; }
        }
        /// <summary>
        /// Flag for SpokesmanStartTime, tag 171.
        /// </summary>
        private bool SpokesmanStartTimeHasVal = false;
        public long _SpokesmanStartTime;
        /// <summary>
        /// Tag 171, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(171, IsRequired = false)]
        public long SpokesmanStartTime
        {
            get => _SpokesmanStartTime;
            set {
                _SpokesmanStartTime = value;
                SpokesmanStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 171.
        /// </summary>
        public bool SpokesmanStartTimeSpecified
        {
            get { _ = SpokesmanStartTime; return SpokesmanStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 172.
        /// </summary>
        private bool SpokesmanEndTimeHasVal = false;
        public long _SpokesmanEndTime;
        /// <summary>
        /// Tag 172, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(172, IsRequired = false)]
        public long SpokesmanEndTime
        {
            get => _SpokesmanEndTime;
            set {
                _SpokesmanEndTime = value;
                SpokesmanEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool SpokesmanEndTimeSpecified
        {
            get { _ = SpokesmanEndTime; return SpokesmanEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for GreetingCardStartTime, tag 173.
        /// </summary>
        private bool GreetingCardStartTimeHasVal = false;
        public long _GreetingCardStartTime;
        /// <summary>
        /// Tag 173, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(173, IsRequired = false)]
        public long GreetingCardStartTime
        {
            get => _GreetingCardStartTime;
            set {
                _GreetingCardStartTime = value;
                GreetingCardStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 173 is written.
        /// </summary>
        public bool GreetingCardStartTimeSpecified
        {
            get { _ = GreetingCardStartTime; return GreetingCardStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 174.
        /// </summary>
        private bool GreetingCardEndTimeHasVal = false;
        public long _GreetingCardEndTime;
        /// <summary>
        /// Tag 174, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(174, IsRequired = false)]
        public long GreetingCardEndTime
        {
            get => _GreetingCardEndTime;
            set {
                _GreetingCardEndTime = value;
                GreetingCardEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool GreetingCardEndTimeSpecified
        {
            get { _ = GreetingCardEndTime; return GreetingCardEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for GreetingCardEffActivityBaseId, tag 175.
        /// </summary>
        private bool GreetingCardEffActivityBaseIdHasVal = false;
        public int _GreetingCardEffActivityBaseId;
        /// <summary>
        /// Tag 175, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(175, IsRequired = false)]
        public int GreetingCardEffActivityBaseId
        {
            get => _GreetingCardEffActivityBaseId;
            set {
                _GreetingCardEffActivityBaseId = value;
                GreetingCardEffActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool GreetingCardEffActivityBaseIdSpecified
        {
            get { _ = GreetingCardEffActivityBaseId; return GreetingCardEffActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for DailyRechargeActType, tag 176.
        /// </summary>
        private bool DailyRechargeActTypeHasVal = false;
        public int _DailyRechargeActType;
        /// <summary>
        /// Tag 176 with key 0x80 0x0B, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(176, IsRequired = false)]
        public int DailyRechargeActType
        {
            get => _DailyRechargeActType;
            set {
                _DailyRechargeActType = value;
                DailyRechargeActTypeHasVal = true;
            }
        }
        /// <summary>
        /// Returns DailyRechargeActTypeHasVal.
        /// </summary>
        public bool DailyRechargeActTypeSpecified
        {
            get { _ = DailyRechargeActType; return DailyRechargeActTypeHasVal; }
        }
        /// <summary>
        /// Flag for MarryActivityType, tag 177.
        /// </summary>
        private bool MarryActivityTypeHasVal = false;
        public int _MarryActivityType;
        /// <summary>
        /// Tag 177, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(177, IsRequired = false)]
        public int MarryActivityType
        {
            get => _MarryActivityType;
            set {
                _MarryActivityType = value;
                MarryActivityTypeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 177.
        /// </summary>
        public bool MarryActivityTypeSpecified
        {
            get { _ = MarryActivityType; return MarryActivityTypeHasVal; }
        }
        /// <summary>
        /// Flag for MergeXianShiQiangGouStartTime, tag 178, independent of XianShiQiangGouStartTime
        /// at tag 41.
        /// </summary>
        private bool MergeXianShiQiangGouStartTimeHasVal = false;
        public long _MergeXianShiQiangGouStartTime;
        /// <summary>
        /// Tag 178, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(178, IsRequired = false)]
        public long MergeXianShiQiangGouStartTime
        {
            get => _MergeXianShiQiangGouStartTime;
            set {
                _MergeXianShiQiangGouStartTime = value;
                MergeXianShiQiangGouStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool MergeXianShiQiangGouStartTimeSpecified
        {
            get { _ = MergeXianShiQiangGouStartTime; return MergeXianShiQiangGouStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 179.
        /// </summary>
        private bool MergeXianShiQiangGouEndTimeHasVal = false;
        public long _MergeXianShiQiangGouEndTime;
        /// <summary>
        /// Tag 179, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(179, IsRequired = false)]
        public long MergeXianShiQiangGouEndTime
        {
            get => _MergeXianShiQiangGouEndTime;
            set {
                _MergeXianShiQiangGouEndTime = value;
                MergeXianShiQiangGouEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 179 is written.
        /// </summary>
        public bool MergeXianShiQiangGouEndTimeSpecified
        {
            get { _ = MergeXianShiQiangGouEndTime; return MergeXianShiQiangGouEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for MergeTouZiStartTime, tag 180.
        /// </summary>
        private bool MergeTouZiStartTimeHasVal = false;
        public long _MergeTouZiStartTime;
        /// <summary>
        /// Tag 180, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(180, IsRequired = false)]
        public long MergeTouZiStartTime
        {
            get => _MergeTouZiStartTime;
            set {
                _MergeTouZiStartTime = value;
                MergeTouZiStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool MergeTouZiStartTimeSpecified
        {
            get { _ = MergeTouZiStartTime; return MergeTouZiStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 181.
        /// </summary>
        private bool MergeTouZiEndTimeHasVal = false;
        public long _MergeTouZiEndTime;
        /// <summary>
        /// Tag 181, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(181, IsRequired = false)]
        public long MergeTouZiEndTime
        {
            get => _MergeTouZiEndTime;
            set {
                _MergeTouZiEndTime = value;
                MergeTouZiEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns MergeTouZiEndTimeHasVal.
        /// </summary>
        public bool MergeTouZiEndTimeSpecified
        {
            get { _ = MergeTouZiEndTime; return MergeTouZiEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for MergeTotalRechargeStartTime, tag 182.
        /// </summary>
        private bool MergeTotalRechargeStartTimeHasVal = false;
        public long _MergeTotalRechargeStartTime;
        /// <summary>
        /// Tag 182, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(182, IsRequired = false)]
        public long MergeTotalRechargeStartTime
        {
            get => _MergeTotalRechargeStartTime;
            set {
                _MergeTotalRechargeStartTime = value;
                MergeTotalRechargeStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool MergeTotalRechargeStartTimeSpecified
        {
            get { _ = MergeTotalRechargeStartTime; return MergeTotalRechargeStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 183.
        /// </summary>
        private bool MergeTotalRechargeEndTimeHasVal = false;
        public long _MergeTotalRechargeEndTime;
        /// <summary>
        /// Tag 183, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(183, IsRequired = false)]
        public long MergeTotalRechargeEndTime
        {
            get => _MergeTotalRechargeEndTime;
            set {
                _MergeTotalRechargeEndTime = value;
                MergeTotalRechargeEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 183.
        /// </summary>
        public bool MergeTotalRechargeEndTimeSpecified
        {
            get { _ = MergeTotalRechargeEndTime; return MergeTotalRechargeEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for MergeXianShiQiangGouActBaseId, tag 184, spelled ActBaseId rather than
        /// ActivityBaseId.
        /// </summary>
        private bool MergeXianShiQiangGouActBaseIdHasVal = false;
        public int _MergeXianShiQiangGouActBaseId;
        /// <summary>
        /// Tag 184 with key 0xC0 0x0B, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(184, IsRequired = false)]
        public int MergeXianShiQiangGouActBaseId
        {
            get => _MergeXianShiQiangGouActBaseId;
            set {
                _MergeXianShiQiangGouActBaseId = value;
                MergeXianShiQiangGouActBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool MergeXianShiQiangGouActBaseIdSpecified
        {
            get { _ = MergeXianShiQiangGouActBaseId; return MergeXianShiQiangGouActBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for MergeTouZiActBaseId, tag 185.
        /// </summary>
        private bool MergeTouZiActBaseIdHasVal = false;
        public int _MergeTouZiActBaseId;
        /// <summary>
        /// Tag 185, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(185, IsRequired = false)]
        public int MergeTouZiActBaseId
        {
            get => _MergeTouZiActBaseId;
            set {
                _MergeTouZiActBaseId = value;
                MergeTouZiActBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool MergeTouZiActBaseIdSpecified
        {
            get { _ = MergeTouZiActBaseId; return MergeTouZiActBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for MergeTotalRechargeActBaseId, tag 186.
        /// </summary>
        private bool MergeTotalRechargeActBaseIdHasVal = false;
        public int _MergeTotalRechargeActBaseId;
        /// <summary>
        /// Tag 186, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(186, IsRequired = false)]
        public int MergeTotalRechargeActBaseId
        {
            get => _MergeTotalRechargeActBaseId;
            set {
                _MergeTotalRechargeActBaseId = value;
                MergeTotalRechargeActBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 186 is written.
        /// </summary>
        public bool MergeTotalRechargeActBaseIdSpecified
        {
            get { _ = MergeTotalRechargeActBaseId; return MergeTotalRechargeActBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for FesShopActivityRefreshType3, tag 187.
        /// </summary>
        private bool FesShopActivityRefreshType3HasVal = false;
        public int _FesShopActivityRefreshType3;
        /// <summary>
        /// Tag 187, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(187, IsRequired = false)]
        public int FesShopActivityRefreshType3
        {
            get => _FesShopActivityRefreshType3;
            set {
                _FesShopActivityRefreshType3 = value;
                FesShopActivityRefreshType3HasVal = true;
            }
        }
        /// <summary>
        /// Returns FesShopActivityRefreshType3HasVal.
        /// </summary>
        public bool FesShopActivityRefreshType3Specified
        {
            get { _ = FesShopActivityRefreshType3; return FesShopActivityRefreshType3HasVal; }
        }
        /// <summary>
        /// Flag for WnGuQiBaoActStartTime, tag 188.
        /// </summary>
        private bool WnGuQiBaoActStartTimeHasVal = false;
        public long _WnGuQiBaoActStartTime;
        /// <summary>
        /// Tag 188, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(188, IsRequired = false)]
        public long WnGuQiBaoActStartTime
        {
            get => _WnGuQiBaoActStartTime;
            set {
                _WnGuQiBaoActStartTime = value;
                WnGuQiBaoActStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 188.
        /// </summary>
        public bool WnGuQiBaoActStartTimeSpecified
        {
            get { _ = WnGuQiBaoActStartTime; return WnGuQiBaoActStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 189.
        /// </summary>
        private bool WnGuQiBaoActEndTimeHasVal = false;
        public long _WnGuQiBaoActEndTime;
        /// <summary>
        /// Tag 189, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(189, IsRequired = false)]
        public long WnGuQiBaoActEndTime
        {
            get => _WnGuQiBaoActEndTime;
            set {
                _WnGuQiBaoActEndTime = value;
                WnGuQiBaoActEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool WnGuQiBaoActEndTimeSpecified
        {
            get { _ = WnGuQiBaoActEndTime; return WnGuQiBaoActEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for WnGuQiBaoActWorldLvl, typed long where the other WorldLvl members are int.
        /// </summary>
        private bool WnGuQiBaoActWorldLvlHasVal = false;
        public long _WnGuQiBaoActWorldLvl;
        /// <summary>
        /// Tag 190, optional long. A peer decoding it as int reads the same value up to 2147483647.
        /// </summary>
        [global::ProtoBuf.ProtoMember(190, IsRequired = false)]
        public long WnGuQiBaoActWorldLvl
        {
            get => _WnGuQiBaoActWorldLvl;
            set {
                _WnGuQiBaoActWorldLvl = value;
                WnGuQiBaoActWorldLvlHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool WnGuQiBaoActWorldLvlSpecified
        {
            get { _ = WnGuQiBaoActWorldLvl; return WnGuQiBaoActWorldLvlHasVal; }
        }
        /// <summary>
        /// Flag for YunGouStartTime, tag 191, a long that is separate from the int YunGouStartDay
        /// at tag 8.
        /// </summary>
        private bool YunGouStartTimeHasVal = false;
        public long _YunGouStartTime;
        /// <summary>
        /// Tag 191, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(191, IsRequired = false)]
        public long YunGouStartTime
        {
            get => _YunGouStartTime;
            set {
                _YunGouStartTime = value;
                YunGouStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool YunGouStartTimeSpecified
        {
            get { _ = YunGouStartTime; return YunGouStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 192.
        /// </summary>
        private bool YunGouEndTimeHasVal = false;
        public long _YunGouEndTime;
        /// <summary>
        /// Tag 192 with key 0x80 0x0C, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(192, IsRequired = false)]
        public long YunGouEndTime
        {
            get => _YunGouEndTime;
            set {
                _YunGouEndTime = value;
                YunGouEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 192 is written.
        /// </summary>
        public bool YunGouEndTimeSpecified
        {
            get { _ = YunGouEndTime; return YunGouEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for TunGouType, tag 193, whose name begins with Tun while its neighbours begin with
        /// Yun.
        /// </summary>
        private bool TunGouTypeHasVal = false;
        public int _TunGouType;
        /// <summary>
        /// Tag 193, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(193, IsRequired = false)]
        public int TunGouType
        {
            get => _TunGouType;
            set {
                _TunGouType = value;
                TunGouTypeHasVal = true;
            }
        }
        /// <summary>
        /// Returns TunGouTypeHasVal.
        /// </summary>
        public bool TunGouTypeSpecified
        {
            get { _ = TunGouType; return TunGouTypeHasVal; }
        }
        /// <summary>
        /// Flag for ZhuTianBaoLunStartTime, tag 194.
        /// </summary>
        private bool ZhuTianBaoLunStartTimeHasVal = false;
        public long _ZhuTianBaoLunStartTime;
        /// <summary>
        /// Tag 194, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(194, IsRequired = false)]
        public long ZhuTianBaoLunStartTime
        {
            get => _ZhuTianBaoLunStartTime;
            set {
                _ZhuTianBaoLunStartTime = value;
                ZhuTianBaoLunStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 194.
        /// </summary>
        public bool ZhuTianBaoLunStartTimeSpecified
        {
            get { _ = ZhuTianBaoLunStartTime; return ZhuTianBaoLunStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 195.
        /// </summary>
        private bool ZhuTianBaoLunEndTimeHasVal = false;
        public long _ZhuTianBaoLunEndTime;
        /// <summary>
        /// Tag 195, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(195, IsRequired = false)]
        public long ZhuTianBaoLunEndTime
        {
            get => _ZhuTianBaoLunEndTime;
            set {
                _ZhuTianBaoLunEndTime = value;
                ZhuTianBaoLunEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool ZhuTianBaoLunEndTimeSpecified
        {
            get { _ = ZhuTianBaoLunEndTime; return ZhuTianBaoLunEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for DirectBuyGiftActId, tag 196. In this group the id comes before the end time and
        /// the end time before the start time, and the tags follow that order.
        /// </summary>
        private bool DirectBuyGiftActIdHasVal = false;
        public int _DirectBuyGiftActId;
        /// <summary>
        /// Tag 196, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(196, IsRequired = false)]
        public int DirectBuyGiftActId
        {
            get => _DirectBuyGiftActId;
            set {
                _DirectBuyGiftActId = value;
                DirectBuyGiftActIdHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool DirectBuyGiftActIdSpecified
        {
            get { _ = DirectBuyGiftActId; return DirectBuyGiftActIdHasVal; }
        }
        /// <summary>
        /// Flag for DirectBuyGiftEndTime, tag 197.
        /// </summary>
        private bool DirectBuyGiftEndTimeHasVal = false;
        public long _DirectBuyGiftEndTime;
        /// <summary>
        /// Tag 197, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(197, IsRequired = false)]
        public long DirectBuyGiftEndTime
        {
            get => _DirectBuyGiftEndTime;
            set {
                _DirectBuyGiftEndTime = value;
                DirectBuyGiftEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool DirectBuyGiftEndTimeSpecified
        {
            get { _ = DirectBuyGiftEndTime; return DirectBuyGiftEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for DirectBuyGiftStartTime, tag 198.
        /// </summary>
        private bool DirectBuyGiftStartTimeHasVal = false;
        public long _DirectBuyGiftStartTime;
        /// <summary>
        /// Tag 198, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(198, IsRequired = false)]
        public long DirectBuyGiftStartTime
        {
            get => _DirectBuyGiftStartTime;
            set {
                _DirectBuyGiftStartTime = value;
                DirectBuyGiftStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 198 is written.
        /// </summary>
        public bool DirectBuyGiftStartTimeSpecified
        {
            get { _ = DirectBuyGiftStartTime; return DirectBuyGiftStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for IsShenYuOpen, the second bool. As with tag 127, assigning false still raises
        /// it.
        /// </summary>
        private bool IsShenYuOpenHasVal = false;
        public bool _IsShenYuOpen;
        /// <summary>
        /// Tag 199 with key 0xB8 0x0C, optional bool, one value byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(199, IsRequired = false)]
        public bool IsShenYuOpen
        {
            get => _IsShenYuOpen;
            set {
                _IsShenYuOpen = value;
                IsShenYuOpenHasVal = true;
            }
        }
        /// <summary>
        /// Tells an explicit false from the initial false by returning the flag.
        /// </summary>
        public bool IsShenYuOpenSpecified
        {
            get { _ = IsShenYuOpen; return IsShenYuOpenHasVal; }
        }
        /// <summary>
        /// Flag for ShenYuCamp, tag 200.
        /// </summary>
        private bool ShenYuCampHasVal = false;
        public int _ShenYuCamp;
        /// <summary>
        /// Tag 200 with key 0xC0 0x0C, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(200, IsRequired = false)]
        public int ShenYuCamp
        {
            get => _ShenYuCamp;
            set {
                _ShenYuCamp = value;
                ShenYuCampHasVal = true;
            }
        }
        /// <summary>
        /// Returns ShenYuCampHasVal.
        /// </summary>
        public bool ShenYuCampSpecified
        {
            get { _ = ShenYuCamp; return ShenYuCampHasVal; }
        }
        /// <summary>
        /// Flag for ShenYuMatchTime, typed int although most Time members here are long.
        /// </summary>
        private bool ShenYuMatchTimeHasVal = false;
        public int _ShenYuMatchTime;
        /// <summary>
        /// Tag 201, optional int; values above 2147483647 cannot be stored in it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(201, IsRequired = false)]
        public int ShenYuMatchTime
        {
            get => _ShenYuMatchTime;
            set {
                _ShenYuMatchTime = value;
                ShenYuMatchTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 201.
        /// </summary>
        public bool ShenYuMatchTimeSpecified
        {
            get { _ = ShenYuMatchTime; return ShenYuMatchTimeHasVal; }
        }
        /// <summary>
        /// Flag for StarCraftStartTime, tag 202.
        /// </summary>
        private bool StarCraftStartTimeHasVal = false;
        public long _StarCraftStartTime;
        /// <summary>
        /// Tag 202, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(202, IsRequired = false)]
        public long StarCraftStartTime
        {
            get => _StarCraftStartTime;
            set {
                _StarCraftStartTime = value;
                StarCraftStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool StarCraftStartTimeSpecified
        {
            get { _ = StarCraftStartTime; return StarCraftStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 203.
        /// </summary>
        private bool StarCraftEndTimeHasVal = false;
        public long _StarCraftEndTime;
        /// <summary>
        /// Tag 203, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(203, IsRequired = false)]
        public long StarCraftEndTime
        {
            get => _StarCraftEndTime;
            set {
                _StarCraftEndTime = value;
                StarCraftEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool StarCraftEndTimeSpecified
        {
            get { _ = StarCraftEndTime; return StarCraftEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for TreasureHuntStartTime, tag 204.
        /// </summary>
        private bool TreasureHuntStartTimeHasVal = false;
        public long _TreasureHuntStartTime;
        /// <summary>
        /// Tag 204, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(204, IsRequired = false)]
        public long TreasureHuntStartTime
        {
            get => _TreasureHuntStartTime;
            set {
                _TreasureHuntStartTime = value;
                TreasureHuntStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 204 is written.
        /// </summary>
        public bool TreasureHuntStartTimeSpecified
        {
            get { _ = TreasureHuntStartTime; return TreasureHuntStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 205.
        /// </summary>
        private bool TreasureHuntEndTimeHasVal = false;
        public long _TreasureHuntEndTime;
        /// <summary>
        /// Tag 205, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(205, IsRequired = false)]
        public long TreasureHuntEndTime
        {
            get => _TreasureHuntEndTime;
            set {
                _TreasureHuntEndTime = value;
                TreasureHuntEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns TreasureHuntEndTimeHasVal.
        /// </summary>
        public bool TreasureHuntEndTimeSpecified
        {
            get { _ = TreasureHuntEndTime; return TreasureHuntEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for QiYuanBaoGeStartTime, tag 206.
        /// </summary>
        private bool QiYuanBaoGeStartTimeHasVal = false;
        public long _QiYuanBaoGeStartTime;
        /// <summary>
        /// Tag 206, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(206, IsRequired = false)]
        public long QiYuanBaoGeStartTime
        {
            get => _QiYuanBaoGeStartTime;
            set {
                _QiYuanBaoGeStartTime = value;
                QiYuanBaoGeStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool QiYuanBaoGeStartTimeSpecified
        {
            get { _ = QiYuanBaoGeStartTime; return QiYuanBaoGeStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 207.
        /// </summary>
        private bool QiYuanBaoGeEndTimeHasVal = false;
        public long _QiYuanBaoGeEndTime;
        /// <summary>
        /// Tag 207, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(207, IsRequired = false)]
        public long QiYuanBaoGeEndTime
        {
            get => _QiYuanBaoGeEndTime;
            set {
                _QiYuanBaoGeEndTime = value;
                QiYuanBaoGeEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 207.
        /// </summary>
        public bool QiYuanBaoGeEndTimeSpecified
        {
            get { _ = QiYuanBaoGeEndTime; return QiYuanBaoGeEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for QiYuanActivityBaseId, tag 208.
        /// </summary>
        private bool QiYuanActivityBaseIdHasVal = false;
        public int _QiYuanActivityBaseId;
        /// <summary>
        /// Tag 208 with key 0x80 0x0D, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(208, IsRequired = false)]
        public int QiYuanActivityBaseId
        {
            get => _QiYuanActivityBaseId;
            set {
                _QiYuanActivityBaseId = value;
                QiYuanActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool QiYuanActivityBaseIdSpecified
        {
            get { _ = QiYuanActivityBaseId; return QiYuanActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for MiJuanShopStartTime, tag 209.
        /// </summary>
        private bool MiJuanShopStartTimeHasVal = false;
        public long _MiJuanShopStartTime;
        /// <summary>
        /// Tag 209, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(209, IsRequired = false)]
        public long MiJuanShopStartTime
        {
            get => _MiJuanShopStartTime;
            set {
                _MiJuanShopStartTime = value;
                MiJuanShopStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool MiJuanShopStartTimeSpecified
        {
            get { _ = MiJuanShopStartTime; return MiJuanShopStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 210.
        /// </summary>
        private bool MiJuanShopEndTimeHasVal = false;
        public long _MiJuanShopEndTime;
        /// <summary>
        /// Tag 210, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(210, IsRequired = false)]
        public long MiJuanShopEndTime
        {
            get => _MiJuanShopEndTime;
            set {
                _MiJuanShopEndTime = value;
                MiJuanShopEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 210 is written.
        /// </summary>
        public bool MiJuanShopEndTimeSpecified
        {
            get { _ = MiJuanShopEndTime; return MiJuanShopEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for MiJuanShopActivityBaseId, tag 211.
        /// </summary>
        private bool MiJuanShopActivityBaseIdHasVal = false;
        public int _MiJuanShopActivityBaseId;
        /// <summary>
        /// Tag 211, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(211, IsRequired = false)]
        public int MiJuanShopActivityBaseId
        {
            get => _MiJuanShopActivityBaseId;
            set {
                _MiJuanShopActivityBaseId = value;
                MiJuanShopActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns MiJuanShopActivityBaseIdHasVal.
        /// </summary>
        public bool MiJuanShopActivityBaseIdSpecified
        {
            get { _ = MiJuanShopActivityBaseId; return MiJuanShopActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for MiBaoShopStartTime, tag 212.
        /// </summary>
        private bool MiBaoShopStartTimeHasVal = false;
        public long _MiBaoShopStartTime;
        /// <summary>
        /// Tag 212, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(212, IsRequired = false)]
        public long MiBaoShopStartTime
        {
            get => _MiBaoShopStartTime;
            set {
                _MiBaoShopStartTime = value;
                MiBaoShopStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 212.
        /// </summary>
        public bool MiBaoShopStartTimeSpecified
        {
            get { _ = MiBaoShopStartTime; return MiBaoShopStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 213.
        /// </summary>
        private bool MiBaoShopEndTimeHasVal = false;
        public long _MiBaoShopEndTime;
        /// <summary>
        /// Tag 213, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(213, IsRequired = false)]
        public long MiBaoShopEndTime
        {
            get => _MiBaoShopEndTime;
            set {
                _MiBaoShopEndTime = value;
                MiBaoShopEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool MiBaoShopEndTimeSpecified
        {
            get { _ = MiBaoShopEndTime; return MiBaoShopEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for MiBaoShopActivityBaseId, tag 214.
        /// </summary>
        private bool MiBaoShopActivityBaseIdHasVal = false;
        public int _MiBaoShopActivityBaseId;
        /// <summary>
        /// Tag 214, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(214, IsRequired = false)]
        public int MiBaoShopActivityBaseId
        {
            get => _MiBaoShopActivityBaseId;
            set {
                _MiBaoShopActivityBaseId = value;
                MiBaoShopActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool MiBaoShopActivityBaseIdSpecified
        {
            get { _ = MiBaoShopActivityBaseId; return MiBaoShopActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for XinWuExchangeStartTime, tag 215.
        /// </summary>
        private bool XinWuExchangeStartTimeHasVal = false;
        public long _XinWuExchangeStartTime;
        /// <summary>
        /// Tag 215, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(215, IsRequired = false)]
        public long XinWuExchangeStartTime
        {
            get => _XinWuExchangeStartTime;
            set {
                _XinWuExchangeStartTime = value;
                XinWuExchangeStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool XinWuExchangeStartTimeSpecified
        {
            get { _ = XinWuExchangeStartTime; return XinWuExchangeStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 216.
        /// </summary>
        private bool XinWuExchangeEndTimeHasVal = false;
        public long _XinWuExchangeEndTime;
        /// <summary>
        /// Tag 216 with key 0xC0 0x0D, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(216, IsRequired = false)]
        public long XinWuExchangeEndTime
        {
            get => _XinWuExchangeEndTime;
            set {
                _XinWuExchangeEndTime = value;
                XinWuExchangeEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 216 is written.
        /// </summary>
        public bool XinWuExchangeEndTimeSpecified
        {
            get { _ = XinWuExchangeEndTime; return XinWuExchangeEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for XinWuExchangeActivityBaseId, tag 217.
        /// </summary>
        private bool XinWuExchangeActivityBaseIdHasVal = false;
        public int _XinWuExchangeActivityBaseId;
        /// <summary>
        /// Tag 217, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(217, IsRequired = false)]
        public int XinWuExchangeActivityBaseId
        {
            get => _XinWuExchangeActivityBaseId;
            set {
                _XinWuExchangeActivityBaseId = value;
                XinWuExchangeActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns XinWuExchangeActivityBaseIdHasVal.
        /// </summary>
        public bool XinWuExchangeActivityBaseIdSpecified
        {
            get { _ = XinWuExchangeActivityBaseId; return XinWuExchangeActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for BlackCardTicketStartTime, tag 218.
        /// </summary>
        private bool BlackCardTicketStartTimeHasVal = false;
        public long _BlackCardTicketStartTime;
        /// <summary>
        /// Tag 218, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(218, IsRequired = false)]
        public long BlackCardTicketStartTime
        {
            get => _BlackCardTicketStartTime;
            set {
                _BlackCardTicketStartTime = value;
                BlackCardTicketStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool BlackCardTicketStartTimeSpecified
        {
            get { _ = BlackCardTicketStartTime; return BlackCardTicketStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 219.
        /// </summary>
        private bool BlackCardTicketEndTimeHasVal = false;
        public long _BlackCardTicketEndTime;
        /// <summary>
        /// Tag 219, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(219, IsRequired = false)]
        public long BlackCardTicketEndTime
        {
            get => _BlackCardTicketEndTime;
            set {
                _BlackCardTicketEndTime = value;
                BlackCardTicketEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 219.
        /// </summary>
        public bool BlackCardTicketEndTimeSpecified
        {
            get { _ = BlackCardTicketEndTime; return BlackCardTicketEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for BlackCardBonusStartTime, tag 220, separate from the Ticket pair above.
        /// </summary>
        private bool BlackCardBonusStartTimeHasVal = false;
        public long _BlackCardBonusStartTime;
        /// <summary>
        /// Tag 220, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(220, IsRequired = false)]
        public long BlackCardBonusStartTime
        {
            get => _BlackCardBonusStartTime;
            set {
                _BlackCardBonusStartTime = value;
                BlackCardBonusStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool BlackCardBonusStartTimeSpecified
        {
            get { _ = BlackCardBonusStartTime; return BlackCardBonusStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 221.
        /// </summary>
        private bool BlackCardBonusEndTimeHasVal = false;
        public long _BlackCardBonusEndTime;
        /// <summary>
        /// Tag 221, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(221, IsRequired = false)]
        public long BlackCardBonusEndTime
        {
            get => _BlackCardBonusEndTime;
            set {
                _BlackCardBonusEndTime = value;
                BlackCardBonusEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool BlackCardBonusEndTimeSpecified
        {
            get { _ = BlackCardBonusEndTime; return BlackCardBonusEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for JuBaoPenStartTime, tag 222.
        /// </summary>
        private bool JuBaoPenStartTimeHasVal = false;
        public long _JuBaoPenStartTime;
        /// <summary>
        /// Tag 222, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(222, IsRequired = false)]
        public long JuBaoPenStartTime
        {
            get => _JuBaoPenStartTime;
            set {
                _JuBaoPenStartTime = value;
                JuBaoPenStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 222 is written.
        /// </summary>
        public bool JuBaoPenStartTimeSpecified
        {
            get { _ = JuBaoPenStartTime; return JuBaoPenStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 223.
        /// </summary>
        private bool JuBaoPenEndTimeHasVal = false;
        public long _JuBaoPenEndTime;
        /// <summary>
        /// Tag 223, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(223, IsRequired = false)]
        public long JuBaoPenEndTime
        {
            get => _JuBaoPenEndTime;
            set {
                _JuBaoPenEndTime = value;
                JuBaoPenEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool JuBaoPenEndTimeSpecified
        {
            get { _ = JuBaoPenEndTime; return JuBaoPenEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for LuckyRollRefreshType, tag 224.
        /// </summary>
        private bool LuckyRollRefreshTypeHasVal = false;
        public int _LuckyRollRefreshType;
        /// <summary>
        /// Tag 224 with key 0x80 0x0E, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(224, IsRequired = false)]
        public int LuckyRollRefreshType
        {
            get => _LuckyRollRefreshType;
            set {
                _LuckyRollRefreshType = value;
                LuckyRollRefreshTypeHasVal = true;
            }
        }
        /// <summary>
        /// Returns LuckyRollRefreshTypeHasVal.
        /// </summary>
        public bool LuckyRollRefreshTypeSpecified
        {
            get { _ = LuckyRollRefreshType; return LuckyRollRefreshTypeHasVal; }
        }
        /// <summary>
        /// Flag for QiYuanBaoGeRefreshType, tag 225.
        /// </summary>
        private bool QiYuanBaoGeRefreshTypeHasVal = false;
        public int _QiYuanBaoGeRefreshType;
        /// <summary>
        /// Tag 225, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(225, IsRequired = false)]
        public int QiYuanBaoGeRefreshType
        {
            get => _QiYuanBaoGeRefreshType;
            set {
                _QiYuanBaoGeRefreshType = value;
                QiYuanBaoGeRefreshTypeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 225.
        /// </summary>
        public bool QiYuanBaoGeRefreshTypeSpecified
        {
            get { _ = QiYuanBaoGeRefreshType; return QiYuanBaoGeRefreshTypeHasVal; }
        }
        /// <summary>
        /// Flag for StarWishGroup, tag 226; StarCraftGroup at tag 257 has its own flag.
        /// </summary>
        private bool StarWishGroupHasVal = false;
        public int _StarWishGroup;
        /// <summary>
        /// Tag 226, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(226, IsRequired = false)]
        public int StarWishGroup
        {
            get => _StarWishGroup;
            set {
                _StarWishGroup = value;
                StarWishGroupHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool StarWishGroupSpecified
        {
            get { _ = StarWishGroup; return StarWishGroupHasVal; }
        }
        /// <summary>
        /// Flag for JuBaoPenActivityBaseId, tag 227, the last scalar before the first trigger list.
        /// </summary>
        private bool JuBaoPenActivityBaseIdHasVal = false;
        public int _JuBaoPenActivityBaseId;
        /// <summary>
        /// Tag 227, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(227, IsRequired = false)]
        public int JuBaoPenActivityBaseId
        {
            get => _JuBaoPenActivityBaseId;
            set {
                _JuBaoPenActivityBaseId = value;
                JuBaoPenActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 227 is written.
        /// </summary>
        public bool JuBaoPenActivityBaseIdSpecified
        {
            get { _ = JuBaoPenActivityBaseId; return JuBaoPenActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Repeated tag 232, declared before tags 229 to 231; the tag, not the position, identifies
        /// it on the wire. With no flag or Specified property, protobuf-net writes one entry per
        /// element, each with key 0xC2 0x0E, a length and the nested body, so three triggers give
        /// three entries and an empty list gives none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(232, TypeName = "Shark.SMDActivityTrigger")]
        public System.Collections.Generic.List<global::Shark.SMDActivityTrigger> DirectBuyActivitys = new System.Collections.Generic.List<global::Shark.SMDActivityTrigger>();
        /// <summary>
        /// Flag for JuBaoFuDai, the first single SMDActivityTrigger member. Like the string flags
        /// it is raised even when null is assigned.
        /// </summary>
        private bool JuBaoFuDaiHasVal = false;
        /// <summary>
        /// Starts null. Assigning a trigger here directly leaves the flag false, so it is not
        /// written.
        /// </summary>
        public global::Shark.SMDActivityTrigger _JuBaoFuDai = null;
        /// <summary>
        /// Tag 229, optional sub-message with key 0xAA 0x0E; protobuf-net writes the trigger's own
        /// fields after a length prefix.
        /// </summary>
        [global::ProtoBuf.ProtoMember(229, IsRequired = false)]
        public SMDActivityTrigger JuBaoFuDai
        {
            // Returns the stored reference, so a caller that changes the returned trigger changes
            // what this message will write.
            get => _JuBaoFuDai;
            set {
                _JuBaoFuDai = value;
                JuBaoFuDaiHasVal = true;
            }
        }
        public bool JuBaoFuDaiSpecified
        {
            // Needs both a non-null trigger and the flag. JuBaoFuDai = null after a real trigger
            // leaves the flag true but returns false, so tag 229 is dropped.
            get { return (JuBaoFuDai != null) && JuBaoFuDaiHasVal; }
        }
        /// <summary>
        /// Flag for JuBaoFuDaiLottery, tag 230, raised by any assignment including null.
        /// </summary>
        private bool JuBaoFuDaiLotteryHasVal = false;
        /// <summary>
        /// Starts null; a direct write here bypasses the flag.
        /// </summary>
        public global::Shark.SMDActivityTrigger _JuBaoFuDaiLottery = null;
        /// <summary>
        /// Tag 230, optional sub-message, length-delimited.
        /// </summary>
        [global::ProtoBuf.ProtoMember(230, IsRequired = false)]
        public SMDActivityTrigger JuBaoFuDaiLottery
        {
            get => _JuBaoFuDaiLottery;
            set {
                _JuBaoFuDaiLottery = value;
                JuBaoFuDaiLotteryHasVal = true;
            }
        }
        public bool JuBaoFuDaiLotterySpecified
        {
            // False for null even when the flag is set, so only a non-null assigned trigger is
            // written.
            get { return (JuBaoFuDaiLottery != null) && JuBaoFuDaiLotteryHasVal; }
        }
        /// <summary>
        /// Flag for ActivityPray, tag 231.
        /// </summary>
        private bool ActivityPrayHasVal = false;
        /// <summary>
        /// Starts null; only the property setter raises ActivityPrayHasVal.
        /// </summary>
        public global::Shark.SMDActivityTrigger _ActivityPray = null;
        /// <summary>
        /// Tag 231, optional sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(231, IsRequired = false)]
        public SMDActivityTrigger ActivityPray
        {
            get => _ActivityPray;
            set {
                _ActivityPray = value;
                ActivityPrayHasVal = true;
            }
        }
        public bool ActivityPraySpecified
        {
            // Combines the null check with the flag, as the other trigger members do.
            get { return (ActivityPray != null) && ActivityPrayHasVal; }
        }
        /// <summary>
        /// Flag for JianBaoGeStartTime, tag 233, the first scalar after the trigger group.
        /// </summary>
        private bool JianBaoGeStartTimeHasVal = false;
        public long _JianBaoGeStartTime;
        /// <summary>
        /// Tag 233, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(233, IsRequired = false)]
        public long JianBaoGeStartTime
        {
            get => _JianBaoGeStartTime;
            set {
                _JianBaoGeStartTime = value;
                JianBaoGeStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns JianBaoGeStartTimeHasVal.
        /// </summary>
        public bool JianBaoGeStartTimeSpecified
        {
            get { _ = JianBaoGeStartTime; return JianBaoGeStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 234.
        /// </summary>
        private bool JianBaoGeEndTimeHasVal = false;
        public long _JianBaoGeEndTime;
        /// <summary>
        /// Tag 234, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(234, IsRequired = false)]
        public long JianBaoGeEndTime
        {
            get => _JianBaoGeEndTime;
            set {
                _JianBaoGeEndTime = value;
                JianBaoGeEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 234.
        /// </summary>
        public bool JianBaoGeEndTimeSpecified
        {
            get { _ = JianBaoGeEndTime; return JianBaoGeEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for JianActivityBaseId, tag 235.
        /// </summary>
        private bool JianActivityBaseIdHasVal = false;
        public int _JianActivityBaseId;
        /// <summary>
        /// Tag 235, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(235, IsRequired = false)]
        public int JianActivityBaseId
        {
            get => _JianActivityBaseId;
            set {
                _JianActivityBaseId = value;
                JianActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool JianActivityBaseIdSpecified
        {
            get { _ = JianActivityBaseId; return JianActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for NiuDanJiStartTime, tag 236.
        /// </summary>
        private bool NiuDanJiStartTimeHasVal = false;
        public long _NiuDanJiStartTime;
        /// <summary>
        /// Tag 236, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(236, IsRequired = false)]
        public long NiuDanJiStartTime
        {
            get => _NiuDanJiStartTime;
            set {
                _NiuDanJiStartTime = value;
                NiuDanJiStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool NiuDanJiStartTimeSpecified
        {
            get { _ = NiuDanJiStartTime; return NiuDanJiStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 237.
        /// </summary>
        private bool NiuDanJiEndTimeHasVal = false;
        public long _NiuDanJiEndTime;
        /// <summary>
        /// Tag 237, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(237, IsRequired = false)]
        public long NiuDanJiEndTime
        {
            get => _NiuDanJiEndTime;
            set {
                _NiuDanJiEndTime = value;
                NiuDanJiEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 237 is written.
        /// </summary>
        public bool NiuDanJiEndTimeSpecified
        {
            get { _ = NiuDanJiEndTime; return NiuDanJiEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for NiuDanJiActivityBaseId, tag 238.
        /// </summary>
        private bool NiuDanJiActivityBaseIdHasVal = false;
        public int _NiuDanJiActivityBaseId;
        /// <summary>
        /// Tag 238, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(238, IsRequired = false)]
        public int NiuDanJiActivityBaseId
        {
            get => _NiuDanJiActivityBaseId;
            set {
                _NiuDanJiActivityBaseId = value;
                NiuDanJiActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool NiuDanJiActivityBaseIdSpecified
        {
            get { _ = NiuDanJiActivityBaseId; return NiuDanJiActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Repeated tag 239 of triggers, created empty with the object so callers can Add without a
        /// null check. Decoding into an instance that already holds items appends to them, since
        /// OverwriteList is not set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(239, TypeName = "Shark.SMDActivityTrigger")]
        public System.Collections.Generic.List<global::Shark.SMDActivityTrigger> DirectPurchaseActivities = new System.Collections.Generic.List<global::Shark.SMDActivityTrigger>();

        /// <summary>
        /// Flag for MergeDirectBuyActivity, tag 240, raised on any assignment including null.
        /// </summary>
        private bool MergeDirectBuyActivityHasVal = false;
        /// <summary>
        /// Starts null; a direct write skips the flag and keeps the trigger off the wire.
        /// </summary>
        public global::Shark.SMDActivityTrigger _MergeDirectBuyActivity = null;
        /// <summary>
        /// Tag 240 with key 0x82 0x0F, optional length-delimited sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(240, IsRequired = false)]
        public SMDActivityTrigger MergeDirectBuyActivity
        {
            get => _MergeDirectBuyActivity;
            set {
                _MergeDirectBuyActivity = value;
                MergeDirectBuyActivityHasVal = true;
            }
        }
        public bool MergeDirectBuyActivitySpecified
        {
            // Returns true only when MergeDirectBuyActivity is non-null and was assigned through
            // the property.
            get { return (MergeDirectBuyActivity != null) && MergeDirectBuyActivityHasVal; }
        }
        /// <summary>
        /// Repeated tag 241. Order is kept: elements are written in list order and appended in wire
        /// order when read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(241, TypeName = "Shark.SMDActivityTrigger")]
        public System.Collections.Generic.List<global::Shark.SMDActivityTrigger> MergeRankActivitys = new System.Collections.Generic.List<global::Shark.SMDActivityTrigger>();

        /// <summary>
        /// Flag for MergeRechargeActivity, tag 242.
        /// </summary>
        private bool MergeRechargeActivityHasVal = false;
        /// <summary>
        /// Starts null; only the property setter raises the flag.
        /// </summary>
        public global::Shark.SMDActivityTrigger _MergeRechargeActivity = null;
        /// <summary>
        /// Tag 242, optional sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(242, IsRequired = false)]
        public SMDActivityTrigger MergeRechargeActivity
        {
            get => _MergeRechargeActivity;
            set {
                _MergeRechargeActivity = value;
                MergeRechargeActivityHasVal = true;
            }
        }
        public bool MergeRechargeActivitySpecified
        {
            // A null MergeRechargeActivity returns false whatever the flag holds.
            get { return (MergeRechargeActivity != null) && MergeRechargeActivityHasVal; }
        }
        /// <summary>
        /// Repeated tag 243 with no presence flag; whether anything is written depends only on the
        /// list having elements.
        /// </summary>
        [global::ProtoBuf.ProtoMember(243, TypeName = "Shark.SMDActivityTrigger")]
        public System.Collections.Generic.List<global::Shark.SMDActivityTrigger> RechargeActivitys = new System.Collections.Generic.List<global::Shark.SMDActivityTrigger>();

        /// <summary>
        /// Repeated tag 244, initialised empty like the other four lists; replacing the field with
        /// another list changes what is written without touching any flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(244, TypeName = "Shark.SMDActivityTrigger")]
        public System.Collections.Generic.List<global::Shark.SMDActivityTrigger> ZaDanActivitys = new System.Collections.Generic.List<global::Shark.SMDActivityTrigger>();

        /// <summary>
        /// Flag for BaiWanActivityStartTime, tag 245; BaiWanActivityStartTime2 at tag 253 is
        /// flagged separately.
        /// </summary>
        private bool BaiWanActivityStartTimeHasVal = false;
        public long _BaiWanActivityStartTime;
        /// <summary>
        /// Tag 245, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(245, IsRequired = false)]
        public long BaiWanActivityStartTime
        {
            get => _BaiWanActivityStartTime;
            set {
                _BaiWanActivityStartTime = value;
                BaiWanActivityStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns BaiWanActivityStartTimeHasVal.
        /// </summary>
        public bool BaiWanActivityStartTimeSpecified
        {
            get { _ = BaiWanActivityStartTime; return BaiWanActivityStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 246.
        /// </summary>
        private bool BaiWanActivityEndTimeHasVal = false;
        public long _BaiWanActivityEndTime;
        /// <summary>
        /// Tag 246, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(246, IsRequired = false)]
        public long BaiWanActivityEndTime
        {
            get => _BaiWanActivityEndTime;
            set {
                _BaiWanActivityEndTime = value;
                BaiWanActivityEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 246.
        /// </summary>
        public bool BaiWanActivityEndTimeSpecified
        {
            get { _ = BaiWanActivityEndTime; return BaiWanActivityEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for NewDirectBuyGiftActId, tag 247, independent of DirectBuyGiftActId at tag 196.
        /// </summary>
        private bool NewDirectBuyGiftActIdHasVal = false;
        public int _NewDirectBuyGiftActId;
        /// <summary>
        /// Tag 247, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(247, IsRequired = false)]
        public int NewDirectBuyGiftActId
        {
            get => _NewDirectBuyGiftActId;
            set {
                _NewDirectBuyGiftActId = value;
                NewDirectBuyGiftActIdHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool NewDirectBuyGiftActIdSpecified
        {
            get { _ = NewDirectBuyGiftActId; return NewDirectBuyGiftActIdHasVal; }
        }
        /// <summary>
        /// Flag for NewDirectBuyGiftEndTime, tag 248.
        /// </summary>
        private bool NewDirectBuyGiftEndTimeHasVal = false;
        public long _NewDirectBuyGiftEndTime;
        /// <summary>
        /// Tag 248 with key 0xC0 0x0F, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(248, IsRequired = false)]
        public long NewDirectBuyGiftEndTime
        {
            get => _NewDirectBuyGiftEndTime;
            set {
                _NewDirectBuyGiftEndTime = value;
                NewDirectBuyGiftEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool NewDirectBuyGiftEndTimeSpecified
        {
            get { _ = NewDirectBuyGiftEndTime; return NewDirectBuyGiftEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for NewDirectBuyGiftStartTime, tag 249.
        /// </summary>
        private bool NewDirectBuyGiftStartTimeHasVal = false;
        public long _NewDirectBuyGiftStartTime;
        /// <summary>
        /// Tag 249, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(249, IsRequired = false)]
        public long NewDirectBuyGiftStartTime
        {
            get => _NewDirectBuyGiftStartTime;
            set {
                _NewDirectBuyGiftStartTime = value;
                NewDirectBuyGiftStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 249 is written.
        /// </summary>
        public bool NewDirectBuyGiftStartTimeSpecified
        {
            get { _ = NewDirectBuyGiftStartTime; return NewDirectBuyGiftStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for ChongJiGiftActivity, the last single trigger, tag 250.
        /// </summary>
        private bool ChongJiGiftActivityHasVal = false;
        /// <summary>
        /// Starts null; the setter, not a direct write, raises the flag.
        /// </summary>
        public global::Shark.SMDActivityTrigger _ChongJiGiftActivity = null;
        /// <summary>
        /// Tag 250, optional sub-message, length-delimited.
        /// </summary>
        [global::ProtoBuf.ProtoMember(250, IsRequired = false)]
        public SMDActivityTrigger ChongJiGiftActivity
        {
            get => _ChongJiGiftActivity;
            set {
                _ChongJiGiftActivity = value;
                ChongJiGiftActivityHasVal = true;
            }
        }
        public bool ChongJiGiftActivitySpecified
        {
            // Requires a non-null ChongJiGiftActivity and the flag; null set through the property
            // returns false.
            get { return (ChongJiGiftActivity != null) && ChongJiGiftActivityHasVal; }
        }
        /// <summary>
        /// Flag for BaiWanJiJieRefreshType, tag 251.
        /// </summary>
        private bool BaiWanJiJieRefreshTypeHasVal = false;
        public int _BaiWanJiJieRefreshType;
        /// <summary>
        /// Tag 251, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(251, IsRequired = false)]
        public int BaiWanJiJieRefreshType
        {
            get => _BaiWanJiJieRefreshType;
            set {
                _BaiWanJiJieRefreshType = value;
                BaiWanJiJieRefreshTypeHasVal = true;
            }
        }
        /// <summary>
        /// Returns BaiWanJiJieRefreshTypeHasVal.
        /// </summary>
        public bool BaiWanJiJieRefreshTypeSpecified
        {
            get { _ = BaiWanJiJieRefreshType; return BaiWanJiJieRefreshTypeHasVal; }
        }
        /// <summary>
        /// Flag for BaiWanJiJieRefreshType2, tag 252.
        /// </summary>
        private bool BaiWanJiJieRefreshType2HasVal = false;
        public int _BaiWanJiJieRefreshType2;
        /// <summary>
        /// Tag 252, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(252, IsRequired = false)]
        public int BaiWanJiJieRefreshType2
        {
            get => _BaiWanJiJieRefreshType2;
            set {
                _BaiWanJiJieRefreshType2 = value;
                BaiWanJiJieRefreshType2HasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool BaiWanJiJieRefreshType2Specified
        {
            get { _ = BaiWanJiJieRefreshType2; return BaiWanJiJieRefreshType2HasVal; }
        }
        /// <summary>
        /// Flag for BaiWanActivityStartTime2, tag 253.
        /// </summary>
        private bool BaiWanActivityStartTime2HasVal = false;
        public long _BaiWanActivityStartTime2;
        /// <summary>
        /// Tag 253, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(253, IsRequired = false)]
        public long BaiWanActivityStartTime2
        {
            get => _BaiWanActivityStartTime2;
            set {
                _BaiWanActivityStartTime2 = value;
                BaiWanActivityStartTime2HasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 253.
        /// </summary>
        public bool BaiWanActivityStartTime2Specified
        {
            get { _ = BaiWanActivityStartTime2; return BaiWanActivityStartTime2HasVal; }
        }
        /// <summary>
        /// Flag for tag 254.
        /// </summary>
        private bool BaiWanActivityEndTime2HasVal = false;
        public long _BaiWanActivityEndTime2;
        /// <summary>
        /// Tag 254, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(254, IsRequired = false)]
        public long BaiWanActivityEndTime2
        {
            get => _BaiWanActivityEndTime2;
            set {
                _BaiWanActivityEndTime2 = value;
                BaiWanActivityEndTime2HasVal = true;
            }
        }
        /// <summary>
        /// True only after the setter has run.
        /// </summary>
        public bool BaiWanActivityEndTime2Specified
        {
            get { _ = BaiWanActivityEndTime2; return BaiWanActivityEndTime2HasVal; }
        }
        /// <summary>
        /// Flag for StarCraftActivityId, tag 255.
        /// </summary>
        private bool StarCraftActivityIdHasVal = false;
        public int _StarCraftActivityId;
        /// <summary>
        /// Tag 255 with key 0xF8 0x0F, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(255, IsRequired = false)]
        public int StarCraftActivityId
        {
            get => _StarCraftActivityId;
            set {
                _StarCraftActivityId = value;
                StarCraftActivityIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool StarCraftActivityIdSpecified
        {
            get { _ = StarCraftActivityId; return StarCraftActivityIdHasVal; }
        }
        /// <summary>
        /// Flag for StarCraftBaseId, tag 256.
        /// </summary>
        private bool StarCraftBaseIdHasVal = false;
        public int _StarCraftBaseId;
        /// <summary>
        /// Tag 256 with key 0x80 0x10, optional int; keys stay at two bytes up to tag 2047.
        /// </summary>
        [global::ProtoBuf.ProtoMember(256, IsRequired = false)]
        public int StarCraftBaseId
        {
            get => _StarCraftBaseId;
            set {
                _StarCraftBaseId = value;
                StarCraftBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Decides whether tag 256 is written.
        /// </summary>
        public bool StarCraftBaseIdSpecified
        {
            get { _ = StarCraftBaseId; return StarCraftBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for StarCraftGroup, tag 257.
        /// </summary>
        private bool StarCraftGroupHasVal = false;
        public int _StarCraftGroup;
        /// <summary>
        /// Tag 257, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(257, IsRequired = false)]
        public int StarCraftGroup
        {
            get => _StarCraftGroup;
            set {
                _StarCraftGroup = value;
                StarCraftGroupHasVal = true;
            }
        }
        /// <summary>
        /// Returns StarCraftGroupHasVal.
        /// </summary>
        public bool StarCraftGroupSpecified
        {
            get { _ = StarCraftGroup; return StarCraftGroupHasVal; }
        }
        /// <summary>
        /// Flag for RongYaoLotteryStartTime, tag 258.
        /// </summary>
        private bool RongYaoLotteryStartTimeHasVal = false;
        public long _RongYaoLotteryStartTime;
        /// <summary>
        /// Tag 258, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(258, IsRequired = false)]
        public long RongYaoLotteryStartTime
        {
            get => _RongYaoLotteryStartTime;
            set {
                _RongYaoLotteryStartTime = value;
                RongYaoLotteryStartTimeHasVal = true;
            }
        }
        /// <summary>
        /// True after assignment through the property.
        /// </summary>
        public bool RongYaoLotteryStartTimeSpecified
        {
            get { _ = RongYaoLotteryStartTime; return RongYaoLotteryStartTimeHasVal; }
        }
        /// <summary>
        /// Flag for tag 259.
        /// </summary>
        private bool RongYaoLotteryEndTimeHasVal = false;
        public long _RongYaoLotteryEndTime;
        /// <summary>
        /// Tag 259, optional long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(259, IsRequired = false)]
        public long RongYaoLotteryEndTime
        {
            get => _RongYaoLotteryEndTime;
            set {
                _RongYaoLotteryEndTime = value;
                RongYaoLotteryEndTimeHasVal = true;
            }
        }
        /// <summary>
        /// Gates tag 259.
        /// </summary>
        public bool RongYaoLotteryEndTimeSpecified
        {
            get { _ = RongYaoLotteryEndTime; return RongYaoLotteryEndTimeHasVal; }
        }
        /// <summary>
        /// Flag for RongYaoLotteryActivityBaseId, tag 260.
        /// </summary>
        private bool RongYaoLotteryActivityBaseIdHasVal = false;
        public int _RongYaoLotteryActivityBaseId;
        /// <summary>
        /// Tag 260, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(260, IsRequired = false)]
        public int RongYaoLotteryActivityBaseId
        {
            get => _RongYaoLotteryActivityBaseId;
            set {
                _RongYaoLotteryActivityBaseId = value;
                RongYaoLotteryActivityBaseIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns the flag.
        /// </summary>
        public bool RongYaoLotteryActivityBaseIdSpecified
        {
            get { _ = RongYaoLotteryActivityBaseId; return RongYaoLotteryActivityBaseIdHasVal; }
        }
        /// <summary>
        /// Flag for RongYaoLotteryParmsec, tag 261. The name is used the same way in all its parts,
        /// which protobuf-net relies on to pair it with its Specified property.
        /// </summary>
        private bool RongYaoLotteryParmsecHasVal = false;
        public int _RongYaoLotteryParmsec;
        /// <summary>
        /// Tag 261, optional int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(261, IsRequired = false)]
        public int RongYaoLotteryParmsec
        {
            get => _RongYaoLotteryParmsec;
            set {
                _RongYaoLotteryParmsec = value;
                RongYaoLotteryParmsecHasVal = true;
            }
        }
        /// <summary>
        /// Only the flag counts.
        /// </summary>
        public bool RongYaoLotteryParmsecSpecified
        {
            get { _ = RongYaoLotteryParmsec; return RongYaoLotteryParmsecHasVal; }
        }
        /// <summary>
        /// Flag for CardXunBaoRewardId, the highest tag in the class.
        /// </summary>
        private bool CardXunBaoRewardIdHasVal = false;
        public int _CardXunBaoRewardId;
        /// <summary>
        /// Tag 262 with key 0xB0 0x10, optional int. A new member needs an unused tag number here,
        /// because reusing one would let older peers read the new value into the wrong member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(262, IsRequired = false)]
        public int CardXunBaoRewardId
        {
            get => _CardXunBaoRewardId;
            set {
                _CardXunBaoRewardId = value;
                CardXunBaoRewardIdHasVal = true;
            }
        }
        /// <summary>
        /// Returns CardXunBaoRewardIdHasVal, true only after the CardXunBaoRewardId setter has run.
        /// </summary>
        public bool CardXunBaoRewardIdSpecified
        {
            get { _ = CardXunBaoRewardId; return CardXunBaoRewardIdHasVal; }
        }
    }
}
