/*
 * Defines protobuf-net message classes that serve as plain data containers. Each class is marked
 * ProtoContract and tagged with a MessageAttribute number from 2204 to 2222, and its members carry
 * ProtoMember field numbers that fix the wire layout. Each non-list member has three parts: a
 * public backing field, a property whose setter also raises a private HasVal flag, and a read-only
 * Specified property that reports that flag, so callers can tell an assigned zero or false from a
 * value never set. Lists are public fields created in the constructor. Several classes nest
 * others, such as SMDArenaData holding rank units and records.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Shark
{
    #region 结构名：SMDWuShuangSuit
    /// <summary>
    /// SMDWuShuangSuit
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2204)]
    public  class SMDWuShuangSuit 
    {
        /// <summary>
        /// Creates the list up front so RecordItems is never null on a fresh instance and code can
        /// add to it without a null check; BaseID and SuitID start at 0 with their HasVal flags
        /// false.
        /// </summary>
        public SMDWuShuangSuit()
        {
            RecordItems = new List<int>();
        }
        /// <summary>
        /// Writing _BaseID or _SuitID directly skips the setter, so the matching HasVal flag stays
        /// false and BaseIDSpecified or SuitIDSpecified keeps reporting unset even though a value
        /// is stored.
        /// </summary>
        public int _BaseID;
        public int _SuitID;

        /// <summary>
        /// Field number 1 on the wire, marked required in the contract; changing a ProtoMember
        /// number breaks compatibility with data encoded under the old number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public  int BaseID
        {
            get { return this._BaseID; }
            // The setter records an assignment even when the value is the default, so
            // BaseIDSpecified becomes true after BaseID = 0; protobuf-net sets properties through
            // their setters, so a decoded BaseID raises the flag as well.
            set { this._BaseID = value; BaseIDHasVal = true;}
        }

        /// <summary>
        /// Starts false and is set to true only by the BaseID setter; nothing in the class clears
        /// it again, so once assigned the member stays specified.
        /// </summary>
        private bool BaseIDHasVal = false;
        /// <summary>
        /// For value-type members the result is the flag alone, since an int cannot be null;
        /// compare NameSpecified in SMDArenaRankUnit, which also checks for null.
        /// </summary>
        public bool BaseIDSpecified { get { var value = this.BaseID; return BaseIDHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public  int SuitID
        {
            get { return this._SuitID; }
            set { this._SuitID = value; SuitIDHasVal = true;}
        }

        private bool SuitIDHasVal = false;
        public bool SuitIDSpecified { get { var value = this.SuitID; return SuitIDHasVal; } }


        /// <summary>
        /// Repeated field 3: an empty list writes nothing for this field, and because the
        /// constructor creates the list it is empty rather than null when no items are added.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = @"Shark.int")]
        public List<int> RecordItems;
      }
    #endregion

    #region 结构名：SMDBaiWanJiJie
    /// <summary>
    /// SMDBaiWanJiJie
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2205)]
    public  class SMDBaiWanJiJie
    {
    }
    #endregion

    #region 结构名：SMDBaiWanJiJie2
    /// <summary>
    /// SMDBaiWanJiJie2
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2206)]
    public  class SMDBaiWanJiJie2
    {
    }
    #endregion

    #region 结构名：SMDVipHaoliTaskUnit
    /// <summary>
    /// SMDVipHaoliTaskUnit
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2207)]
    public  class SMDVipHaoliTaskUnit 
    {
        /// <summary>
        /// No collections to prepare, so the constructor is empty; Index and Status start at 0 and
        /// unspecified.
        /// </summary>
        public SMDVipHaoliTaskUnit()
        {
        }
        public int _Index;
        public int _Status;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public  int Index
        {
            get { return this._Index; }
            set { this._Index = value; IndexHasVal = true;}
        }

        private bool IndexHasVal = false;
        public bool IndexSpecified { get { var value = this.Index; return IndexHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public  int Status
        {
            get { return this._Status; }
            set { this._Status = value; StatusHasVal = true;}
        }

        private bool StatusHasVal = false;
        public bool StatusSpecified { get { var value = this.Status; return StatusHasVal; } }

    }
    #endregion

    #region 结构名：SMDVipHaoliStageData
    /// <summary>
    /// SMDVipHaoliStageData
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2208)]
    public  class SMDVipHaoliStageData 
    {
        /// <summary>
        /// TaskList is created here, so each stage instance starts with an empty, non-null task
        /// list.
        /// </summary>
        public SMDVipHaoliStageData()
        {
            TaskList = new List<SMDVipHaoliTaskUnit>();
        }
        public int _Stage;
        /// <summary>
        /// Because _Reward is a bool, false is both its default and a legitimate value; only
        /// RewardSpecified shows whether false was actually assigned.
        /// </summary>
        public bool _Reward;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public  int Stage
        {
            get { return this._Stage; }
            set { this._Stage = value; StageHasVal = true;}
        }

        private bool StageHasVal = false;
        public bool StageSpecified { get { var value = this.Stage; return StageHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public  bool Reward
        {
            get { return this._Reward; }
            // Example: after Reward = false, _Reward is still false but RewardHasVal is true, so
            // RewardSpecified returns true while a fresh instance returns false.
            set { this._Reward = value; RewardHasVal = true;}
        }

        private bool RewardHasVal = false;
        public bool RewardSpecified { get { var value = this.Reward; return RewardHasVal; } }

        /// <summary>
        /// Each SMDVipHaoliTaskUnit element is encoded as an embedded message under field 3,
        /// carrying its own Index and Status as fields 1 and 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = @"Shark.SMDVipHaoliTaskUnit")]
        public List<SMDVipHaoliTaskUnit> TaskList;
        }   
    #endregion

    #region 结构名：SMDVipHaoliData
    /// <summary>
    /// SMDVipHaoliData
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2209)]
    public  class SMDVipHaoliData 
    {
        public SMDVipHaoliData()
        {
            // Data holds the SMDVipHaoliStageData entries and is created here so it is never null
            // on a new instance, giving a two-level tree of stages and their task units.
            Data = new List<SMDVipHaoliStageData>();
        }
        public int _CurrentStage;
        public bool _Completed;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public  int CurrentStage
        {
            get { return this._CurrentStage; }
            set { this._CurrentStage = value; CurrentStageHasVal = true;}
        }

        private bool CurrentStageHasVal = false;
        public bool CurrentStageSpecified { get { var value = this.CurrentStage; return CurrentStageHasVal; } }

        /// <summary>
        /// Field 2 sits between CurrentStage (1) and Completed (3); the field numbers, not where
        /// members are declared in the class, decide each member's tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = @"Shark.SMDVipHaoliStageData")]
        public List<SMDVipHaoliStageData> Data;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public  bool Completed
        {
            get { return this._Completed; }
            set { this._Completed = value; CompletedHasVal = true;}
        }

        private bool CompletedHasVal = false;
        public bool CompletedSpecified { get { var value = this.Completed; return CompletedHasVal; } }

        }   
    #endregion

    #region 结构名：SMDArenaRankUnit
    /// <summary>
    /// SMDArenaRankUnit
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2210)]
    public  class SMDArenaRankUnit 
    {
        public SMDArenaRankUnit()
        {
             // Only the AvatarColorInfo list needs allocating; the other fourteen backing fields
             // are value types or a string and keep their defaults.
             AvatarColorInfo = new List<AvatarColorInfo>();
        }
        public int _Rank;
        /// <summary>
        /// _Guid and _CombatPower are 64-bit longs, unlike the int members around them, so values
        /// above int.MaxValue (2147483647) fit without overflow.
        /// </summary>
        public long _Guid;
        public long _CombatPower;
        /// <summary>
        /// _Name defaults to null, so NameSpecified is false on a new instance both because the
        /// flag is unset and because the value is null.
        /// </summary>
        public string _Name;
        public bool _Robot;
        public bool _Fighting;
        public int _Gender;
        public int _Menpai;
        public int _WingId;
        public int _ClothModelID;
        public int _WeaponModelID;
        public int _HairModelID;
        public int _realmBigLevel;
        public int _realmSmallLevel;

        /// <summary>
        /// Members 1 to 8 are marked IsRequired = true, members 9 and 11 to 15 are marked
        /// IsRequired = false, and the list at 10 carries no IsRequired setting.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public  int Rank
        {
            get { return this._Rank; }
            set { this._Rank = value; RankHasVal = true;}
        }

        private bool RankHasVal = false;
        public bool RankSpecified { get { var value = this.Rank; return RankHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public  long Guid
        {
            get { return this._Guid; }
            set { this._Guid = value; GuidHasVal = true;}
        }

        private bool GuidHasVal = false;
        public bool GuidSpecified { get { var value = this.Guid; return GuidHasVal; } }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public  long CombatPower
        {
            get { return this._CombatPower; }
            set { this._CombatPower = value; CombatPowerHasVal = true;}
        }

        private bool CombatPowerHasVal = false;
        public bool CombatPowerSpecified { get { var value = this.CombatPower; return CombatPowerHasVal; } }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public  string Name
        {
            get { return this._Name; }
            set { this._Name = value; NameHasVal = true;}
        }

        private bool NameHasVal = false;
        /// <summary>
        /// Unlike the int members, this also requires a non-null value: after Name = null,
        /// NameHasVal is true but NameSpecified still returns false.
        /// </summary>
        public bool NameSpecified { get { var value = this.Name; return NameHasVal && value != null; } }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public  bool Robot
        {
            get { return this._Robot; }
            set { this._Robot = value; RobotHasVal = true;}
        }

        private bool RobotHasVal = false;
        public bool RobotSpecified { get { var value = this.Robot; return RobotHasVal; } }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public  bool Fighting
        {
            get { return this._Fighting; }
            set { this._Fighting = value; FightingHasVal = true;}
        }

        private bool FightingHasVal = false;
        public bool FightingSpecified { get { var value = this.Fighting; return FightingHasVal; } }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true)]
        public  int Gender
        {
            get { return this._Gender; }
            set { this._Gender = value; GenderHasVal = true;}
        }

        private bool GenderHasVal = false;
        public bool GenderSpecified { get { var value = this.Gender; return GenderHasVal; } }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true)]
        public  int Menpai
        {
            get { return this._Menpai; }
            set { this._Menpai = value; MenpaiHasVal = true;}
        }

        private bool MenpaiHasVal = false;
        public bool MenpaiSpecified { get { var value = this.Menpai; return MenpaiHasVal; } }

        /// <summary>
        /// Declared before WingId but numbered 10, after WingId's 9; the ProtoMember numbers decide
        /// each member's tag on the wire, so renumbering either one breaks existing data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, TypeName = @"Shark.AvatarColorInfo")]
        public List<AvatarColorInfo> AvatarColorInfo;

        /// <summary>
        /// WingId and the model and realm members below are marked optional, but their Specified
        /// properties still depend only on the setter flags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false)]
        public  int WingId
        {
            get { return this._WingId; }
            set { this._WingId = value; WingIdHasVal = true;}
        }

        private bool WingIdHasVal = false;
        public bool WingIdSpecified { get { var value = this.WingId; return WingIdHasVal; } }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public  int ClothModelID
        {
            get { return this._ClothModelID; }
            set { this._ClothModelID = value; ClothModelIDHasVal = true;}
        }

        private bool ClothModelIDHasVal = false;
        public bool ClothModelIDSpecified { get { var value = this.ClothModelID; return ClothModelIDHasVal; } }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public  int WeaponModelID
        {
            get { return this._WeaponModelID; }
            set { this._WeaponModelID = value; WeaponModelIDHasVal = true;}
        }

        private bool WeaponModelIDHasVal = false;
        public bool WeaponModelIDSpecified { get { var value = this.WeaponModelID; return WeaponModelIDHasVal; } }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false)]
        public  int HairModelID
        {
            get { return this._HairModelID; }
            set { this._HairModelID = value; HairModelIDHasVal = true;}
        }

        private bool HairModelIDHasVal = false;
        public bool HairModelIDSpecified { get { var value = this.HairModelID; return HairModelIDHasVal; } }

        /// <summary>
        /// Each Specified property is named after its member plus Specified, so renaming
        /// realmBigLevel or realmSmallLevel means renaming the matching flag and Specified property
        /// too.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false)]
        public  int realmBigLevel
        {
            get { return this._realmBigLevel; }
            set { this._realmBigLevel = value; realmBigLevelHasVal = true;}
        }

        private bool realmBigLevelHasVal = false;
        public bool realmBigLevelSpecified { get { var value = this.realmBigLevel; return realmBigLevelHasVal; } }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false)]
        public  int realmSmallLevel
        {
            get { return this._realmSmallLevel; }
            set { this._realmSmallLevel = value; realmSmallLevelHasVal = true;}
        }

        private bool realmSmallLevelHasVal = false;
        public bool realmSmallLevelSpecified { get { var value = this.realmSmallLevel; return realmSmallLevelHasVal; } }

        }   
    #endregion

    #region 结构名：SMDArenaRecordUnit
    /// <summary>
    /// SMDArenaRecordUnit
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2211)]
    public  class SMDArenaRecordUnit 
    {
        public SMDArenaRecordUnit()
        {
        }
        /// <summary>
        /// Holds only Guid, Name and Rank; SMDArenaRecord uses this class for both its Challenger
        /// and Defender members.
        /// </summary>
        public long _Guid;
        public string _Name;
        public int _Rank;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public  long Guid
        {
            get { return this._Guid; }
            set { this._Guid = value; GuidHasVal = true;}
        }

        private bool GuidHasVal = false;
        public bool GuidSpecified { get { var value = this.Guid; return GuidHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public  string Name
        {
            get { return this._Name; }
            set { this._Name = value; NameHasVal = true;}
        }

        private bool NameHasVal = false;
        public bool NameSpecified { get { var value = this.Name; return NameHasVal && value != null; } }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public  int Rank
        {
            get { return this._Rank; }
            set { this._Rank = value; RankHasVal = true;}
        }

        private bool RankHasVal = false;
        public bool RankSpecified { get { var value = this.Rank; return RankHasVal; } }

    }
    #endregion

    #region 结构名：SMDArenaRecord
    /// <summary>
    /// SMDArenaRecord
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2212)]
    public  class SMDArenaRecord 
    {
        public SMDArenaRecord()
        {
        }
        /// <summary>
        /// The Challenger and Defender setters store the given object reference itself rather than
        /// a copy, so later changes to that object are seen through the record.
        /// </summary>
        public SMDArenaRecordUnit _Challenger;
        public SMDArenaRecordUnit _Defender;
        public int _Winner;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public  SMDArenaRecordUnit Challenger
        {
            get { return this._Challenger; }
            set { this._Challenger = value; ChallengerHasVal = true;}
        }

        private bool ChallengerHasVal = false;
        /// <summary>
        /// True only when Challenger was assigned through the setter and is non-null; assigning
        /// null afterwards makes it false again while ChallengerHasVal stays true.
        /// </summary>
        public bool ChallengerSpecified { get { var value = this.Challenger; return ChallengerHasVal && value != null; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public  SMDArenaRecordUnit Defender
        {
            get { return this._Defender; }
            set { this._Defender = value; DefenderHasVal = true;}
        }

        private bool DefenderHasVal = false;
        public bool DefenderSpecified { get { var value = this.Defender; return DefenderHasVal && value != null; } }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public  int Winner
        {
            get { return this._Winner; }
            set { this._Winner = value; WinnerHasVal = true;}
        }

        private bool WinnerHasVal = false;
        public bool WinnerSpecified { get { var value = this.Winner; return WinnerHasVal; } }

        }   
    #endregion

    #region 结构名：SMDArenaData
    /// <summary>
    /// SMDArenaData
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2213)]
    public  class SMDArenaData 
    {
        /// <summary>
        /// Both lists start empty; RankList holds SMDArenaRankUnit entries and RecordList holds
        /// SMDArenaRecord entries, each of which nests two SMDArenaRecordUnit messages.
        /// </summary>
        public SMDArenaData()
        {
            RankList = new List<SMDArenaRankUnit>();
            RecordList = new List<SMDArenaRecord>();
        }

        /// <summary>
        /// The class has no scalar members and therefore no HasVal flags or Specified properties;
        /// its whole content is the two repeated fields 1 and 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = @"Shark.SMDArenaRankUnit")]
        public List<SMDArenaRankUnit> RankList;

        [global::ProtoBuf.ProtoMember(2, TypeName = @"Shark.SMDArenaRecord")]
        public List<SMDArenaRecord> RecordList;
    }
    #endregion

    #region 结构名：SMDArenaUserData
    /// <summary>
    /// SMDArenaUserData
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2214)]
    public  class SMDArenaUserData 
    {
        public SMDArenaUserData()
        {
            // Rewards is the only list; the five int counters start at 0 and unspecified.
            Rewards = new List<int>();
        }
        public int _RecordHigh;
        public int _Challenges;
        public int _Ticket;
        public int _Days;
        public int _Honor;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public  int RecordHigh
        {
            get { return this._RecordHigh; }
            set { this._RecordHigh = value; RecordHighHasVal = true;}
        }

        private bool RecordHighHasVal = false;
        public bool RecordHighSpecified { get { var value = this.RecordHigh; return RecordHighHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public  int Challenges
        {
            get { return this._Challenges; }
            set { this._Challenges = value; ChallengesHasVal = true;}
        }

        private bool ChallengesHasVal = false;
        public bool ChallengesSpecified { get { var value = this.Challenges; return ChallengesHasVal; } }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public  int Ticket
        {
            get { return this._Ticket; }
            set { this._Ticket = value; TicketHasVal = true;}
        }

        private bool TicketHasVal = false;
        public bool TicketSpecified { get { var value = this.Ticket; return TicketHasVal; } }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public  int Days
        {
            get { return this._Days; }
            set { this._Days = value; DaysHasVal = true;}
        }

        private bool DaysHasVal = false;
        public bool DaysSpecified { get { var value = this.Days; return DaysHasVal; } }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public  int Honor
        {
            get { return this._Honor; }
            set { this._Honor = value; HonorHasVal = true;}
        }

        private bool HonorHasVal = false;
        public bool HonorSpecified { get { var value = this.Honor; return HonorHasVal; } }

        /// <summary>
        /// Repeated field 6 follows the five required ints numbered 1 to 5 and is empty by default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, TypeName = @"Shark.int")]
        public List<int> Rewards;
    }
    #endregion

    #region 结构名：SMDArenaFullUserData
    /// <summary>
    /// SMDArenaFullUserData
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2215)]
    public  class SMDArenaFullUserData 
    {
        public SMDArenaFullUserData()
        {
            // RankUserData holds SMDFullUserData entries and is the class's only member, so an
            // empty list encodes to an empty message.
            RankUserData = new List<SMDFullUserData>();
        }

        [global::ProtoBuf.ProtoMember(1, TypeName = @"Shark.SMDFullUserData")]
        public List<SMDFullUserData> RankUserData;
    }
    #endregion

    #region 结构名：SMDStarCraftOccupy
    /// <summary>
    /// SMDStarCraftOccupy
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2216)]
    public  class SMDStarCraftOccupy 
    {
        public SMDStarCraftOccupy()
        {
        }
        /// <summary>
        /// Three strings and one long, all marked required; each string's Specified property also
        /// checks for null, while TimeSpecified checks only its flag.
        /// </summary>
        public string _RoleName;
        public string _ServerName;
        public string _BossName;
        public long _Time;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public  string RoleName
        {
            get { return this._RoleName; }
            set { this._RoleName = value; RoleNameHasVal = true;}
        }

        private bool RoleNameHasVal = false;
        public bool RoleNameSpecified { get { var value = this.RoleName; return RoleNameHasVal && value != null; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public  string ServerName
        {
            get { return this._ServerName; }
            set { this._ServerName = value; ServerNameHasVal = true;}
        }

        private bool ServerNameHasVal = false;
        public bool ServerNameSpecified { get { var value = this.ServerName; return ServerNameHasVal && value != null; } }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public  string BossName
        {
            get { return this._BossName; }
            set { this._BossName = value; BossNameHasVal = true;}
        }

        private bool BossNameHasVal = false;
        public bool BossNameSpecified { get { var value = this.BossName; return BossNameHasVal && value != null; } }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public  long Time
        {
            get { return this._Time; }
            set { this._Time = value; TimeHasVal = true;}
        }

        private bool TimeHasVal = false;
        public bool TimeSpecified { get { var value = this.Time; return TimeHasVal; } }

    }
    #endregion

    #region 结构名：SMDRankPlayerData
    /// <summary>
    /// SMDRankPlayerData
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2217)]
    public  class SMDRankPlayerData 
    {
        /// <summary>
        /// Only Guid (field 1) is marked required; Level, Sex, HeadPeiShiId and GuildName (fields 2
        /// to 5) are marked optional.
        /// </summary>
        public SMDRankPlayerData()
        {
        }
        public long _Guid;
        public int _Level;
        public int _Sex;
        public int _HeadPeiShiId;
        public string _GuildName;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public  long Guid
        {
            get { return this._Guid; }
            set { this._Guid = value; GuidHasVal = true;}
        }

        private bool GuidHasVal = false;
        public bool GuidSpecified { get { var value = this.Guid; return GuidHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public  int Level
        {
            get { return this._Level; }
            set { this._Level = value; LevelHasVal = true;}
        }

        private bool LevelHasVal = false;
        public bool LevelSpecified { get { var value = this.Level; return LevelHasVal; } }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public  int Sex
        {
            get { return this._Sex; }
            set { this._Sex = value; SexHasVal = true;}
        }

        private bool SexHasVal = false;
        public bool SexSpecified { get { var value = this.Sex; return SexHasVal; } }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public  int HeadPeiShiId
        {
            get { return this._HeadPeiShiId; }
            set { this._HeadPeiShiId = value; HeadPeiShiIdHasVal = true;}
        }

        private bool HeadPeiShiIdHasVal = false;
        public bool HeadPeiShiIdSpecified { get { var value = this.HeadPeiShiId; return HeadPeiShiIdHasVal; } }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public  string GuildName
        {
            get { return this._GuildName; }
            set { this._GuildName = value; GuildNameHasVal = true;}
        }

        private bool GuildNameHasVal = false;
        /// <summary>
        /// GuildName counts as specified only when it was set through the setter and is non-null,
        /// so an unset or null guild name reports false.
        /// </summary>
        public bool GuildNameSpecified { get { var value = this.GuildName; return GuildNameHasVal && value != null; } }

    }
    #endregion

    #region 结构名：SMDActivateProcess
    /// <summary>
    /// SMDActivateProcess
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2218)]
    public  class SMDActivateProcess 
    {
        public SMDActivateProcess()
        {
        }
        /// <summary>
        /// _ActivateId and _ProcessIndex form one pair, and SMDCollectUnit keeps a list of these
        /// pairs in ProcessInfo.
        /// </summary>
        public int _ActivateId;
        public int _ProcessIndex;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public  int ActivateId
        {
            get { return this._ActivateId; }
            set { this._ActivateId = value; ActivateIdHasVal = true;}
        }

        private bool ActivateIdHasVal = false;
        public bool ActivateIdSpecified { get { var value = this.ActivateId; return ActivateIdHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public  int ProcessIndex
        {
            get { return this._ProcessIndex; }
            set { this._ProcessIndex = value; ProcessIndexHasVal = true;}
        }

        private bool ProcessIndexHasVal = false;
        public bool ProcessIndexSpecified { get { var value = this.ProcessIndex; return ProcessIndexHasVal; } }

    }
    #endregion

    #region 结构名：SMDCollectUnit
    /// <summary>
    /// SMDCollectUnit
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2219)]
    public  class SMDCollectUnit 
    {
        public SMDCollectUnit()
        {
            // Two lists are created here, ProcessInfo and CollectedId, so both are empty but
            // non-null on a new instance.
            ProcessInfo = new List<SMDActivateProcess>();
            CollectedId = new List<int>();
        }
        public int _JieLevel;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public  int JieLevel
        {
            get { return this._JieLevel; }
            set { this._JieLevel = value; JieLevelHasVal = true;}
        }

        private bool JieLevelHasVal = false;
        public bool JieLevelSpecified { get { var value = this.JieLevel; return JieLevelHasVal; } }

        [global::ProtoBuf.ProtoMember(2, TypeName = @"Shark.SMDActivateProcess")]
        public List<SMDActivateProcess> ProcessInfo;

        /// <summary>
        /// CollectedId is a plain list of ints, and List&lt;int&gt; accepts duplicates, so nothing
        /// here prevents the same id from appearing twice.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = @"Shark.int")]
        public List<int> CollectedId;
      }
    #endregion

    #region 结构名：SMDUserCollectData
    /// <summary>
    /// SMDUserCollectData
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2220)]
    public  class SMDUserCollectData 
    {
        public SMDUserCollectData()
        {
            // EquipCollectData nests SMDCollectUnit messages, so a full instance is a three-level
            // tree: this class, its collect units, and their SMDActivateProcess entries.
            EquipCollectData = new List<SMDCollectUnit>();
        }

        [global::ProtoBuf.ProtoMember(1, TypeName = @"Shark.SMDCollectUnit")]
        public List<SMDCollectUnit> EquipCollectData;
    }
    #endregion

    #region 结构名：SMDPetStarData
    /// <summary>
    /// SMDPetStarData
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2221)]
    public  class SMDPetStarData 
    {
        public SMDPetStarData()
        {
        }
        /// <summary>
        /// Id and LevelUpId (fields 1 and 2) are marked required, while SmallLevel and
        /// SmallTotalLevel (fields 3 and 4) are marked optional.
        /// </summary>
        public int _Id;
        public int _LevelUpId;
        public int _SmallLevel;
        public int _SmallTotalLevel;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public  int Id
        {
            get { return this._Id; }
            set { this._Id = value; IdHasVal = true;}
        }

        private bool IdHasVal = false;
        public bool IdSpecified { get { var value = this.Id; return IdHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public  int LevelUpId
        {
            get { return this._LevelUpId; }
            set { this._LevelUpId = value; LevelUpIdHasVal = true;}
        }

        private bool LevelUpIdHasVal = false;
        public bool LevelUpIdSpecified { get { var value = this.LevelUpId; return LevelUpIdHasVal; } }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public  int SmallLevel
        {
            get { return this._SmallLevel; }
            set { this._SmallLevel = value; SmallLevelHasVal = true;}
        }

        private bool SmallLevelHasVal = false;
        public bool SmallLevelSpecified { get { var value = this.SmallLevel; return SmallLevelHasVal; } }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public  int SmallTotalLevel
        {
            get { return this._SmallTotalLevel; }
            set { this._SmallTotalLevel = value; SmallTotalLevelHasVal = true;}
        }

        private bool SmallTotalLevelHasVal = false;
        public bool SmallTotalLevelSpecified { get { var value = this.SmallTotalLevel; return SmallTotalLevelHasVal; } }

    }
    #endregion

    #region 结构名：SMDQQGameData
    /// <summary>
    /// SMDQQGameData
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    [global::MessageAttribute(2222)]
    public  class SMDQQGameData 
    {
        public SMDQQGameData()
        {
        }
        /// <summary>
        /// Every member of this class is marked optional (IsRequired = false), unlike most classes
        /// in this file.
        /// </summary>
        public int _Score;
        public int _Level;
        /// <summary>
        /// False is _Binding's default, so only BindingSpecified tells an explicit false from an
        /// unassigned one.
        /// </summary>
        public bool _Binding;
        public int _Discount;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public  int Score
        {
            get { return this._Score; }
            set { this._Score = value; ScoreHasVal = true;}
        }

        private bool ScoreHasVal = false;
        public bool ScoreSpecified { get { var value = this.Score; return ScoreHasVal; } }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public  int Level
        {
            get { return this._Level; }
            set { this._Level = value; LevelHasVal = true;}
        }

        private bool LevelHasVal = false;
        public bool LevelSpecified { get { var value = this.Level; return LevelHasVal; } }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public  bool Binding
        {
            get { return this._Binding; }
            set { this._Binding = value; BindingHasVal = true;}
        }

        private bool BindingHasVal = false;
        public bool BindingSpecified { get { var value = this.Binding; return BindingHasVal; } }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public  int Discount
        {
            get { return this._Discount; }
            set { this._Discount = value; DiscountHasVal = true;}
        }

        private bool DiscountHasVal = false;
        public bool DiscountSpecified { get { var value = this.Discount; return DiscountHasVal; } }

        }    
    #endregion

}
