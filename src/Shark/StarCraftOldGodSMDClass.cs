/*
 * Declares protobuf-net data contracts that nest into message trees. SMDStarCraftData holds lists
 * of SMDStarCraftUserRankUnit, SMDStarCraftServerRankUnit and SMDStarCraftStarUnit, and each star
 * unit holds a list of SMDStarCraftStarShareData. SMDChangeJobEightUserData holds
 * SMDChangeJobEightMissionData. Every non-list member is a property whose setter writes a public
 * backing field and raises a private flag, and a matching Specified property reports that flag, so
 * a new object reports nothing set until a setter runs, whether the caller or the serializer runs
 * it. String and object members also report unset while null, and each class carries its own
 * Message number, 2152 through 2162 in declaration order.
 */
using ProtoBuf;
using System.Collections.Generic;
using System;
namespace Shark
{
    /// <summary>
    /// Per-server record whose tags 1 to 5 are required, tag 6 is a repeated int list, and tags 7
    /// to 9 are optional. SMDStarCraftServerRankUnit reuses these member names, but its tags 8 and
    /// 9 are swapped and its tags 3 to 5 are optional. Bytes written by one type and read as the
    /// other would therefore put CenterSuccessTime into AllSuccessUseTime and the reverse, so
    /// copying between them must go by name.
    /// </summary>
    [Message(2152)]
    [ProtoContract]
    public class SMDStarCraftServerData
    {
        /// <summary>
        /// Required tag 1. The setter is the only code that raises ServerIDHasVal, so assigning 0
        /// still marks the field as set, even though 0 equals the field's default.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int ServerID
        {
            get { return _ServerID; }
            set { _ServerID = value; ServerIDHasVal = true; }
        }
        /// <summary>
        /// Public backing field. Writing it directly skips the flag, so on a new instance _ServerID
        /// = 5 leaves ServerIDSpecified false while ServerID reads 5.
        /// </summary>
        public int _ServerID;
        /// <summary>
        /// Returns only the flag and never compares the value with 0, so an explicit zero can be
        /// told apart from a field that was never assigned.
        /// </summary>
        public bool ServerIDSpecified { get { var v = ServerID; return ServerIDHasVal; } }
        /// <summary>
        /// Starts false and nothing in this class sets it back to false, so once any assignment has
        /// gone through the setter the field stays reported as set for the object's lifetime.
        /// </summary>
        private bool ServerIDHasVal = false;

        /// <summary>
        /// Required string at tag 2. Assigning null still raises the flag, but the Specified check
        /// below tests for null first.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; ServerNameHasVal = true; }
        }
        public string _ServerName;
        /// <summary>
        /// Example on a new instance: after ServerName = "A" this returns true; after a later
        /// ServerName = null it returns false even though ServerNameHasVal stays true.
        /// </summary>
        public bool ServerNameSpecified { get { return ServerName == null ? false : ServerNameHasVal; } }
        private bool ServerNameHasVal = false;

        /// <summary>
        /// Required int at tag 3, following the same setter-and-flag rule as ServerID.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int CurTotalScore
        {
            get { return _CurTotalScore; }
            set { _CurTotalScore = value; CurTotalScoreHasVal = true; }
        }
        public int _CurTotalScore;
        public bool CurTotalScoreSpecified { get { var v = CurTotalScore; return CurTotalScoreHasVal; } }
        private bool CurTotalScoreHasVal = false;

        /// <summary>
        /// Required int at tag 4. Nothing here relates it to CurTotalScore or checks one against
        /// the other.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public int MaxScore
        {
            get { return _MaxScore; }
            set { _MaxScore = value; MaxScoreHasVal = true; }
        }
        public int _MaxScore;
        public bool MaxScoreSpecified { get { var v = MaxScore; return MaxScoreHasVal; } }
        private bool MaxScoreHasVal = false;

        /// <summary>
        /// Required tag 5, kept as a string, so no numeric range or format is enforced by this
        /// class.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public string Progress
        {
            get { return _Progress; }
            set { _Progress = value; ProgressHasVal = true; }
        }
        public string _Progress;
        public bool ProgressSpecified { get { return Progress == null ? false : ProgressHasVal; } }
        private bool ProgressHasVal = false;

        /// <summary>
        /// Repeated tag 6 has no flag and no Specified member, so its only state is its content. It
        /// is created with the object and is empty rather than null before decoding. protobuf-net
        /// adds decoded items to the list already present, so decoding into a reused instance keeps
        /// the old entries.
        /// </summary>
        [ProtoMember(6, TypeName = "Shark.int")]
        public List<int> SuccessIDList = new List<int>();

        /// <summary>
        /// First optional tag in this class. Its Specified property reads the setter flag exactly
        /// as the required ones do.
        /// </summary>
        [ProtoMember(7, IsRequired = false)]
        public int CenterCurScore
        {
            get { return _CenterCurScore; }
            set { _CenterCurScore = value; CenterCurScoreHasVal = true; }
        }
        public int _CenterCurScore;
        public bool CenterCurScoreSpecified { get { var v = CenterCurScore; return CenterCurScoreHasVal; } }
        private bool CenterCurScoreHasVal = false;

        /// <summary>
        /// Optional long at tag 8; the same name sits at tag 9 in SMDStarCraftServerRankUnit.
        /// </summary>
        [ProtoMember(8, IsRequired = false)]
        public long CenterSuccessTime
        {
            get { return _CenterSuccessTime; }
            set { _CenterSuccessTime = value; CenterSuccessTimeHasVal = true; }
        }
        public long _CenterSuccessTime;
        public bool CenterSuccessTimeSpecified { get { var v = CenterSuccessTime; return CenterSuccessTimeHasVal; } }
        private bool CenterSuccessTimeHasVal = false;

        /// <summary>
        /// Optional long at tag 9; in SMDStarCraftServerRankUnit this name uses tag 8.
        /// </summary>
        [ProtoMember(9, IsRequired = false)]
        public long AllSuccessUseTime
        {
            get { return _AllSuccessUseTime; }
            set { _AllSuccessUseTime = value; AllSuccessUseTimeHasVal = true; }
        }
        public long _AllSuccessUseTime;
        public bool AllSuccessUseTimeSpecified { get { var v = AllSuccessUseTime; return AllSuccessUseTimeHasVal; } }
        private bool AllSuccessUseTimeHasVal = false;
    }

    /// <summary>
    /// Per-server ranking entry in which only ServerID and ServerName, tags 1 and 2, are required.
    /// Instances fill both TelvarelSuRankData and AllMapRankData in SMDStarCraftData.
    /// </summary>
    [Message(2153)]
    [ProtoContract]
    public class SMDStarCraftServerRankUnit
    {
        /// <summary>
        /// Required tag 1. As elsewhere, the flag rises on any assignment through the setter,
        /// including 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int ServerID
        {
            get { return _ServerID; }
            set { _ServerID = value; ServerIDHasVal = true; }
        }
        /// <summary>
        /// Assigning this field directly leaves ServerIDSpecified false.
        /// </summary>
        public int _ServerID;
        public bool ServerIDSpecified { get { var v = ServerID; return ServerIDHasVal; } }
        private bool ServerIDHasVal = false;

        /// <summary>
        /// Required string at tag 2. Specified reports false while the value is null, whatever the
        /// flag says.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; ServerNameHasVal = true; }
        }
        public string _ServerName;
        public bool ServerNameSpecified { get { return ServerName == null ? false : ServerNameHasVal; } }
        private bool ServerNameHasVal = false;

        /// <summary>
        /// Optional here, though the member with the same name in SMDStarCraftServerData is
        /// required.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public int CurTotalScore
        {
            get { return _CurTotalScore; }
            set { _CurTotalScore = value; CurTotalScoreHasVal = true; }
        }
        public int _CurTotalScore;
        public bool CurTotalScoreSpecified { get { var v = CurTotalScore; return CurTotalScoreHasVal; } }
        private bool CurTotalScoreHasVal = false;

        /// <summary>
        /// Optional int at tag 4. Its Specified value depends only on whether the setter has run.
        /// </summary>
        [ProtoMember(4, IsRequired = false)]
        public int MaxScore
        {
            get { return _MaxScore; }
            set { _MaxScore = value; MaxScoreHasVal = true; }
        }
        public int _MaxScore;
        public bool MaxScoreSpecified { get { var v = MaxScore; return MaxScoreHasVal; } }
        private bool MaxScoreHasVal = false;

        /// <summary>
        /// Optional string at tag 5. A null value reports unset even after assignment.
        /// </summary>
        [ProtoMember(5, IsRequired = false)]
        public string Progress
        {
            get { return _Progress; }
            set { _Progress = value; ProgressHasVal = true; }
        }
        public string _Progress;
        public bool ProgressSpecified { get { return Progress == null ? false : ProgressHasVal; } }
        private bool ProgressHasVal = false;

        /// <summary>
        /// Repeated tag 6 with no flag. It starts empty and grows by appending during decoding.
        /// </summary>
        [ProtoMember(6, TypeName = "Shark.int")]
        public List<int> SuccessIDList = new List<int>();

        /// <summary>
        /// Optional int at tag 7, matching the tag that SMDStarCraftServerData uses for this name.
        /// </summary>
        [ProtoMember(7, IsRequired = false)]
        public int CenterCurScore
        {
            get { return _CenterCurScore; }
            set { _CenterCurScore = value; CenterCurScoreHasVal = true; }
        }
        public int _CenterCurScore;
        public bool CenterCurScoreSpecified { get { var v = CenterCurScore; return CenterCurScoreHasVal; } }
        private bool CenterCurScoreHasVal = false;

        /// <summary>
        /// Tag 8 here, while the same name uses tag 9 in SMDStarCraftServerData.
        /// </summary>
        [ProtoMember(8, IsRequired = false)]
        public long AllSuccessUseTime
        {
            get { return _AllSuccessUseTime; }
            set { _AllSuccessUseTime = value; AllSuccessUseTimeHasVal = true; }
        }
        public long _AllSuccessUseTime;
        public bool AllSuccessUseTimeSpecified { get { var v = AllSuccessUseTime; return AllSuccessUseTimeHasVal; } }
        private bool AllSuccessUseTimeHasVal = false;

        /// <summary>
        /// Tag 9 here, while the same name uses tag 8 in SMDStarCraftServerData.
        /// </summary>
        [ProtoMember(9, IsRequired = false)]
        public long CenterSuccessTime
        {
            get { return _CenterSuccessTime; }
            set { _CenterSuccessTime = value; CenterSuccessTimeHasVal = true; }
        }
        public long _CenterSuccessTime;
        public bool CenterSuccessTimeSpecified { get { var v = CenterSuccessTime; return CenterSuccessTimeHasVal; } }
        private bool CenterSuccessTimeHasVal = false;
    }




    /// <summary>
    /// Top-level container whose declaration order differs from its tags: the three scalars carry
    /// tags 5 to 7 and the four lists carry tags 1 to 4. The wire format follows tag numbers, so
    /// reordering these declarations changes nothing, but renumbering a tag stops existing encoded
    /// data from mapping onto the right member.
    /// </summary>
    [Message(2154)]
    [ProtoContract]
    public class SMDStarCraftData
    {
        /// <summary>
        /// Required long at tag 5, declared first even though four list tags precede it
        /// numerically.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public long SeasonStartDate
        {
            get { return _SeasonStartDate; }
            set { _SeasonStartDate = value; SeasonStartDateHasVal = true; }
        }
        public long _SeasonStartDate;
        public bool SeasonStartDateSpecified { get { var v = SeasonStartDate; return SeasonStartDateHasVal; } }
        private bool SeasonStartDateHasVal = false;

        /// <summary>
        /// Optional long at tag 6, the only optional scalar in this class.
        /// </summary>
        [ProtoMember(6, IsRequired = false)]
        public long AllSuccessDate
        {
            get { return _AllSuccessDate; }
            set { _AllSuccessDate = value; AllSuccessDateHasVal = true; }
        }
        public long _AllSuccessDate;
        public bool AllSuccessDateSpecified { get { var v = AllSuccessDate; return AllSuccessDateHasVal; } }
        private bool AllSuccessDateHasVal = false;

        /// <summary>
        /// Required int at tag 7. It has the same flag behaviour as the other scalars, so assigning
        /// 0 counts as set.
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public int GroupID
        {
            get { return _GroupID; }
            set { _GroupID = value; GroupIDHasVal = true; }
        }
        public int _GroupID;
        public bool GroupIDSpecified { get { var v = GroupID; return GroupIDHasVal; } }
        private bool GroupIDHasVal = false;

        /// <summary>
        /// Tag 1 holds SMDStarCraftUserRankUnit entries. The list is never null unless a caller
        /// replaces it.
        /// </summary>
        [ProtoMember(1, TypeName = "Shark.SMDStarCraftUserRankUnit")]
        public List<SMDStarCraftUserRankUnit> UserRankData = new List<SMDStarCraftUserRankUnit>();

        /// <summary>
        /// TelvarelSuRankData and AllMapRankData share one element type and are told apart only by
        /// their tags, 2 and 3.
        /// </summary>
        [ProtoMember(2, TypeName = "Shark.SMDStarCraftServerRankUnit")]
        public List<SMDStarCraftServerRankUnit> TelvarelSuRankData = new List<SMDStarCraftServerRankUnit>();

        [ProtoMember(3, TypeName = "Shark.SMDStarCraftServerRankUnit")]
        public List<SMDStarCraftServerRankUnit> AllMapRankData = new List<SMDStarCraftServerRankUnit>();

        /// <summary>
        /// Tag 4. Each SMDStarCraftStarUnit carries its own ShareData list, which makes this the
        /// deepest branch of the tree.
        /// </summary>
        [ProtoMember(4, TypeName = "Shark.SMDStarCraftStarUnit")]
        public List<SMDStarCraftStarUnit> StarUnit = new List<SMDStarCraftStarUnit>();
    }




    /// <summary>
    /// Per-user ranking entry with three required fields and no lists, used as the element type of
    /// UserRankData.
    /// </summary>
    [Message(2155)]
    [ProtoContract]
    public class SMDStarCraftUserRankUnit
    {
        /// <summary>
        /// Required long at tag 1. Writing _UserGuid directly bypasses the flag.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long UserGuid
        {
            get { return _UserGuid; }
            set { _UserGuid = value; UserGuidHasVal = true; }
        }
        public long _UserGuid;
        public bool UserGuidSpecified { get { var v = UserGuid; return UserGuidHasVal; } }
        private bool UserGuidHasVal = false;

        /// <summary>
        /// Required string at tag 2. A null value reports unset through UserNameSpecified.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; UserNameHasVal = true; }
        }
        public string _UserName;
        public bool UserNameSpecified { get { return UserName == null ? false : UserNameHasVal; } }
        private bool UserNameHasVal = false;

        /// <summary>
        /// Required int at tag 3. An explicit 0 is distinguishable from an unassigned score through
        /// ScoreSpecified.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int Score
        {
            get { return _Score; }
            set { _Score = value; ScoreHasVal = true; }
        }
        public int _Score;
        public bool ScoreSpecified { get { var v = Score; return ScoreHasVal; } }
        private bool ScoreHasVal = false;
    }

    /// <summary>
    /// Per-star record with required tags 1 to 4 and a nested SMDStarCraftStarShareData list at tag
    /// 6. Tags 5 and 7 to 9 are optional.
    /// </summary>
    [Message(2156)]
    [ProtoContract]
    public class SMDStarCraftStarUnit
    {
        /// <summary>
        /// Required int at tag 1, with the usual setter flag.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int StarID
        {
            get { return _StarID; }
            set { _StarID = value; StarIDHasVal = true; }
        }
        public int _StarID;
        public bool StarIDSpecified { get { var v = StarID; return StarIDHasVal; } }
        private bool StarIDHasVal = false;

        /// <summary>
        /// Required int at tag 2. Nothing in this class compares it with MaxScore.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int CurScore
        {
            get { return _CurScore; }
            set { _CurScore = value; CurScoreHasVal = true; }
        }
        public int _CurScore;
        public bool CurScoreSpecified { get { var v = CurScore; return CurScoreHasVal; } }
        private bool CurScoreHasVal = false;

        /// <summary>
        /// Required int at tag 3.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int MaxScore
        {
            get { return _MaxScore; }
            set { _MaxScore = value; MaxScoreHasVal = true; }
        }
        public int _MaxScore;
        public bool MaxScoreSpecified { get { var v = MaxScore; return MaxScoreHasVal; } }
        private bool MaxScoreHasVal = false;

        /// <summary>
        /// Required string at tag 4, stored as text, so no numeric parsing or range check happens
        /// here.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public string Power
        {
            get { return _Power; }
            set { _Power = value; PowerHasVal = true; }
        }
        public string _Power;
        public bool PowerSpecified { get { return Power == null ? false : PowerHasVal; } }
        private bool PowerHasVal = false;

        /// <summary>
        /// Optional long at tag 5. Its flag stays false until the setter runs.
        /// </summary>
        [ProtoMember(5, IsRequired = false)]
        public long SuccessDate
        {
            get { return _SuccessDate; }
            set { _SuccessDate = value; SuccessDateHasVal = true; }
        }
        public long _SuccessDate;
        public bool SuccessDateSpecified { get { var v = SuccessDate; return SuccessDateHasVal; } }
        private bool SuccessDateHasVal = false;

        /// <summary>
        /// Repeated tag 6 of share entries. Decoding appends to the list created with the object.
        /// </summary>
        [ProtoMember(6, TypeName = "Shark.SMDStarCraftStarShareData")]
        public List<SMDStarCraftStarShareData> ShareData = new List<SMDStarCraftStarShareData>();

        /// <summary>
        /// Optional int at tag 7.
        /// </summary>
        [ProtoMember(7, IsRequired = false)]
        public int StarCraftFightIndex
        {
            get { return _StarCraftFightIndex; }
            set { _StarCraftFightIndex = value; StarCraftFightIndexHasVal = true; }
        }
        public int _StarCraftFightIndex;
        public bool StarCraftFightIndexSpecified { get { var v = StarCraftFightIndex; return StarCraftFightIndexHasVal; } }
        private bool StarCraftFightIndexHasVal = false;

        /// <summary>
        /// Optional int at tag 8. The parentheses in its Specified getter do not change the result,
        /// which is still just the flag.
        /// </summary>
        [ProtoMember(8, IsRequired = false)]
        public int RewardStatus
        {
            get { return _RewardStatus; }
            set { _RewardStatus = value; RewardStatusHasVal = true; }
        }
        public int _RewardStatus;
        public bool RewardStatusSpecified { get { var v = (RewardStatus); return RewardStatusHasVal; } }
        private bool RewardStatusHasVal = false;

        /// <summary>
        /// Optional long at tag 9, the last tag in this class.
        /// </summary>
        [ProtoMember(9, IsRequired = false)]
        public long FirstDate
        {
            get { return _FirstDate; }
            set { _FirstDate = value; FirstDateHasVal = true; }
        }
        public long _FirstDate;
        public bool FirstDateSpecified { get { var v = FirstDate; return FirstDateHasVal; } }
        private bool FirstDateHasVal = false;
    }

    /// <summary>
    /// Entry within a star's ShareData list. Guid, RoleName and ShareScore, at tags 1, 2 and 17,
    /// are required. Tags 3 to 16 are optional and include two lists and one nested message whose
    /// types are declared outside this file.
    /// </summary>
    [Message(2157)]
    [ProtoContract]
    public class SMDStarCraftStarShareData
    {
        /// <summary>
        /// Required long at tag 1. Its Specified property follows the setter flag only.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value; GuidHasVal = true; }
        }
        public long _Guid;
        public bool GuidSpecified { get { var v = Guid; return GuidHasVal; } }
        private bool GuidHasVal = false;

        /// <summary>
        /// Required string at tag 2. A null value reports unset.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public string RoleName
        {
            get { return _RoleName; }
            set { _RoleName = value; RoleNameHasVal = true; }
        }
        public string _RoleName;
        public bool RoleNameSpecified { get { return RoleName == null ? false : RoleNameHasVal; } }
        private bool RoleNameHasVal = false;

        /// <summary>
        /// Optional int at tag 3, with the same flag rule as the other optional ints in this class.
        /// </summary>
        [ProtoMember(3, IsRequired = false)]
        public int Wing
        {
            get { return _Wing; }
            set { _Wing = value; WingHasVal = true; }
        }
        public int _Wing;
        public bool WingSpecified { get { var v = Wing; return WingHasVal; } }
        private bool WingHasVal = false;

        [ProtoMember(4, IsRequired = false)]
        public int Occupation
        {
            get { return _Occupation; }
            set { _Occupation = value; OccupationHasVal = true; }
        }
        public int _Occupation;
        public bool OccupationSpecified { get { var v = Occupation; return OccupationHasVal; } }
        private bool OccupationHasVal = false;

        [ProtoMember(5, IsRequired = false)]
        public int Horse
        {
            get { return _Horse; }
            set { _Horse = value; HorseHasVal = true; }
        }
        public int _Horse;
        public bool HorseSpecified { get { var v = Horse; return HorseHasVal; } }
        private bool HorseHasVal = false;

        /// <summary>
        /// Repeated tag 6 of ChatShowEquip elements. Like the other lists, it has no flag and
        /// starts empty.
        /// </summary>
        [ProtoMember(6, TypeName = "Shark.ChatShowEquip")]
        public List<ChatShowEquip> OtherEquipList = new List<ChatShowEquip>();

        /// <summary>
        /// Optional long at tag 7.
        /// </summary>
        [ProtoMember(7, IsRequired = false)]
        public long Fighting
        {
            get { return _Fighting; }
            set { _Fighting = value; FightingHasVal = true; }
        }
        public long _Fighting;
        public bool FightingSpecified { get { var v = Fighting; return FightingHasVal; } }
        private bool FightingHasVal = false;

        /// <summary>
        /// Optional int at tag 8. The parentheses in its Specified getter have no effect.
        /// </summary>
        [ProtoMember(8, IsRequired = false)]
        public int StarSoul
        {
            get { return _StarSoul; }
            set { _StarSoul = value; StarSoulHasVal = true; }
        }
        public int _StarSoul;
        public bool StarSoulSpecified { get { var v = (StarSoul); return StarSoulHasVal; } }
        private bool StarSoulHasVal = false;

        [ProtoMember(9, IsRequired = false)]
        public int OnlineState
        {
            get { return _OnlineState; }
            set { _OnlineState = value; OnlineStateHasVal = true; }
        }
        public int _OnlineState;
        public bool OnlineStateSpecified { get { var v = OnlineState; return OnlineStateHasVal; } }
        private bool OnlineStateHasVal = false;

        /// <summary>
        /// Nested message at tag 10. Like the strings, it reports unset while the reference is
        /// null, even after the setter has raised the flag.
        /// </summary>
        [ProtoMember(10, IsRequired = false)]
        public SMDKneadFaceFinalData KneadFaceFinalData
        {
            get { return _KneadFaceFinalData; }
            set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true; }
        }
        public SMDKneadFaceFinalData _KneadFaceFinalData;
        /// <summary>
        /// Example: after KneadFaceFinalData = null this returns false, and after assigning any
        /// object it returns true.
        /// </summary>
        public bool KneadFaceFinalDataSpecified { get { return KneadFaceFinalData == null ? false : KneadFaceFinalDataHasVal; } }
        private bool KneadFaceFinalDataHasVal = false;

        /// <summary>
        /// The list member has the same name as its element type, AvatarColorInfo, and uses tag 11.
        /// </summary>
        [ProtoMember(11, TypeName = "Shark.AvatarColorInfo")]
        public List<AvatarColorInfo> AvatarColorInfo = new List<AvatarColorInfo>();

        /// <summary>
        /// Optional int at tag 12, the first of three model identifiers at tags 12 to 14.
        /// </summary>
        [ProtoMember(12, IsRequired = false)]
        public int ClothModelID
        {
            get { return _ClothModelID; }
            set { _ClothModelID = value; ClothModelIDHasVal = true; }
        }
        public int _ClothModelID;
        public bool ClothModelIDSpecified { get { var v = ClothModelID; return ClothModelIDHasVal; } }
        private bool ClothModelIDHasVal = false;

        [ProtoMember(13, IsRequired = false)]
        public int WeaponModelID
        {
            get { return _WeaponModelID; }
            set { _WeaponModelID = value; WeaponModelIDHasVal = true; }
        }
        public int _WeaponModelID;
        public bool WeaponModelIDSpecified { get { var v = WeaponModelID; return WeaponModelIDHasVal; } }
        private bool WeaponModelIDHasVal = false;

        [ProtoMember(14, IsRequired = false)]
        public int HairModelID
        {
            get { return _HairModelID; }
            set { _HairModelID = value; HairModelIDHasVal = true; }
        }
        public int _HairModelID;
        public bool HairModelIDSpecified { get { var v = HairModelID; return HairModelIDHasVal; } }
        private bool HairModelIDHasVal = false;

        /// <summary>
        /// Optional int at tag 15. Its value range is not checked here.
        /// </summary>
        [ProtoMember(15, IsRequired = false)]
        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; SexHasVal = true; }
        }
        public int _Sex;
        public bool SexSpecified { get { var v = Sex; return SexHasVal; } }
        private bool SexHasVal = false;

        /// <summary>
        /// Optional int at tag 16.
        /// </summary>
        [ProtoMember(16, IsRequired = false)]
        public int WarPetTableId
        {
            get { return _WarPetTableId; }
            set { _WarPetTableId = value; WarPetTableIdHasVal = true; }
        }
        public int _WarPetTableId;
        public bool WarPetTableIdSpecified { get { var v = WarPetTableId; return WarPetTableIdHasVal; } }
        private bool WarPetTableIdHasVal = false;

        /// <summary>
        /// Required tag 17, declared last and after fourteen optional tags. It is the only required
        /// member beyond tag 2 in this class.
        /// </summary>
        [ProtoMember(17, IsRequired = true)]
        public int ShareScore
        {
            get { return _ShareScore; }
            set { _ShareScore = value; ShareScoreHasVal = true; }
        }
        public int _ShareScore;
        public bool ShareScoreSpecified { get { var v = (ShareScore); return ShareScoreHasVal; } }
        private bool ShareScoreHasVal = false;

    }




    /// <summary>
    /// Three required fields, a long user Guid, an int StarID and a long Time, with no lists or
    /// optional members.
    /// </summary>
    [Message(2158)]
    [ProtoContract]
    public class SMDStarCraftJiJieInfo
    {
        /// <summary>
        /// Required long at tag 1.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public long UserGuid
        {
            get { return _UserGuid; }
            set { _UserGuid = value; UserGuidHasVal = true; }
        }
        public long _UserGuid;
        public bool UserGuidSpecified { get { var v = UserGuid; return UserGuidHasVal; } }
        private bool UserGuidHasVal = false;

        [ProtoMember(2, IsRequired = true)]
        public int StarID
        {
            get { return _StarID; }
            set { _StarID = value; StarIDHasVal = true; }
        }
        public int _StarID;
        public bool StarIDSpecified { get { var v = StarID; return StarIDHasVal; } }
        private bool StarIDHasVal = false;

        /// <summary>
        /// Required long at tag 3. No unit or range is enforced by this class.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public long Time
        {
            get { return _Time; }
            set { _Time = value; TimeHasVal = true; }
        }
        public long _Time;
        public bool TimeSpecified { get { var v = Time; return TimeHasVal; } }
        private bool TimeHasVal = false;
    }

    /// <summary>
    /// Seven required ints at tags 1 to 7 and one repeated int list, BoxStatus, at tag 8.
    /// </summary>
    [Message(2159)]
    [ProtoContract]
    public class SMDTianJiBaoGeData
    {

        /// <summary>
        /// Required int at tag 1. Assigning 0 still counts as set.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int TableID
        {
            get { return _TableID; }
            set { _TableID = value; TableIDHasVal = true; }
        }
        public int _TableID;
        public bool TableIDSpecified { get { var v = TableID; return TableIDHasVal; } }
        private bool TableIDHasVal = false;

        [ProtoMember(2, IsRequired = true)]
        public int ResetTimes
        {
            get { return _ResetTimes; }
            set { _ResetTimes = value; ResetTimesHasVal = true; }
        }
        public int _ResetTimes;
        public bool ResetTimesSpecified { get { var v = ResetTimes; return ResetTimesHasVal; } }
        private bool ResetTimesHasVal = false;

        /// <summary>
        /// Required int at tag 3. It is stored as an int, not a bool, so any value is accepted.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int Confirm
        {
            get { return _Confirm; }
            set { _Confirm = value; ConfirmHasVal = true; }
        }
        public int _Confirm;
        public bool ConfirmSpecified { get { var v = Confirm; return ConfirmHasVal; } }
        private bool ConfirmHasVal = false;

        [ProtoMember(4, IsRequired = true)]
        public int CurrentSet
        {
            get { return _CurrentSet; }
            set { _CurrentSet = value; CurrentSetHasVal = true; }
        }
        public int _CurrentSet;
        public bool CurrentSetSpecified { get { var v = CurrentSet; return CurrentSetHasVal; } }
        private bool CurrentSetHasVal = false;

        [ProtoMember(5, IsRequired = true)]
        public int RefreshDay
        {
            get { return _RefreshDay; }
            set { _RefreshDay = value; RefreshDayHasVal = true; }
        }
        public int _RefreshDay;
        public bool RefreshDaySpecified { get { var v = RefreshDay; return RefreshDayHasVal; } }
        private bool RefreshDayHasVal = false;

        [ProtoMember(6, IsRequired = true)]
        public int PrizeItem
        {
            get { return _PrizeItem; }
            set { _PrizeItem = value; PrizeItemHasVal = true; }
        }
        public int _PrizeItem;
        public bool PrizeItemSpecified { get { var v = PrizeItem; return PrizeItemHasVal; } }
        private bool PrizeItemHasVal = false;

        [ProtoMember(7, IsRequired = true)]
        public int PrizePosition
        {
            get { return _PrizePosition; }
            set { _PrizePosition = value; PrizePositionHasVal = true; }
        }
        public int _PrizePosition;
        public bool PrizePositionSpecified { get { var v = PrizePosition; return PrizePositionHasVal; } }
        private bool PrizePositionHasVal = false;

        /// <summary>
        /// Repeated ints at tag 8. BoxStatus has no flag, so an empty list is its only
        /// representation of absence.
        /// </summary>
        [ProtoMember(8, TypeName = "Shark.int")]
        public List<int> BoxStatus = new List<int>();
    }





    /// <summary>
    /// Holds two repeated lists at tags 1 and 2 and one required long at tag 3.
    /// ChangeJobMissionList holds the SMDChangeJobEightMissionData entries declared next.
    /// </summary>
    [Message(2160)]
    [ProtoContract]
    public class SMDChangeJobEightUserData
    {
        [ProtoMember(1, TypeName = "Shark.int")]
        public List<int> ComprehendDataIdList = new List<int>();

        [ProtoMember(2, TypeName = "Shark.SMDChangeJobEightMissionData")]
        public List<SMDChangeJobEightMissionData> ChangeJobMissionList = new List<SMDChangeJobEightMissionData>();

        /// <summary>
        /// Required long at tag 3, the only member of this class with a Specified flag.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public long PlayerCombatPower
        {
            get { return _PlayerCombatPower; }
            set { _PlayerCombatPower = value; PlayerCombatPowerHasVal = true; }
        }
        public long _PlayerCombatPower;
        public bool PlayerCombatPowerSpecified { get { var v = PlayerCombatPower; return PlayerCombatPowerHasVal; } }
        private bool PlayerCombatPowerHasVal = false;
    }

    /// <summary>
    /// All three fields are required. CurProgress is a long while the other two are ints.
    /// </summary>
    [Message(2161)]
    [ProtoContract]
    public class SMDChangeJobEightMissionData
    {
        [ProtoMember(1, IsRequired = true)]
        public int MissionId
        {
            get { return _MissionId; }
            set { _MissionId = value; MissionIdHasVal = true; }
        }
        public int _MissionId;
        public bool MissionIdSpecified { get { var v = MissionId; return MissionIdHasVal; } }
        private bool MissionIdHasVal = false;

        /// <summary>
        /// Required int at tag 2. It holds an int rather than a bool, so values other than 0 and 1
        /// pass through unchanged.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int IsFinishState
        {
            get { return _IsFinishState; }
            set { _IsFinishState = value; IsFinishStateHasVal = true; }
        }
        public int _IsFinishState;
        public bool IsFinishStateSpecified { get { var v = IsFinishState; return IsFinishStateHasVal; } }
        private bool IsFinishStateHasVal = false;

        [ProtoMember(3, IsRequired = true)]
        public long CurProgress
        {
            get { return _CurProgress; }
            set { _CurProgress = value; CurProgressHasVal = true; }
        }
        public long _CurProgress;
        public bool CurProgressSpecified { get { var v = CurProgress; return CurProgressHasVal; } }
        private bool CurProgressHasVal = false;
    }

    /// <summary>
    /// Three required ints followed by three lists of element types declared outside this file.
    /// Only the ints report Specified state, because the lists carry no flags.
    /// </summary>
    [Message(2162)]
    [ProtoContract]
    public class SMDOldGodData
    {

        [ProtoMember(1, IsRequired = true)]
        public int SelectGodId
        {
            get { return _SelectGodId; }
            set { _SelectGodId = value; SelectGodIdHasVal = true; }
        }
        public int _SelectGodId;
        public bool SelectGodIdSpecified { get { var v = SelectGodId; return SelectGodIdHasVal; } }
        private bool SelectGodIdHasVal = false;

        [ProtoMember(2, IsRequired = true)]
        public int ItemPoint
        {
            get { return _ItemPoint; }
            set { _ItemPoint = value; ItemPointHasVal = true; }
        }
        public int _ItemPoint;
        public bool ItemPointSpecified { get { var v = ItemPoint; return ItemPointHasVal; } }
        private bool ItemPointHasVal = false;

        [ProtoMember(3, IsRequired = true)]
        public int DiamondPoint
        {
            get { return _DiamondPoint; }
            set { _DiamondPoint = value; DiamondPointHasVal = true; }
        }
        public int _DiamondPoint;
        public bool DiamondPointSpecified { get { var v = DiamondPoint; return DiamondPointHasVal; } }
        private bool DiamondPointHasVal = false;

        /// <summary>
        /// Repeated tag 4. Decoding appends to the list created with the object, so reusing an
        /// instance keeps earlier items.
        /// </summary>
        [ProtoMember(4, TypeName = "Shark.SMDOldGodItemUnit")]
        public List<SMDOldGodItemUnit> BagList = new List<SMDOldGodItemUnit>();

        [ProtoMember(5, TypeName = "Shark.SMDOldGodDiamondUnit")]
        public List<SMDOldGodDiamondUnit> DiamondList = new List<SMDOldGodDiamondUnit>();

        [ProtoMember(6, TypeName = "Shark.SMDOldGodUnit")]
        public List<SMDOldGodUnit> GodList = new List<SMDOldGodUnit>();
    }






}
