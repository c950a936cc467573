/*
 * Defines protobuf-net message classes for a friend list, weekly and lifetime send and receive
 * counters, offline messages and auction items, and tags each class with a ushort through
 * MessageAttribute. Every scalar or nested member has four parts: a public backing field, a
 * property whose setter stores the value and raises a private has-value flag, a read-only
 * ...Specified property that reports that flag, and the flag itself. For reference-typed members,
 * ...Specified also requires a non-null value. SMDFriendMember is the shared player record, nested
 * by friend units, other-friend units, the recent list and offline messages. Repeated members are
 * lists created empty at construction, so a new instance holds no entries rather than null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Shark {
    /// <summary>
    /// Top-level friend state. It holds four lists (friends, other friends, send records, recents),
    /// a byte-array count and six int counters for weekly and lifetime sends and receives.
    /// </summary>
    [global::MessageAttribute((ushort)1883)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDFriend {
        /// <summary>
        /// This backing field is public, so code that writes _FriendCount directly skips the setter
        /// and leaves FriendCountHasVal false. FriendCountSpecified then stays false even when
        /// bytes are present, so assign through FriendCount to mark the member as set.
        /// </summary>
        public byte[] _FriendCount;
        /// <summary>
        /// The number 2 is the wire tag, and the tag, not the declaration order, decides how the
        /// member is encoded. Friends below uses tag 1. Renumbering any member stops data written
        /// under the old tags from landing in the same member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public byte[] FriendCount {
            get { return _FriendCount; }
            // Assigning null still raises the flag; FriendCountSpecified handles that case with
            // its own null check.
            set { _FriendCount = value; FriendCountHasVal = true; }
        }
        /// <summary>
        /// True only after a non-null array was assigned through the setter. For example,
        /// FriendCount = new byte[0] gives true, while FriendCount = null gives false even though
        /// FriendCountHasVal became true.
        /// </summary>
        public bool FriendCountSpecified {
            get { return FriendCount != null && FriendCountHasVal; }
        }
        /// <summary>
        /// Starts false, so a newly built SMDFriend reports FriendCount as unset until the setter
        /// runs, including when the serializer assigns it through the property.
        /// </summary>
        private bool FriendCountHasVal = false;
        /// <summary>
        /// Repeated member under tag 1. Each list entry is one SMDFriendUnit, and decoding adds
        /// entries to the list created here rather than replacing it with null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDFriendUnit")]
        public System.Collections.Generic.List<SMDFriendUnit> Friends = new System.Collections.Generic.List<SMDFriendUnit>();
        /// <summary>
        /// Each entry is a whole SMDOtherFriendUnit holding a guid, a time and an optional
        /// SMDFriendMember, not a bare id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDOtherFriendUnit")]
        public System.Collections.Generic.List<SMDOtherFriendUnit> 
            OtherFirendGuid = new System.Collections.Generic.List<SMDOtherFriendUnit>();
        /// <summary>
        /// Each entry is an SMDFriendSendItemRecord with a guid, a day and a count. Nothing here
        /// stops two entries from sharing a guid or a day.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.SMDFriendSendItemRecord")]
        public System.Collections.Generic.List<SMDFriendSendItemRecord> SendItemRecord = new System.Collections.Generic.List<SMDFriendSendItemRecord>();
        /// <summary>
        /// Recents holds SMDFriendMember records directly, not SMDFriendUnit, so its entries carry
        /// no FriendPoint, Type, Group or day values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, TypeName = "Shark.SMDFriendMember")]
        public System.Collections.Generic.List<SMDFriendMember> Recents = new System.Collections.Generic.List<SMDFriendMember>();
        /// <summary>
        /// For a value-type member the flag is the only way to tell unset from zero, because both
        /// read as 0 through the property.
        /// </summary>
        public int _WeekReceiveCount;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int WeekReceiveCount {
            get { return _WeekReceiveCount; }
            // Setting 0 still raises the flag. WeekReceiveCount = 0 makes
            // WeekReceiveCountSpecified true, while a never-set instance, which also reads 0,
            // reports false.
            set { _WeekReceiveCount = value; WeekReceiveCountHasVal = true; }
        }
        /// <summary>
        /// With no null case for an int, the result depends only on WeekReceiveCountHasVal.
        /// </summary>
        public bool WeekReceiveCountSpecified {
            get { var x = WeekReceiveCount; return WeekReceiveCountHasVal; }
        }
        private bool WeekReceiveCountHasVal = false;
        /// <summary>
        /// Same four-part pattern as WeekReceiveCount. A new member needs its field, property,
        /// ...Specified getter and flag all added together, or its set/unset state will not be
        /// tracked.
        /// </summary>
        public int _WeekSendCount;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int WeekSendCount {
            get { return _WeekSendCount; }
            set { _WeekSendCount = value; WeekSendCountHasVal = true; }
        }
        public bool WeekSendCountSpecified {
            get { var x = WeekSendCount; return WeekSendCountHasVal; }
        }
        private bool WeekSendCountHasVal = false;
        /// <summary>
        /// Stored as an int under tag 8. This class does not compare the week-time fields with the
        /// week counters or reset either one; it only carries them.
        /// </summary>
        public int _LastReceiveWeekTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int LastReceiveWeekTime {
            get { return _LastReceiveWeekTime; }
            set { _LastReceiveWeekTime = value; LastReceiveWeekTimeHasVal = true; }
        }
        public bool LastReceiveWeekTimeSpecified {
            get { var x = LastReceiveWeekTime; return LastReceiveWeekTimeHasVal; }
        }
        private bool LastReceiveWeekTimeHasVal = false;
        /// <summary>
        /// Tag 9 pairs by name with LastReceiveWeekTime at tag 8, but each has its own flag, so one
        /// can be specified without the other.
        /// </summary>
        public int _LastSendWeekTime;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public int LastSendWeekTime {
            get { return _LastSendWeekTime; }
            set { _LastSendWeekTime = value; LastSendWeekTimeHasVal = true; }
        }
        public bool LastSendWeekTimeSpecified {
            get { var x = LastSendWeekTime; return LastSendWeekTimeHasVal; }
        }
        private bool LastSendWeekTimeHasVal = false;
        /// <summary>
        /// The lifetime counters at tags 10 and 11 are separate from the weekly counters at tags 6
        /// and 7. No code in this class adds one to the other.
        /// </summary>
        public int _HistoryReceiveCount;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int HistoryReceiveCount {
            get { return _HistoryReceiveCount; }
            set { _HistoryReceiveCount = value; HistoryReceiveCountHasVal = true; }
        }
        public bool HistoryReceiveCountSpecified {
            get { var x = HistoryReceiveCount; return HistoryReceiveCountHasVal; }
        }
        private bool HistoryReceiveCountHasVal = false;
        /// <summary>
        /// HistorySendCount follows the same flag rules; setting it to 0 still marks it specified.
        /// </summary>
        public int _HistorySendCount;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int HistorySendCount {
            get { return _HistorySendCount; }
            set { _HistorySendCount = value; HistorySendCountHasVal = true; }
        }
        public bool HistorySendCountSpecified {
            get { var x = HistorySendCount; return HistorySendCountHasVal; }
        }
        private bool HistorySendCountHasVal = false;
    }

    /// <summary>
    /// One entry of SMDFriend.SendItemRecord: a long guid, an int day and an int count, all using
    /// the same flag pattern.
    /// </summary>
    [global::MessageAttribute((ushort)1884)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDFriendSendItemRecord {
        /// <summary>
        /// The guid is a long, the same type used for SMDFriendMember.Guid and
        /// SMDOtherFriendUnit.Guid.
        /// </summary>
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified {
            get { var x = Guid; return GuidHasVal; }
        }
        private bool GuidHasVal = false;
        /// <summary>
        /// SendDay and SendCount are independent members; changing the day does not clear the
        /// count.
        /// </summary>
        public int _SendDay;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int SendDay {
            get { return _SendDay; }
            set { _SendDay = value; SendDayHasVal = true; }
        }
        public bool SendDaySpecified {
            get { var x = SendDay; return SendDayHasVal; }
        }
        private bool SendDayHasVal = false;
        public int _SendCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int SendCount {
            get { return _SendCount; }
            set { _SendCount = value; SendCountHasVal = true; }
        }
        public bool SendCountSpecified {
            get { var x = SendCount; return SendCountHasVal; }
        }
        private bool SendCountHasVal = false;
    }

    /// <summary>
    /// An entry of SMDFriend.OtherFirendGuid. It has two required long values and an optional
    /// nested SMDFriendMember.
    /// </summary>
    [global::MessageAttribute((ushort)1885)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDOtherFriendUnit {
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified {
            get { var x = Guid; return GuidHasVal; }
        }
        private bool GuidHasVal = false;
        /// <summary>
        /// Time is a long here, while the week-time fields in SMDFriend are ints, so the two cannot
        /// be copied into each other without a narrowing cast.
        /// </summary>
        public long _Time;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Time {
            get { return _Time; }
            set { _Time = value; TimeHasVal = true; }
        }
        public bool TimeSpecified {
            get { var x = Time; return TimeHasVal; }
        }
        private bool TimeHasVal = false;
        public SMDFriendMember _OtherFriendMember;
        /// <summary>
        /// IsRequired = false marks this nested member as optional, unlike the required Guid and
        /// Time above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public SMDFriendMember OtherFriendMember {
            get { return _OtherFriendMember; }
            set { _OtherFriendMember = value; OtherFriendMemberHasVal = true; }
        }
        public bool OtherFriendMemberSpecified {
            // For example, a unit built without touching OtherFriendMember reports false, and so
            // does one given OtherFriendMember = null. Only a non-null SMDFriendMember assigned
            // through the setter reports true.
            get { return OtherFriendMember != null && OtherFriendMemberHasVal; }
        }
        private bool OtherFriendMemberHasVal = false;
    }

    /// <summary>
    /// An entry of SMDFriend.Friends. It wraps an SMDFriendMember with point, type, group, a
    /// verification flag and two day-scoped values.
    /// </summary>
    [global::MessageAttribute((ushort)1886)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDFriendUnit {
        /// <summary>
        /// Member is a reference marked IsRequired = true, yet nothing here creates it. A new
        /// SMDFriendUnit holds null and reports MemberSpecified false until a record is assigned.
        /// </summary>
        public SMDFriendMember _Member;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public SMDFriendMember Member {
            get { return _Member; }
            set { _Member = value; MemberHasVal = true; }
        }
        public bool MemberSpecified {
            get { return Member != null && MemberHasVal; }
        }
        private bool MemberHasVal = false;
        /// <summary>
        /// FriendPoint and DayFriendPoint at tag 7 are stored separately; this class never derives
        /// one from the other.
        /// </summary>
        public int _FriendPoint;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int FriendPoint {
            get { return _FriendPoint; }
            set { _FriendPoint = value; FriendPointHasVal = true; }
        }
        public bool FriendPointSpecified {
            get { var x = FriendPoint; return FriendPointHasVal; }
        }
        private bool FriendPointHasVal = false;
        /// <summary>
        /// Type and Group are plain ints with no value checks here; any number is accepted.
        /// </summary>
        public int _Type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Type {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified {
            get { var x = Type; return TypeHasVal; }
        }
        private bool TypeHasVal = false;
        public int _Group;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int Group {
            get { return _Group; }
            set { _Group = value; GroupHasVal = true; }
        }
        public bool GroupSpecified {
            get { var x = Group; return GroupHasVal; }
        }
        private bool GroupHasVal = false;
        /// <summary>
        /// For this bool, assigning false still raises IsVerifHasVal, so IsVerifSpecified separates
        /// an explicit false from never set.
        /// </summary>
        public bool _IsVerif;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public bool IsVerif {
            get { return _IsVerif; }
            set { _IsVerif = value; IsVerifHasVal = true; }
        }
        public bool IsVerifSpecified {
            get { var x = IsVerif; return IsVerifHasVal; }
        }
        private bool IsVerifHasVal = false;
        /// <summary>
        /// DayTime is an int stored independently of DayFriendPoint; nothing here clears the point
        /// value when the day changes.
        /// </summary>
        public int _DayTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int DayTime {
            get { return _DayTime; }
            set { _DayTime = value; DayTimeHasVal = true; }
        }
        public bool DayTimeSpecified {
            get { var x = DayTime; return DayTimeHasVal; }
        }
        private bool DayTimeHasVal = false;
        public int _DayFriendPoint;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int DayFriendPoint {
            get { return _DayFriendPoint; }
            set { _DayFriendPoint = value; DayFriendPointHasVal = true; }
        }
        public bool DayFriendPointSpecified {
            get { var x = DayFriendPoint; return DayFriendPointHasVal; }
        }
        private bool DayFriendPointHasVal = false;
    }

    /// <summary>
    /// The shared player record, used by SMDFriendUnit.Member,
    /// SMDOtherFriendUnit.OtherFriendMember, SMDFriend.Recents and
    /// SMDFriendOfflineMsgUnit.FriendMember. All twelve members are marked IsRequired = true.
    /// </summary>
    [global::MessageAttribute((ushort)1887)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDFriendMember {
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public bool GuidSpecified {
            get { var x = Guid; return GuidHasVal; }
        }
        private bool GuidHasVal = false;
        public string _Name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string Name {
            get { return _Name; }
            // Assigning null raises NameHasVal, but NameSpecified still reports false because of
            // its null check.
            set { _Name = value; NameHasVal = true; }
        }
        public bool NameSpecified {
            get { return Name != null && NameHasVal; }
        }
        private bool NameHasVal = false;
        public int _Level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Level {
            get { return _Level; }
            set { _Level = value; LevelHasVal = true; }
        }
        public bool LevelSpecified {
            get { var x = Level; return LevelHasVal; }
        }
        private bool LevelHasVal = false;
        /// <summary>
        /// Menpai, Portrait, Level and Sex are plain ints; this class attaches no meaning or range
        /// to their values.
        /// </summary>
        public int _Menpai;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int Menpai {
            get { return _Menpai; }
            set { _Menpai = value; MenpaiHasVal = true; }
        }
        public bool MenpaiSpecified {
            get { var x = Menpai; return MenpaiHasVal; }
        }
        private bool MenpaiHasVal = false;
        public int _Portrait;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int Portrait {
            get { return _Portrait; }
            set { _Portrait = value; PortraitHasVal = true; }
        }
        public bool PortraitSpecified {
            get { var x = Portrait; return PortraitHasVal; }
        }
        private bool PortraitHasVal = false;
        /// <summary>
        /// GuildId and Guildname at tag 11 are separate members with separate flags, and nothing
        /// keeps the id and the name in step.
        /// </summary>
        public long _GuildId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public long GuildId {
            get { return _GuildId; }
            set { _GuildId = value; GuildIdHasVal = true; }
        }
        public bool GuildIdSpecified {
            get { var x = GuildId; return GuildIdHasVal; }
        }
        private bool GuildIdHasVal = false;
        /// <summary>
        /// The lowercase name carries through to isOnlineSpecified, so the flag property's name
        /// still matches the member it reports on.
        /// </summary>
        public bool _isOnline;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public bool isOnline {
            get { return _isOnline; }
            set { _isOnline = value; isOnlineHasVal = true; }
        }
        public bool isOnlineSpecified {
            get { var x = isOnline; return isOnlineHasVal; }
        }
        private bool isOnlineHasVal = false;
        public int _ObjId;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public int ObjId {
            get { return _ObjId; }
            set { _ObjId = value; ObjIdHasVal = true; }
        }
        public bool ObjIdSpecified {
            get { var x = ObjId; return ObjIdHasVal; }
        }
        private bool ObjIdHasVal = false;
        /// <summary>
        /// CombatValue is a long while ReamlLevel and Level are ints; copying it into an int would
        /// need a narrowing cast.
        /// </summary>
        public long _CombatValue;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
        public long CombatValue {
            get { return _CombatValue; }
            set { _CombatValue = value; CombatValueHasVal = true; }
        }
        public bool CombatValueSpecified {
            get { var x = CombatValue; return CombatValueHasVal; }
        }
        private bool CombatValueHasVal = false;
        public int _ReamlLevel;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
        public int ReamlLevel {
            get { return _ReamlLevel; }
            set { _ReamlLevel = value; ReamlLevelHasVal = true; }
        }
        public bool ReamlLevelSpecified {
            get { var x = ReamlLevel; return ReamlLevelHasVal; }
        }
        private bool ReamlLevelHasVal = false;
        public string _Guildname;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public string Guildname {
            get { return _Guildname; }
            set { _Guildname = value; GuildnameHasVal = true; }
        }
        public bool GuildnameSpecified {
            // Same null-and-flag test as NameSpecified, applied to Guildname.
            get { return Guildname != null && GuildnameHasVal; }
        }
        private bool GuildnameHasVal = false;
        public int _Sex;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
        public int Sex {
            get { return _Sex; }
            set { _Sex = value; SexHasVal = true; }
        }
        public bool SexSpecified {
            get { var x = Sex; return SexHasVal; }
        }
        private bool SexHasVal = false;
    }

    /// <summary>
    /// One offline message. Tags 1 to 7 and 11 are marked required, tags 8 to 10 are lists, and
    /// tags 12 to 25 are optional, covering nested records, sound bytes and display values. Each
    /// scalar member keeps its own has-value flag.
    /// </summary>
    [global::MessageAttribute((ushort)1888)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDFriendOfflineMsgUnit {
        /// <summary>
        /// SenderGuid and RecGuid are both long and both required; nothing here checks that they
        /// differ.
        /// </summary>
        public long _SenderGuid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long SenderGuid {
            get { return _SenderGuid; }
            set { _SenderGuid = value; SenderGuidHasVal = true; }
        }
        public bool SenderGuidSpecified {
            get { var x = SenderGuid; return SenderGuidHasVal; }
        }
        private bool SenderGuidHasVal = false;
        public long _RecGuid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long RecGuid {
            get { return _RecGuid; }
            set { _RecGuid = value; RecGuidHasVal = true; }
        }
        public bool RecGuidSpecified {
            get { var x = RecGuid; return RecGuidHasVal; }
        }
        private bool RecGuidHasVal = false;
        public long _SendTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long SendTime {
            get { return _SendTime; }
            set { _SendTime = value; SendTimeHasVal = true; }
        }
        public bool SendTimeSpecified {
            get { var x = SendTime; return SendTimeHasVal; }
        }
        private bool SendTimeHasVal = false;
        /// <summary>
        /// SenderName is stored here apart from the optional FriendMember at tag 13, which may hold
        /// its own Name, so the two strings can disagree.
        /// </summary>
        public string _SenderName;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public string SenderName {
            get { return _SenderName; }
            set { _SenderName = value; SenderNameHasVal = true; }
        }
        public bool SenderNameSpecified {
            get { return SenderName != null && SenderNameHasVal; }
        }
        private bool SenderNameHasVal = false;
        /// <summary>
        /// Message uses the string pattern: null leaves MessageSpecified false even after
        /// assignment.
        /// </summary>
        public string _Message;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public string Message {
            get { return _Message; }
            set { _Message = value; MessageHasVal = true; }
        }
        public bool MessageSpecified {
            get { return Message != null && MessageHasVal; }
        }
        private bool MessageHasVal = false;
        public int _Type;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public int Type {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified {
            get { var x = Type; return TypeHasVal; }
        }
        private bool TypeHasVal = false;
        public int _MsgResult;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int MsgResult {
            get { return _MsgResult; }
            set { _MsgResult = value; MsgResultHasVal = true; }
        }
        public bool MsgResultSpecified {
            get { var x = MsgResult; return MsgResultHasVal; }
        }
        private bool MsgResultHasVal = false;
        /// <summary>
        /// The field shares its name with its element type UrlData. Inside this class, a bare
        /// UrlData in expression position refers to the field, and in type position to the type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, TypeName = "Shark.UrlData")]
        public System.Collections.Generic.List<UrlData> UrlData = new System.Collections.Generic.List<UrlData>();
        /// <summary>
        /// ItemIdList and ItemCountList are two separate int lists. Nothing here keeps their
        /// lengths equal, so any index pairing between them must be kept by the code that fills
        /// them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> ItemIdList = new System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(10, TypeName = "Shark.int")]
        public System.Collections.Generic.List<int> ItemCountList = new System.Collections.Generic.List<int>();
        public int _UnitType;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
        public int UnitType {
            get { return _UnitType; }
            set { _UnitType = value; UnitTypeHasVal = true; }
        }
        public bool UnitTypeSpecified {
            get { var x = UnitType; return UnitTypeHasVal; }
        }
        private bool UnitTypeHasVal = false;
        /// <summary>
        /// A single optional SMDAuctionDealRecord, the same type that SMDAuction.DealRecord holds
        /// as a list.
        /// </summary>
        public SMDAuctionDealRecord _DealRecord;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public SMDAuctionDealRecord DealRecord {
            get { return _DealRecord; }
            set { _DealRecord = value; DealRecordHasVal = true; }
        }
        public bool DealRecordSpecified {
            get { return DealRecord != null && DealRecordHasVal; }
        }
        private bool DealRecordHasVal = false;
        /// <summary>
        /// Optional nested player record, reported as unset when null, the same as the other
        /// reference members.
        /// </summary>
        public SMDFriendMember _FriendMember;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public SMDFriendMember FriendMember {
            get { return _FriendMember; }
            set { _FriendMember = value; FriendMemberHasVal = true; }
        }
        public bool FriendMemberSpecified {
            get { return FriendMember != null && FriendMemberHasVal; }
        }
        private bool FriendMemberHasVal = false;
        public SMDArtifactUnit _ArtifactUnit;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public SMDArtifactUnit ArtifactUnit {
            get { return _ArtifactUnit; }
            set { _ArtifactUnit = value; ArtifactUnitHasVal = true; }
        }
        public bool ArtifactUnitSpecified {
            get { return ArtifactUnit != null && ArtifactUnitHasVal; }
        }
        private bool ArtifactUnitHasVal = false;
        /// <summary>
        /// An optional bool. Setting it to false still marks it specified, so readers should test
        /// IsForeverSpecified rather than the value alone.
        /// </summary>
        public bool _IsForever;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false)]
        public bool IsForever {
            get { return _IsForever; }
            set { _IsForever = value; IsForeverHasVal = true; }
        }
        public bool IsForeverSpecified {
            get { var x = IsForever; return IsForeverHasVal; }
        }
        private bool IsForeverHasVal = false;
        /// <summary>
        /// SoundDataGuid is a ulong, unlike the long guids elsewhere in this file, so moving a
        /// value between them needs an explicit conversion.
        /// </summary>
        public ulong _SoundDataGuid;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false)]
        public ulong SoundDataGuid {
            get { return _SoundDataGuid; }
            set { _SoundDataGuid = value; SoundDataGuidHasVal = true; }
        }
        public bool SoundDataGuidSpecified {
            get { var x = SoundDataGuid; return SoundDataGuidHasVal; }
        }
        private bool SoundDataGuidHasVal = false;
        /// <summary>
        /// A byte array under tag 17, with a null check in SoundDataSpecified the same as the
        /// string members.
        /// </summary>
        public byte[] _SoundData;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false)]
        public byte[] SoundData {
            get { return _SoundData; }
            set { _SoundData = value; SoundDataHasVal = true; }
        }
        public bool SoundDataSpecified {
            get { return SoundData != null && SoundDataHasVal; }
        }
        private bool SoundDataHasVal = false;
        /// <summary>
        /// SoundDataLength is a float set on its own, not computed from SoundData.Length, so the
        /// two hold matching values only if the writer sets both.
        /// </summary>
        public float _SoundDataLength;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false)]
        public float SoundDataLength {
            get { return _SoundDataLength; }
            set { _SoundDataLength = value; SoundDataLengthHasVal = true; }
        }
        public bool SoundDataLengthSpecified {
            get { var x = SoundDataLength; return SoundDataLengthHasVal; }
        }
        private bool SoundDataLengthHasVal = false;
        /// <summary>
        /// Spelled MenPai here and Menpai in SMDFriendMember. They are distinct members of distinct
        /// classes, and nothing copies one into the other.
        /// </summary>
        public int _MenPai;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false)]
        public int MenPai {
            get { return _MenPai; }
            set { _MenPai = value; MenPaiHasVal = true; }
        }
        public bool MenPaiSpecified {
            get { var x = MenPai; return MenPaiHasVal; }
        }
        private bool MenPaiHasVal = false;
        /// <summary>
        /// VipLvl and the ids at tags 21 to 23 are optional ints that follow the value-type flag
        /// rule: assigning 0 marks them specified.
        /// </summary>
        public int _VipLvl;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false)]
        public int VipLvl {
            get { return _VipLvl; }
            set { _VipLvl = value; VipLvlHasVal = true; }
        }
        public bool VipLvlSpecified {
            get { var x = VipLvl; return VipLvlHasVal; }
        }
        private bool VipLvlHasVal = false;
        public int _HeadPeiShiId;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false)]
        public int HeadPeiShiId {
            get { return _HeadPeiShiId; }
            set { _HeadPeiShiId = value; HeadPeiShiIdHasVal = true; }
        }
        public bool HeadPeiShiIdSpecified {
            get { var x = HeadPeiShiId; return HeadPeiShiIdHasVal; }
        }
        private bool HeadPeiShiIdHasVal = false;
        public int _ChatPeiShiId;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false)]
        public int ChatPeiShiId {
            get { return _ChatPeiShiId; }
            set { _ChatPeiShiId = value; ChatPeiShiIdHasVal = true; }
        }
        public bool ChatPeiShiIdSpecified {
            get { var x = ChatPeiShiId; return ChatPeiShiIdHasVal; }
        }
        private bool ChatPeiShiIdHasVal = false;
        public int _EmotionId;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false)]
        public int EmotionId {
            get { return _EmotionId; }
            set { _EmotionId = value; EmotionIdHasVal = true; }
        }
        public bool EmotionIdSpecified {
            get { var x = EmotionId; return EmotionIdHasVal; }
        }
        private bool EmotionIdHasVal = false;
        /// <summary>
        /// Sex here is separate from any Sex inside FriendMember at tag 13; setting one does not
        /// change the other.
        /// </summary>
        public int _Sex;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false)]
        public int Sex {
            get { return _Sex; }
            set { _Sex = value; SexHasVal = true; }
        }
        public bool SexSpecified {
            get { var x = Sex; return SexHasVal; }
        }
        private bool SexHasVal = false;
        /// <summary>
        /// Optional nested record under tag 25, reported as unset when null, the same as the other
        /// reference members.
        /// </summary>
        public SMDQQGameData _QQData;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false)]
        public SMDQQGameData QQData {
            get { return _QQData; }
            set { _QQData = value; QQDataHasVal = true; }
        }
        public bool QQDataSpecified {
            get { return QQData != null && QQDataHasVal; }
        }
        private bool QQDataHasVal = false;
    }

    /// <summary>
    /// A container whose only member is the list of SMDFriendOfflineMsgUnit entries under tag 1; an
    /// empty list is its initial state.
    /// </summary>
    [global::MessageAttribute((ushort)1889)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDFriendOfflineMsg {
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDFriendOfflineMsgUnit")]
        public System.Collections.Generic.List<SMDFriendOfflineMsgUnit> OfflineMsgUnits = new System.Collections.Generic.List<SMDFriendOfflineMsgUnit>();
    }

    /// <summary>
    /// Pairs one int id with one int count in a single record, each with its own flag, so a count
    /// can be specified without an id.
    /// </summary>
    [global::MessageAttribute((ushort)1890)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDGoodInfo {
        public int _GoodId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int GoodId {
            get { return _GoodId; }
            set { _GoodId = value; GoodIdHasVal = true; }
        }
        public bool GoodIdSpecified {
            get { var x = GoodId; return GoodIdHasVal; }
        }
        private bool GoodIdHasVal = false;
        public int _GoodCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int GoodCount {
            get { return _GoodCount; }
            set { _GoodCount = value; GoodCountHasVal = true; }
        }
        public bool GoodCountSpecified {
            get { var x = GoodCount; return GoodCountHasVal; }
        }
        private bool GoodCountHasVal = false;
    }

    /// <summary>
    /// An auction listing. It has five optional item payloads (ComItem, EquipItem, BenYuanItem,
    /// JieYuanItem, OldGodDiamond) plus price, time, seller and state. Nothing here limits how many
    /// payloads are set, so a reader must test each ...Specified property.
    /// </summary>
    [global::MessageAttribute((ushort)1891)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDAuctionItem {
        public SMDComItem _ComItem;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public SMDComItem ComItem {
            get { return _ComItem; }
            set { _ComItem = value; ComItemHasVal = true; }
        }
        public bool ComItemSpecified {
            get { return ComItem != null && ComItemHasVal; }
        }
        private bool ComItemHasVal = false;
        public SMDEquipItem _EquipItem;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public SMDEquipItem EquipItem {
            get { return _EquipItem; }
            set { _EquipItem = value; EquipItemHasVal = true; }
        }
        public bool EquipItemSpecified {
            get { return EquipItem != null && EquipItemHasVal; }
        }
        private bool EquipItemHasVal = false;
        /// <summary>
        /// Price is an int while BeginTime and SellerGuid are longs; all three are marked required.
        /// </summary>
        public int _Price;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Price {
            get { return _Price; }
            set { _Price = value; PriceHasVal = true; }
        }
        public bool PriceSpecified {
            get { var x = Price; return PriceHasVal; }
        }
        private bool PriceHasVal = false;
        public long _BeginTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public long BeginTime {
            get { return _BeginTime; }
            set { _BeginTime = value; BeginTimeHasVal = true; }
        }
        public bool BeginTimeSpecified {
            get { var x = BeginTime; return BeginTimeHasVal; }
        }
        private bool BeginTimeHasVal = false;
        public long _SellerGuid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public long SellerGuid {
            get { return _SellerGuid; }
            set { _SellerGuid = value; SellerGuidHasVal = true; }
        }
        public bool SellerGuidSpecified {
            get { var x = SellerGuid; return SellerGuidHasVal; }
        }
        private bool SellerGuidHasVal = false;
        /// <summary>
        /// CaredCount is optional while State is required; both are ints with no range checks here.
        /// </summary>
        public int _CaredCount;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public int CaredCount {
            get { return _CaredCount; }
            set { _CaredCount = value; CaredCountHasVal = true; }
        }
        public bool CaredCountSpecified {
            get { var x = CaredCount; return CaredCountHasVal; }
        }
        private bool CaredCountHasVal = false;
        public int _State;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public int State {
            get { return _State; }
            set { _State = value; StateHasVal = true; }
        }
        public bool StateSpecified {
            get { var x = State; return StateHasVal; }
        }
        private bool StateHasVal = false;
        public SMDBenYuanItemUnit _BenYuanItem;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false)]
        public SMDBenYuanItemUnit BenYuanItem {
            get { return _BenYuanItem; }
            set { _BenYuanItem = value; BenYuanItemHasVal = true; }
        }
        public bool BenYuanItemSpecified {
            get { return BenYuanItem != null && BenYuanItemHasVal; }
        }
        private bool BenYuanItemHasVal = false;
        /// <summary>
        /// An optional string under tag 9; assigning null leaves PasswordSpecified false.
        /// </summary>
        public string _Password;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public string Password {
            get { return _Password; }
            set { _Password = value; PasswordHasVal = true; }
        }
        public bool PasswordSpecified {
            get { return Password != null && PasswordHasVal; }
        }
        private bool PasswordHasVal = false;
        public SMDJieYuanItemUnit _JieYuanItem;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public SMDJieYuanItemUnit JieYuanItem {
            get { return _JieYuanItem; }
            set { _JieYuanItem = value; JieYuanItemHasVal = true; }
        }
        public bool JieYuanItemSpecified {
            get { return JieYuanItem != null && JieYuanItemHasVal; }
        }
        private bool JieYuanItemHasVal = false;
        public SMDOldGodDiamondUnit _OldGodDiamond;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public SMDOldGodDiamondUnit OldGodDiamond {
            get { return _OldGodDiamond; }
            set { _OldGodDiamond = value; OldGodDiamondHasVal = true; }
        }
        public bool OldGodDiamondSpecified {
            get { return OldGodDiamond != null && OldGodDiamondHasVal; }
        }
        private bool OldGodDiamondHasVal = false;
    }

    /// <summary>
    /// Holds a list of long ids under tag 1 and a list of SMDAuctionDealRecord under tag 2, both
    /// empty on construction.
    /// </summary>
    [global::MessageAttribute((ushort)1892)]
    [global::ProtoBuf.ProtoContract()]
    public class SMDAuction {
        /// <summary>
        /// Plain long values. Nothing in this class prevents the same id from appearing more than
        /// once.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public System.Collections.Generic.List<long> CaredItemGuids = new System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDAuctionDealRecord")]
        public System.Collections.Generic.List<SMDAuctionDealRecord> DealRecord = new System.Collections.Generic.List<SMDAuctionDealRecord>();
    }
}
