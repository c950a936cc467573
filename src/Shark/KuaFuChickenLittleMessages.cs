/*
 * Declares protobuf-net message contracts with MessageAttribute ids running from 1374 to 1393, one
 * class per id, and holds no logic beyond tracking which members have been assigned. Each
 * single-valued member uses the same three parts: a backing field, a property whose setter stores
 * the value and raises a private flag, and a Specified getter that reports the flag. protobuf-net
 * reads that getter to decide whether to write the member, and it reads and writes through the
 * properties, so after deserialization the flags show which tags arrived. Repeated members are
 * plain lists created empty, and list members have no flag.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
    /// <summary>
    /// Message 1374 carries sixteen single-valued members tagged 1 through 16. Tags 5, 6 and 7 are
    /// declared with IsRequired = false and all the others with IsRequired = true. The flag
    /// behaviour below is the same for both kinds.
    /// </summary>
    [global::MessageAttribute((ushort)1374)]
    [global::ProtoBuf.ProtoContract()]
    public  class GL_KuaFuActivityEnd
    {
        
        /// <summary>
        /// The backing field is public, so code can write it without going through RoomId. Doing
        /// that skips the flag, RoomIdSpecified stays false, and the value is not serialized.
        /// Assign through the property instead.
        /// </summary>
        public int _RoomId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            
        public int RoomId
        {
            get { return _RoomId; }
            // The flag is raised on every assignment, including the type's default. For example,
            // setting RoomId = 0 makes RoomIdSpecified true, so tag 1 is written with value 0. If
            // RoomId is never set, nothing is written, and the receiver reads 0 with its own flag
            // still false. This is how an explicit zero is told apart from an absent member.
            set { _RoomId = value; RoomIdHasVal = true; }
            
        }
        
        /// <summary>
        /// The property is read here, but the result depends only on the flag, so this getter
        /// reports whether RoomId was assigned, not whether it is non-zero.
        /// </summary>
        public bool RoomIdSpecified {
            get { var value = RoomId; return RoomIdHasVal; }
        }
        
        /// <summary>
        /// Starts false for each new instance. Nothing in the class ever sets it back to false, so
        /// once a member has been assigned, a reused instance keeps reporting it as present on
        /// every later serialization.
        /// </summary>
        private bool RoomIdHasVal = false;
        
        /// <summary>
        /// Guid is a long under tag 2 and works exactly like RoomId. Writing _Guid directly leaves
        /// GuidSpecified false.
        /// </summary>
        public long _Guid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
            
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
            
        }
        
        public bool GuidSpecified {
            get { var value = Guid; return GuidHasVal; }
        }
        
        private bool GuidHasVal = false;
        
        public int _KuaFuActivityId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
            
        public int KuaFuActivityId
        {
            get { return _KuaFuActivityId; }
            set { _KuaFuActivityId = value; KuaFuActivityIdHasVal = true; }
            
        }
        
        public bool KuaFuActivityIdSpecified {
            get { var value = KuaFuActivityId; return KuaFuActivityIdHasVal; }
        }
        
        private bool KuaFuActivityIdHasVal = false;
        
        public int _Point;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
            
        public int Point
        {
            get { return _Point; }
            set { _Point = value; PointHasVal = true; }
            
        }
        
        public bool PointSpecified {
            get { var value = Point; return PointHasVal; }
        }
        
        private bool PointHasVal = false;
        
        public int _KillCount;
        /// <summary>
        /// KillCount, DieCount and ResultType are the members marked IsRequired = false. Their
        /// setters and Specified getters are the same as for the required members, so each is
        /// written only after it has been assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
            
        public int KillCount
        {
            get { return _KillCount; }
            set { _KillCount = value; KillCountHasVal = true; }
            
        }
        
        public bool KillCountSpecified {
            get { var value = KillCount; return KillCountHasVal; }
        }
        
        private bool KillCountHasVal = false;
        
        public int _DieCount;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
            
        public int DieCount
        {
            get { return _DieCount; }
            set { _DieCount = value; DieCountHasVal = true; }
            
        }
        
        public bool DieCountSpecified {
            get { var value = DieCount; return DieCountHasVal; }
        }
        
        private bool DieCountHasVal = false;
        
        public int _ResultType;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
            
        public int ResultType
        {
            get { return _ResultType; }
            set { _ResultType = value; ResultTypeHasVal = true; }
            
        }
        
        public bool ResultTypeSpecified {
            get { var value = ResultType; return ResultTypeHasVal; }
        }
        
        private bool ResultTypeHasVal = false;
        
        /// <summary>
        /// OpenTime is a long, and it is flagged on assignment like every other member. The class
        /// applies no range or unit to it; it is just a long.
        /// </summary>
        public long _OpenTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
            
        public long OpenTime
        {
            get { return _OpenTime; }
            set { _OpenTime = value; OpenTimeHasVal = true; }
            
        }
        
        public bool OpenTimeSpecified {
            get { var value = OpenTime; return OpenTimeHasVal; }
        }
        
        private bool OpenTimeHasVal = false;
        
        /// <summary>
        /// A bool member follows the same rule. Setting IsEnd = false still raises the flag, so an
        /// explicit false is sent under tag 9. If IsEnd is never set, tag 9 is left out.
        /// </summary>
        public bool _IsEnd;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
            
        public bool IsEnd
        {
            get { return _IsEnd; }
            set { _IsEnd = value; IsEndHasVal = true; }
            
        }
        
        public bool IsEndSpecified {
            get { var value = IsEnd; return IsEndHasVal; }
        }
        
        private bool IsEndHasVal = false;
        
        public int _Integral;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true)]
            
        public int Integral
        {
            get { return _Integral; }
            set { _Integral = value; IntegralHasVal = true; }
            
        }
        
        public bool IntegralSpecified {
            get { var value = Integral; return IntegralHasVal; }
        }
        
        private bool IntegralHasVal = false;
        
        public int _LiveTime;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true)]
            
        public int LiveTime
        {
            get { return _LiveTime; }
            set { _LiveTime = value; LiveTimeHasVal = true; }
            
        }
        
        public bool LiveTimeSpecified {
            get { var value = LiveTime; return LiveTimeHasVal; }
        }
        
        private bool LiveTimeHasVal = false;
        
        public int _HurtNum;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true)]
            
        public int HurtNum
        {
            get { return _HurtNum; }
            set { _HurtNum = value; HurtNumHasVal = true; }
            
        }
        
        public bool HurtNumSpecified {
            get { var value = HurtNum; return HurtNumHasVal; }
        }
        
        private bool HurtNumHasVal = false;
        
        /// <summary>
        /// The only reference-typed member of this message. Its Specified getter adds a null test
        /// on top of the flag, unlike the value-typed members.
        /// </summary>
        public string _PlayerIp;
        [global::ProtoBuf.ProtoMember(13, IsRequired = true)]
            
        public string PlayerIp
        {
            get { return _PlayerIp; }
            set { _PlayerIp = value; PlayerIpHasVal = true; }
            
        }
        
        public bool PlayerIpSpecified {
            // Both conditions must hold. Setting PlayerIp = null raises PlayerIpHasVal but still
            // makes this return false, so tag 13 is not written. A receiver then sees PlayerIp as
            // null with its flag false, the same as if it had never been set.
            get { var value = PlayerIp; return value != null && PlayerIpHasVal; }
        }
        
        private bool PlayerIpHasVal = false;
        
        /// <summary>
        /// SetEnergyChickenTimes, PickBuffTimes and Identity are tags 14, 15 and 16, all marked
        /// required, with the same setter-and-flag behaviour as the members above.
        /// </summary>
        public int _SetEnergyChickenTimes;
        [global::ProtoBuf.ProtoMember(14, IsRequired = true)]
            
        public int SetEnergyChickenTimes
        {
            get { return _SetEnergyChickenTimes; }
            set { _SetEnergyChickenTimes = value; SetEnergyChickenTimesHasVal = true; }
            
        }
        
        public bool SetEnergyChickenTimesSpecified {
            get { var value = SetEnergyChickenTimes; return SetEnergyChickenTimesHasVal; }
        }
        
        private bool SetEnergyChickenTimesHasVal = false;
        
        public int _PickBuffTimes;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true)]
            
        public int PickBuffTimes
        {
            get { return _PickBuffTimes; }
            set { _PickBuffTimes = value; PickBuffTimesHasVal = true; }
            
        }
        
        public bool PickBuffTimesSpecified {
            get { var value = PickBuffTimes; return PickBuffTimesHasVal; }
        }
        
        private bool PickBuffTimesHasVal = false;
        
        public int _Identity;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true)]
            
        public int Identity
        {
            get { return _Identity; }
            set { _Identity = value; IdentityHasVal = true; }
            
        }
        
        public bool IdentitySpecified {
            get { var value = Identity; return IdentityHasVal; }
        }
        
        private bool IdentityHasVal = false;
        
    }

    /// <summary>
    /// Message 1375 has three required members. RoomId and Guid use tags 1 and 2, as in message
    /// 1374, but PlayerIp is tag 3 here rather than 13. Tag numbers belong to each message, so the
    /// shared names do not have to share numbers.
    /// </summary>
    [global::MessageAttribute((ushort)1375)]
    [global::ProtoBuf.ProtoContract()]
    public  class GLG_DelKuaFuMatchPlayer
    {
        
        /// <summary>
        /// As elsewhere in this file, assign through RoomId, not this public field, or
        /// RoomIdSpecified stays false and tag 1 is dropped.
        /// </summary>
        public int _RoomId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            
        public int RoomId
        {
            get { return _RoomId; }
            set { _RoomId = value; RoomIdHasVal = true; }
            
        }
        
        public bool RoomIdSpecified {
            get { var value = RoomId; return RoomIdHasVal; }
        }
        
        private bool RoomIdHasVal = false;
        
        public long _Guid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
            
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
            
        }
        
        public bool GuidSpecified {
            get { var value = Guid; return GuidHasVal; }
        }
        
        private bool GuidHasVal = false;
        
        public string _PlayerIp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
            
        public string PlayerIp
        {
            get { return _PlayerIp; }
            set { _PlayerIp = value; PlayerIpHasVal = true; }
            
        }
        
        public bool PlayerIpSpecified {
            // A null PlayerIp is treated as absent even after assignment, following the same rule
            // as in message 1374.
            get { var value = PlayerIp; return value != null && PlayerIpHasVal; }
        }
        
        private bool PlayerIpHasVal = false;
        
    }

    /// <summary>
    /// Message 1376 has a single required int under tag 1. An instance whose KuaFuActivityId was
    /// never assigned serializes with no fields at all.
    /// </summary>
    [global::MessageAttribute((ushort)1376)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_RequestKuaFuActivityMach
    {
        
        public int _KuaFuActivityId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            
        public int KuaFuActivityId
        {
            get { return _KuaFuActivityId; }
            set { _KuaFuActivityId = value; KuaFuActivityIdHasVal = true; }
            
        }
        
        public bool KuaFuActivityIdSpecified {
            get { var value = KuaFuActivityId; return KuaFuActivityIdHasVal; }
        }
        
        private bool KuaFuActivityIdHasVal = false;
        
    }

    /// <summary>
    /// Message 1377 mixes its markings. Tags 1 to 7 are IsRequired = false, and tags 8 and 9 are
    /// IsRequired = true. Each member is still written only when its flag is set, so a sender fills
    /// in just the members it assigns.
    /// </summary>
    [global::MessageAttribute((ushort)1377)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_KuaFuActivityData
    {
        
        public int _ActivityId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
            
        public int ActivityId
        {
            get { return _ActivityId; }
            set { _ActivityId = value; ActivityIdHasVal = true; }
            
        }
        
        public bool ActivityIdSpecified {
            get { var value = ActivityId; return ActivityIdHasVal; }
        }
        
        private bool ActivityIdHasVal = false;
        
        public int _Point;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
            
        public int Point
        {
            get { return _Point; }
            set { _Point = value; PointHasVal = true; }
            
        }
        
        public bool PointSpecified {
            get { var value = Point; return PointHasVal; }
        }
        
        private bool PointHasVal = false;
        
        /// <summary>
        /// EndTime, BossRelifeTime and KickTime are longs and EnergyMushroomTime is another long
        /// under tag 8. The code gives them no unit or meaning beyond their type.
        /// </summary>
        public long _EndTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
            
        public long EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; EndTimeHasVal = true; }
            
        }
        
        public bool EndTimeSpecified {
            get { var value = EndTime; return EndTimeHasVal; }
        }
        
        private bool EndTimeHasVal = false;
        
        public long _BossRelifeTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
            
        public long BossRelifeTime
        {
            get { return _BossRelifeTime; }
            set { _BossRelifeTime = value; BossRelifeTimeHasVal = true; }
            
        }
        
        public bool BossRelifeTimeSpecified {
            get { var value = BossRelifeTime; return BossRelifeTimeHasVal; }
        }
        
        private bool BossRelifeTimeHasVal = false;
        
        public int _HpPercent;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
            
        public int HpPercent
        {
            get { return _HpPercent; }
            set { _HpPercent = value; HpPercentHasVal = true; }
            
        }
        
        public bool HpPercentSpecified {
            get { var value = HpPercent; return HpPercentHasVal; }
        }
        
        private bool HpPercentHasVal = false;
        
        public long _KickTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
            
        public long KickTime
        {
            get { return _KickTime; }
            set { _KickTime = value; KickTimeHasVal = true; }
            
        }
        
        public bool KickTimeSpecified {
            get { var value = KickTime; return KickTimeHasVal; }
        }
        
        private bool KickTimeHasVal = false;
        
        public int _Identity;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false)]
            
        public int Identity
        {
            get { return _Identity; }
            set { _Identity = value; IdentityHasVal = true; }
            
        }
        
        public bool IdentitySpecified {
            get { var value = Identity; return IdentityHasVal; }
        }
        
        private bool IdentityHasVal = false;
        
        public long _EnergyMushroomTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
            
        public long EnergyMushroomTime
        {
            get { return _EnergyMushroomTime; }
            set { _EnergyMushroomTime = value; EnergyMushroomTimeHasVal = true; }
            
        }
        
        public bool EnergyMushroomTimeSpecified {
            get { var value = EnergyMushroomTime; return EnergyMushroomTimeHasVal; }
        }
        
        private bool EnergyMushroomTimeHasVal = false;
        
        /// <summary>
        /// Setting IsChickenLittleGaming to false still marks tag 9 as present. Only an instance
        /// that was never assigned omits it.
        /// </summary>
        public bool _IsChickenLittleGaming;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
            
        public bool IsChickenLittleGaming
        {
            get { return _IsChickenLittleGaming; }
            set { _IsChickenLittleGaming = value; IsChickenLittleGamingHasVal = true; }
            
        }
        
        public bool IsChickenLittleGamingSpecified {
            get { var value = IsChickenLittleGaming; return IsChickenLittleGamingHasVal; }
        }
        
        private bool IsChickenLittleGamingHasVal = false;
        
    }

    /// <summary>
    /// Message 1378 has five required members: two ints, one long and two bools. Each is written
    /// once assigned, so a bool set to false is sent rather than dropped.
    /// </summary>
    [global::MessageAttribute((ushort)1378)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_ChickLittleSynchronization
    {
        
        public int _PlayerNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            
        public int PlayerNum
        {
            get { return _PlayerNum; }
            set { _PlayerNum = value; PlayerNumHasVal = true; }
            
        }
        
        public bool PlayerNumSpecified {
            get { var value = PlayerNum; return PlayerNumHasVal; }
        }
        
        private bool PlayerNumHasVal = false;
        
        public long _MatchTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
            
        public long MatchTime
        {
            get { return _MatchTime; }
            set { _MatchTime = value; MatchTimeHasVal = true; }
            
        }
        
        public bool MatchTimeSpecified {
            get { var value = MatchTime; return MatchTimeHasVal; }
        }
        
        private bool MatchTimeHasVal = false;
        
        public bool _IsOverTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
            
        public bool IsOverTime
        {
            get { return _IsOverTime; }
            set { _IsOverTime = value; IsOverTimeHasVal = true; }
            
        }
        
        public bool IsOverTimeSpecified {
            get { var value = IsOverTime; return IsOverTimeHasVal; }
        }
        
        private bool IsOverTimeHasVal = false;
        
        /// <summary>
        /// IsMatchSuccess and IsOverTime are independent flags. The class does not tie either one
        /// to MatchTime or PlayerNum.
        /// </summary>
        public bool _IsMatchSuccess;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
            
        public bool IsMatchSuccess
        {
            get { return _IsMatchSuccess; }
            set { _IsMatchSuccess = value; IsMatchSuccessHasVal = true; }
            
        }
        
        public bool IsMatchSuccessSpecified {
            get { var value = IsMatchSuccess; return IsMatchSuccessHasVal; }
        }
        
        private bool IsMatchSuccessHasVal = false;
        
        public int _MaxNum;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
            
        public int MaxNum
        {
            get { return _MaxNum; }
            set { _MaxNum = value; MaxNumHasVal = true; }
            
        }
        
        public bool MaxNumSpecified {
            get { var value = MaxNum; return MaxNumHasVal; }
        }
        
        private bool MaxNumHasVal = false;
        
    }

    /// <summary>
    /// Message 1379 declares its scalar members with tags 3, 4 and 5 before its lists tagged 1 and
    /// 2. protobuf identifies fields by tag, not by declaration order, so moving these declarations
    /// changes nothing on the wire, while changing a tag number would break agreement with any peer
    /// reading the old number.
    /// </summary>
    [global::MessageAttribute((ushort)1379)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_ChickLittleStart
    {
        
        /// <summary>
        /// The three max-HP members are longs with the usual flag. Assigning one leaves the other
        /// two unflagged and unwritten.
        /// </summary>
        public long _ChickenMaxHp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
            
        public long ChickenMaxHp
        {
            get { return _ChickenMaxHp; }
            set { _ChickenMaxHp = value; ChickenMaxHpHasVal = true; }
            
        }
        
        public bool ChickenMaxHpSpecified {
            get { var value = ChickenMaxHp; return ChickenMaxHpHasVal; }
        }
        
        private bool ChickenMaxHpHasVal = false;
        
        public long _ChickenLittleMaxHp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
            
        public long ChickenLittleMaxHp
        {
            get { return _ChickenLittleMaxHp; }
            set { _ChickenLittleMaxHp = value; ChickenLittleMaxHpHasVal = true; }
            
        }
        
        public bool ChickenLittleMaxHpSpecified {
            get { var value = ChickenLittleMaxHp; return ChickenLittleMaxHpHasVal; }
        }
        
        private bool ChickenLittleMaxHpHasVal = false;
        
        public long _EagleMaxHp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
            
        public long EagleMaxHp
        {
            get { return _EagleMaxHp; }
            set { _EagleMaxHp = value; EagleMaxHpHasVal = true; }
            
        }
        
        public bool EagleMaxHpSpecified {
            get { var value = EagleMaxHp; return EagleMaxHpHasVal; }
        }
        
        private bool EagleMaxHpHasVal = false;
        
        /// <summary>
        /// The list is created with the instance, so it is not null on a freshly built message. An
        /// empty list writes no bytes for its tag, and lists have no Specified member, so presence
        /// simply means having elements. When protobuf-net reads into an instance, received
        /// elements are added to the existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
        public List<int> PlayerObjId = new List<int>();
        /// <summary>
        /// PlayerIdentity is a separate list from PlayerObjId. The class does not check that the
        /// two have equal lengths, so any pairing by position depends on whoever fills them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public List<int> PlayerIdentity = new List<int>();
    }

    /// <summary>
    /// Message 1380 holds eight repeated members and one required int. None of the lists is linked
    /// to another by the code, and no length check is made, so callers that read them side by side
    /// must fill them to matching lengths themselves.
    /// </summary>
    [global::MessageAttribute((ushort)1380)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_ChickenLittlePlayerList
    {
        
        /// <summary>
        /// Like every list in this file, it starts empty and is not written when empty. On a
        /// receiver, elements from tag 1 are added to this list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public List<long> PlayerGuid = new List<long>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.string")]
        public List<string> PlayerName = new List<string>();
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.int")]
        public List<int> PlayerKillNum = new List<int>();
        /// <summary>
        /// PlayerIsDie is a list of bools. An element set to false is still an element, so it
        /// counts toward the list's length and is sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, TypeName = "Shark.bool")]
        public List<bool> PlayerIsDie = new List<bool>();
        [global::ProtoBuf.ProtoMember(5, TypeName = "Shark.long")]
        public List<long> PlayerLiveTime = new List<long>();
        [global::ProtoBuf.ProtoMember(6, TypeName = "Shark.int")]
        public List<int> PlayerIntegral = new List<int>();
        [global::ProtoBuf.ProtoMember(7, TypeName = "Shark.int")]
        public List<int> PlayerIdentity = new List<int>();
        /// <summary>
        /// Playerhurt is a list of longs under tag 8, kept as its own list with no tie to
        /// PlayerGuid.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, TypeName = "Shark.long")]
        public List<long> Playerhurt = new List<long>();
        
        /// <summary>
        /// ChickenMatchStatus is the only single-valued member in this message. It is flagged on
        /// assignment, so a status of 0 is sent when set explicitly.
        /// </summary>
        public int _ChickenMatchStatus;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true)]
            
        public int ChickenMatchStatus
        {
            get { return _ChickenMatchStatus; }
            set { _ChickenMatchStatus = value; ChickenMatchStatusHasVal = true; }
            
        }
        
        public bool ChickenMatchStatusSpecified {
            get { var value = ChickenMatchStatus; return ChickenMatchStatusHasVal; }
        }
        
        private bool ChickenMatchStatusHasVal = false;
        
    }

    /// <summary>
    /// Message 1381 has two required ints, PlayerObjId under tag 1 and PlayerIdentity under tag 2.
    /// Each is written only once assigned through its property.
    /// </summary>
    [global::MessageAttribute((ushort)1381)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_ChickenLittlePlayHpSame
    {
        
        public int _PlayerObjId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            
        public int PlayerObjId
        {
            get { return _PlayerObjId; }
            set { _PlayerObjId = value; PlayerObjIdHasVal = true; }
            
        }
        
        public bool PlayerObjIdSpecified {
            get { var value = PlayerObjId; return PlayerObjIdHasVal; }
        }
        
        private bool PlayerObjIdHasVal = false;
        
        public int _PlayerIdentity;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
            
        public int PlayerIdentity
        {
            get { return _PlayerIdentity; }
            set { _PlayerIdentity = value; PlayerIdentityHasVal = true; }
            
        }
        
        public bool PlayerIdentitySpecified {
            get { var value = PlayerIdentity; return PlayerIdentityHasVal; }
        }
        
        private bool PlayerIdentityHasVal = false;
        
    }

    /// <summary>
    /// Message 1382 has seven required members: two int counts, two bools, two longs and an int
    /// object id. Every one of them is written only when its own flag is set.
    /// </summary>
    [global::MessageAttribute((ushort)1382)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_ChickenLittlePlayingSync
    {
        
        public int _ChickenNum;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            
        public int ChickenNum
        {
            get { return _ChickenNum; }
            set { _ChickenNum = value; ChickenNumHasVal = true; }
            
        }
        
        public bool ChickenNumSpecified {
            get { var value = ChickenNum; return ChickenNumHasVal; }
        }
        
        private bool ChickenNumHasVal = false;
        
        public int _EagleNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
            
        public int EagleNum
        {
            get { return _EagleNum; }
            set { _EagleNum = value; EagleNumHasVal = true; }
            
        }
        
        public bool EagleNumSpecified {
            get { var value = EagleNum; return EagleNumHasVal; }
        }
        
        private bool EagleNumHasVal = false;
        
        /// <summary>
        /// IsBattleChicken and IsEnergyMushroom are separate bools. The class does not link either
        /// one to the time or object-id members that follow.
        /// </summary>
        public bool _IsBattleChicken;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
            
        public bool IsBattleChicken
        {
            get { return _IsBattleChicken; }
            set { _IsBattleChicken = value; IsBattleChickenHasVal = true; }
            
        }
        
        public bool IsBattleChickenSpecified {
            get { var value = IsBattleChicken; return IsBattleChickenHasVal; }
        }
        
        private bool IsBattleChickenHasVal = false;
        
        public bool _IsEnergyMushroom;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
            
        public bool IsEnergyMushroom
        {
            get { return _IsEnergyMushroom; }
            set { _IsEnergyMushroom = value; IsEnergyMushroomHasVal = true; }
            
        }
        
        public bool IsEnergyMushroomSpecified {
            get { var value = IsEnergyMushroom; return IsEnergyMushroomHasVal; }
        }
        
        private bool IsEnergyMushroomHasVal = false;
        
        /// <summary>
        /// EnergyMushroomTime here is a different member from the one in message 1377. Tag 5
        /// applies to this message only, and both are flagged the same way.
        /// </summary>
        public long _EnergyMushroomTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
            
        public long EnergyMushroomTime
        {
            get { return _EnergyMushroomTime; }
            set { _EnergyMushroomTime = value; EnergyMushroomTimeHasVal = true; }
            
        }
        
        public bool EnergyMushroomTimeSpecified {
            get { var value = EnergyMushroomTime; return EnergyMushroomTimeHasVal; }
        }
        
        private bool EnergyMushroomTimeHasVal = false;
        
        public long _EnergyChickenTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
            
        public long EnergyChickenTime
        {
            get { return _EnergyChickenTime; }
            set { _EnergyChickenTime = value; EnergyChickenTimeHasVal = true; }
            
        }
        
        public bool EnergyChickenTimeSpecified {
            get { var value = EnergyChickenTime; return EnergyChickenTimeHasVal; }
        }
        
        private bool EnergyChickenTimeHasVal = false;
        
        public int _EnergyChickenObjId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
            
        public int EnergyChickenObjId
        {
            get { return _EnergyChickenObjId; }
            set { _EnergyChickenObjId = value; EnergyChickenObjIdHasVal = true; }
            
        }
        
        public bool EnergyChickenObjIdSpecified {
            get { var value = EnergyChickenObjId; return EnergyChickenObjIdHasVal; }
        }
        
        private bool EnergyChickenObjIdHasVal = false;
        
    }

    /// <summary>
    /// Message 1383 has no members, so it serializes to zero bytes and only its message id tells it
    /// apart from other messages.
    /// </summary>
    [global::MessageAttribute((ushort)1383)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_ChickenLittleWatchWar
    {
        
    }

    /// <summary>
    /// Message 1384 carries one list of longs. An instance with no elements serializes to zero
    /// bytes, like the empty message above.
    /// </summary>
    [global::MessageAttribute((ushort)1384)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_ChickenLittleWatchWar
    {
        
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public List<long> PlayerGuid = new List<long>();
    }

    /// <summary>
    /// Message 1385 is another contract with no members, so its payload is always empty.
    /// </summary>
    [global::MessageAttribute((ushort)1385)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_OpenChickenLittleUI
    {
        
    }

    /// <summary>
    /// Message 1386 holds two optional nested messages under tags 1 and 2. Each is written only
    /// when it has been assigned and is not null, so either, both or neither may be sent.
    /// </summary>
    [global::MessageAttribute((ushort)1386)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_OpenChickenLittleUI
    {
        public SMDChickenMysteryGift _ChickenLittleGiftData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
            
        public SMDChickenMysteryGift ChickenLittleGiftData
        {
            get { return _ChickenLittleGiftData; }
            set { _ChickenLittleGiftData = value; ChickenLittleGiftDataHasVal = true; }
            
        }
        
        public bool ChickenLittleGiftDataSpecified {
            // Setting ChickenLittleGiftData to null raises the flag but still returns false here,
            // so tag 1 is omitted and a receiver reads null.
            get { var value = ChickenLittleGiftData; return value != null && ChickenLittleGiftDataHasVal; }
        }
        
        private bool ChickenLittleGiftDataHasVal = false;
        
        public SMDChickenFightReward _ChickenLittleMissionData;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
            
        public SMDChickenFightReward ChickenLittleMissionData
        {
            get { return _ChickenLittleMissionData; }
            set { _ChickenLittleMissionData = value; ChickenLittleMissionDataHasVal = true; }
            
        }
        
        public bool ChickenLittleMissionDataSpecified {
            // The same null rule applies to tag 2. It is checked independently of
            // ChickenLittleGiftData.
            get { var value = ChickenLittleMissionData; return value != null && ChickenLittleMissionDataHasVal; }
        }
        
        private bool ChickenLittleMissionDataHasVal = false;
        
    }

    /// <summary>
    /// Message 1387 has one required int. Message 1389 has exactly the same shape, and only the
    /// message id tells the two apart.
    /// </summary>
    [global::MessageAttribute((ushort)1387)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_RewardChickenLittleGift
    {
        
        public int _RewardLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            
        public int RewardLevel
        {
            get { return _RewardLevel; }
            set { _RewardLevel = value; RewardLevelHasVal = true; }
            
        }
        
        public bool RewardLevelSpecified {
            get { var value = RewardLevel; return RewardLevelHasVal; }
        }
        
        private bool RewardLevelHasVal = false;
        
    }

    [global::MessageAttribute((ushort)1388)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_RewardChickenLittleGift
    {
        /// <summary>
        /// Message 1388 carries the same nested type and tag as the first member of message 1386,
        /// under the same assigned-and-not-null rule.
        /// </summary>
        public SMDChickenMysteryGift _ChickenLittleGiftData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
            
        public SMDChickenMysteryGift ChickenLittleGiftData
        {
            get { return _ChickenLittleGiftData; }
            set { _ChickenLittleGiftData = value; ChickenLittleGiftDataHasVal = true; }
            
        }
        
        public bool ChickenLittleGiftDataSpecified {
            get { var value = ChickenLittleGiftData; return value != null && ChickenLittleGiftDataHasVal; }
        }
        
        private bool ChickenLittleGiftDataHasVal = false;
        
    }

    /// <summary>
    /// Message 1389 mirrors message 1387. Its RewardLevel is flagged on assignment, so 0 is sent
    /// when set explicitly.
    /// </summary>
    [global::MessageAttribute((ushort)1389)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_RewardChickenLittleMission
    {
        
        public int _RewardLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
            
        public int RewardLevel
        {
            get { return _RewardLevel; }
            set { _RewardLevel = value; RewardLevelHasVal = true; }
            
        }
        
        public bool RewardLevelSpecified {
            get { var value = RewardLevel; return RewardLevelHasVal; }
        }
        
        private bool RewardLevelHasVal = false;
        
    }

    [global::MessageAttribute((ushort)1390)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_RewardChickenLittleMission
    {
        /// <summary>
        /// Message 1390 carries the same nested type and tag as the second member of message 1386.
        /// A null value is treated as absent.
        /// </summary>
        public SMDChickenFightReward _ChickenLittleMissionData;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
            
        public SMDChickenFightReward ChickenLittleMissionData
        {
            get { return _ChickenLittleMissionData; }
            set { _ChickenLittleMissionData = value; ChickenLittleMissionDataHasVal = true; }
            
        }
        
        public bool ChickenLittleMissionDataSpecified {
            get { var value = ChickenLittleMissionData; return value != null && ChickenLittleMissionDataHasVal; }
        }
        
        private bool ChickenLittleMissionDataHasVal = false;
        
    }

    /// <summary>
    /// Message 1391 carries one list of nested messages. An empty list writes nothing, and received
    /// entries are added to the list on reading.
    /// </summary>
    [global::MessageAttribute((ushort)1391)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_TianCiHongFuLogin
    {
        
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDTianCiHongFuData")]
        public List<SMDTianCiHongFuData> TianCiHongFuDataList = new List<SMDTianCiHongFuData>();
    }

    /// <summary>
    /// Message 1392 has one optional int. An instance never assigned serializes to zero bytes,
    /// while an explicit 0 is written.
    /// </summary>
    [global::MessageAttribute((ushort)1392)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_AddRedPackage
    {
        
        public int _RedPackageTimeIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
            
        public int RedPackageTimeIndex
        {
            get { return _RedPackageTimeIndex; }
            set { _RedPackageTimeIndex = value; RedPackageTimeIndexHasVal = true; }
            
        }
        
        public bool RedPackageTimeIndexSpecified {
            get { var value = RedPackageTimeIndex; return RedPackageTimeIndexHasVal; }
        }
        
        private bool RedPackageTimeIndexHasVal = false;
        
    }

    /// <summary>
    /// Message 1393 pairs an int status with a nested message. Each has its own flag, so either can
    /// be sent without the other.
    /// </summary>
    [global::MessageAttribute((ushort)1393)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_AddRedPackage
    {
        
        public int _Status;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
            
        public int Status
        {
            get { return _Status; }
            set { _Status = value; StatusHasVal = true; }
            
        }
        
        public bool StatusSpecified {
            get { var value = Status; return StatusHasVal; }
        }
        
        private bool StatusHasVal = false;
        
        /// <summary>
        /// The nested message follows the null rule. Assigning null raises the flag but
        /// TianCiHongFuDataSpecified stays false, so tag 2 is not written.
        /// </summary>
        public SMDTianCiHongFuData _TianCiHongFuData;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
            
        public SMDTianCiHongFuData TianCiHongFuData
        {
            get { return _TianCiHongFuData; }
            set { _TianCiHongFuData = value; TianCiHongFuDataHasVal = true; }
            
        }
        
        public bool TianCiHongFuDataSpecified {
            get { var value = TianCiHongFuData; return value != null && TianCiHongFuDataHasVal; }
        }
        
        private bool TianCiHongFuDataHasVal = false;
        
    }

}
