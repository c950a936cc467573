/*
 * Declares protobuf-net wire contracts for a block of game messages. Each class carries a
 * ProtoContract and a MessageAttribute number from 468 to 497. Every scalar or object member
 * follows one pattern: a ProtoMember property whose setter stores the value in a public backing
 * field and raises a private HasVal flag, plus a read-only XSpecified property that reports that
 * flag. Repeated members are plain public lists created empty, with no flag. SkillAddtion and
 * TeamerPosits also serve as element types in the lists of GC_RefreshSkillAddtion and
 * GC_RetTeamerPosits. Per the region labels, CG_ types go from client to logic and GC_ types from
 * logic to client.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Shark
{
    #region CG_Message
    /// <summary>
    /// Carries a boolean choice and an item guid. Both members are marked IsRequired, so the
    /// contract treats neither as optional.
    /// </summary>
    [global::MessageAttribute(468)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ResetGodWordCharm
    {
        /// <summary>
        /// The setter is the only shown code that raises IsResetCharmHasVal. protobuf-net decodes
        /// through the ProtoMember property, so every field present in an incoming message also
        /// ends up with its flag set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsResetCharm
        {
            get { return _IsResetCharm; }
            set { _IsResetCharm = value; IsResetCharmHasVal = true; }
        }
        public bool IsResetCharmSpecified
        {
            // IsResetCharm is a bool, and comparing a value type with null never matches, so this
            // getter returns the flag alone. It returns false on a new instance and true after any
            // assignment, including an assignment of false.
            get { if (IsResetCharm == null) return false; return IsResetCharmHasVal; }
        }
        /// <summary>
        /// Public backing field. Writing it directly changes the value without touching the flag,
        /// so IsResetCharmSpecified can stay false while _IsResetCharm holds true.
        /// </summary>
        public bool _IsResetCharm;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        public bool ItemGuidSpecified
        {
            get { if (ItemGuid == null) return false; return ItemGuidHasVal; }
        }
        public long _ItemGuid;

        /// <summary>
        /// Both flags start false, and no shown code clears them; once raised through a property, a
        /// flag stays true for the life of the instance.
        /// </summary>
        private bool IsResetCharmHasVal = false;
        private bool ItemGuidHasVal = false;
    }
    #endregion

    /// <summary>
    /// Groups an impact id, a list of ints, a start time and a duration. The three scalars use the
    /// flag pattern; the list does not.
    /// </summary>
    [global::MessageAttribute(469)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_Buff_UpdateAttr
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ImpactId
        {
            get { return _ImpactId; }
            set { _ImpactId = value; ImpactIdHasVal = true; }
        }
        public bool ImpactIdSpecified
        {
            get { if (ImpactId == null) return false; return ImpactIdHasVal; }
        }
        public int _ImpactId;
        /// <summary>
        /// Created at construction, so readers can iterate Attrs without a null check. protobuf-net
        /// appends decoded entries to the existing list, and an empty list puts no field-2 entries
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public List<int> Attrs = new List<int>();
        /// <summary>
        /// StartTime is a long and Duration an int. The code gives no unit for either, so keep
        /// whatever unit both ends already use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; StartTimeHasVal = true; }
        }
        public bool StartTimeSpecified
        {
            get { if (StartTime == null) return false; return StartTimeHasVal; }
        }
        public long _StartTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int Duration
        {
            get { return _Duration; }
            set { _Duration = value; DurationHasVal = true; }
        }
        public bool DurationSpecified
        {
            get { if (Duration == null) return false; return DurationHasVal; }
        }
        public int _Duration;
        /// <summary>
        /// One flag per scalar member, each matching a Specified getter above; Attrs has no flag
        /// because its emptiness already tells whether anything was sent.
        /// </summary>
        private bool ImpactIdHasVal = false;
        private bool StartTimeHasVal = false;
        private bool DurationHasVal = false;
    }

    #region 称号
    /// <summary>
    /// Request with one required Type and two optional members, TitleId and ItemGuid, which are
    /// marked IsRequired = false so a sender can leave them unset.
    /// </summary>
    [global::MessageAttribute(470)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestTitle
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { if (Type == null) return false; return TypeHasVal; }
        }
        public int _Type;

        /// <summary>
        /// The backing field defaults to 0 whether or not TitleId was set. Only TitleIdSpecified
        /// tells a receiver "not sent" apart from "sent as 0": a new instance reports false, and
        /// after TitleId = 0 it reports true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int TitleId
        {
            get { return _TitleId; }
            set { _TitleId = value; TitleIdHasVal = true; }
        }
        public bool TitleIdSpecified
        {
            get { if (TitleId == null) return false; return TitleIdHasVal; }
        }
        public int _TitleId;

        /// <summary>
        /// Optional like TitleId. The value is a long, so it covers the full 64-bit range of guid
        /// values used elsewhere in this file.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        public bool ItemGuidSpecified
        {
            get { if (ItemGuid == null) return false; return ItemGuidHasVal; }
        }
        public long _ItemGuid;

        private bool TypeHasVal = false;
        private bool TitleIdHasVal = false;
        private bool ItemGuidHasVal = false;
    }

    /// <summary>
    /// Reply with a required Type and CurTitle plus a list of SMDTitleUnitData entries, a type
    /// declared elsewhere in the Shark namespace.
    /// </summary>
    [global::MessageAttribute(471)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RetTitle
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { if (Type == null) return false; return TypeHasVal; }
        }
        public int _Type;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int CurTitle
        {
            get { return _CurTitle; }
            set { _CurTitle = value; CurTitleHasVal = true; }
        }
        public bool CurTitleSpecified
        {
            get { if (CurTitle == null) return false; return CurTitleHasVal; }
        }
        public int _CurTitle;

        /// <summary>
        /// Starts empty and carries no Specified flag. A reply with no entries sends nothing for
        /// field 3, and the receiver gets an empty, non-null list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDTitleUnitData")]
        public List<SMDTitleUnitData> Data = new List<SMDTitleUnitData>();

        private bool TypeHasVal = false;
        private bool CurTitleHasVal = false;
    }

    /// <summary>
    /// Carries a single required Id and nothing else.
    /// </summary>
    [global::MessageAttribute(472)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ChangeTitle
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { if(Id == null) return false; return IdHasVal; }
        }
        public int _Id;
        private bool IdHasVal = false;
    }

    /// <summary>
    /// Reply that echoes an Id alongside a Result code. The values Result can take are not defined
    /// in this file.
    /// </summary>
    [global::MessageAttribute(473)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RetChangeTitle
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public bool IdSpecified
        {
            get { if (Id == null) return false; return IdHasVal; }
        }
        public int _Id;

        /// <summary>
        /// Field 2 here. The same name appears at field 5 in CG_GatherTeamMem; the two are
        /// unrelated members of separate contracts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            get { if (Result == null) return false; return ResultHasVal; }
        }
        public int _Result;

        private bool IdHasVal = false;
        private bool ResultHasVal = false;
    }

    #endregion

    #region CG_Message

    /// <summary>
    /// Holds only a list of longs, so it has no scalar members and no HasVal flags. An empty list
    /// produces a message with no fields.
    /// </summary>
    [global::MessageAttribute(474)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_PeishiDecompose_Ask
    {
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public List<long> List = new List<long>();
    }

    /// <summary>
    /// Sync message with two current ids and a list of SMDPeiShiUnitData entries.
    /// </summary>
    [global::MessageAttribute(475)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SyncPeiShiData
    {
        /// <summary>
        /// Empty body. The field initializers still run first, so PeiShiList is created empty and
        /// both flags start false before this constructor returns.
        /// </summary>
        public GC_SyncPeiShiData()
        {
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int CurHeadPeiShiId
        {
            get { return _CurHeadPeiShiId; }
            set { _CurHeadPeiShiId = value; CurHeadPeiShiIdHasVal = true; }
        }
        public bool CurHeadPeiShiIdSpecified
        {
            get { if (CurHeadPeiShiId == null) return false; return CurHeadPeiShiIdHasVal; }
        }
        public int _CurHeadPeiShiId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int CurChatPeiShiId
        {
            get { return _CurChatPeiShiId; }
            set { _CurChatPeiShiId = value; CurChatPeiShiIdHasVal = true; }
        }
        public bool CurChatPeiShiIdSpecified
        {
            get { if (CurChatPeiShiId == null) return false; return CurChatPeiShiIdHasVal; }
        }
        public int _CurChatPeiShiId;
        /// <summary>
        /// Same list pattern as elsewhere: non-null from construction, entries appended on decode,
        /// nothing written when empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = "Shark.SMDPeiShiUnitData")]
        public List<SMDPeiShiUnitData> PeiShiList = new List<SMDPeiShiUnitData>();

        private bool CurHeadPeiShiIdHasVal = false;
        private bool CurChatPeiShiIdHasVal = false;
    }
    #endregion

    #region CG_Message
    /// <summary>
    /// Request with a required OptType and ID and an optional ItemGuid. The meaning of each OptType
    /// value lives in whatever code reads it.
    /// </summary>
    [global::MessageAttribute(476)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_Peishi_Ask
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int OptType
        {
            get { return _OptType; }
            set { _OptType = value; OptTypeHasVal = true; }
        }
        public bool OptTypeSpecified
        {
            get { if (OptType == null) return false; return OptTypeHasVal; }
        }
        public int _OptType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; IDHasVal = true; }
        }
        public bool IDSpecified
        {
            get { if (ID == null) return false; return IDHasVal; }
        }
        public int _ID;
        /// <summary>
        /// Optional, so ItemGuidSpecified is the way to tell an absent guid from a guid of 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        public bool ItemGuidSpecified
        {
            get { if (ItemGuid == null) return false; return ItemGuidHasVal; }
        }
        public long _ItemGuid;

        private bool OptTypeHasVal = false;
        private bool IDHasVal = false;
        private bool ItemGuidHasVal = false;
    }

    /// <summary>
    /// Reply that echoes OptType and ID and may carry a PeiShiUnit object.
    /// </summary>
    [global::MessageAttribute(477)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_PeiShi_Ret
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int OptType
        {
            get { return _OptType; }
            set { _OptType = value; OptTypeHasVal = true; }
        }
        public bool OptTypeSpecified
        {
            get { if (OptType == null) return false; return OptTypeHasVal; }
        }
        public int _OptType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; IDHasVal = true; }
        }
        public bool IDSpecified
        {
            get { if (ID == null) return false; return IDHasVal; }
        }
        public int _ID;

        /// <summary>
        /// PeiShiUnit is a reference type, so the null check in PeiShiUnitSpecified takes effect
        /// here. Assigning null through the setter raises the flag, yet Specified returns false, so
        /// a null unit is reported as absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public SMDPeiShiUnitData PeiShiUnit
        {
            get { return _PeiShiUnit; }
            set { _PeiShiUnit = value; PeiShiUnitHasVal = true; }
        }
        public bool PeiShiUnitSpecified
        {
            get { if (PeiShiUnit == null) return false; return PeiShiUnitHasVal; }
        }
        public SMDPeiShiUnitData _PeiShiUnit;

        private bool OptTypeHasVal = false;
        private bool IDHasVal = false;
        private bool PeiShiUnitHasVal = false;
    }
    #endregion

    #region 同步技能加成到客户端
    /// <summary>
    /// Wraps a list of SkillAddtion items. The class holds no other member.
    /// </summary>
    [global::MessageAttribute(478)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RefreshSkillAddtion
    {
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SkillAddtion")]
        public List<SkillAddtion> SkillAddtions = new List<SkillAddtion>();
    }
    /// <summary>
    /// Has its own message number, 479, and is also used as the element type of
    /// GC_RefreshSkillAddtion.SkillAddtions. Its field numbers therefore bind both uses at once.
    /// </summary>
    [global::MessageAttribute(479)]
    [global::ProtoBuf.ProtoContract()]
    public class SkillAddtion
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SkillBaseId
        {
            get { return _SkillBaseId; }
            set { _SkillBaseId = value; SkillBaseIdHasVal = true; }
        }
        public bool SkillBaseIdSpecified
        {
            get { if (SkillBaseId == null) return false; return SkillBaseIdHasVal; }
        }
        public int _SkillBaseId;
        /// <summary>
        /// Required int. The type gives no lower or upper bound, so negative values pass through
        /// the contract unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int SkillAddLevel
        {
            get { return _SkillAddLevel; }
            set { _SkillAddLevel = value; SkillAddLevelHasVal = true; }
        }
        public bool SkillAddLevelSpecified
        {
            get { if (SkillAddLevel == null) return false; return SkillAddLevelHasVal; }
        }
        public int _SkillAddLevel;

        private bool SkillBaseIdHasVal = false;
        private bool SkillAddLevelHasVal = false;
    }
    #endregion

    #region 材料加成 宝石 符文 淬链等等
    /// <summary>
    /// Request with three required ints: Component, Index and Type, at fields 1, 2 and 3.
    /// </summary>
    [global::MessageAttribute(480)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_EquipSuitStone_Ask
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Component
        {
            get { return _Component; }
            set { _Component = value; ComponentHasVal = true; }
        }
        public bool ComponentSpecified
        {
            get { if (Component == null) return false; return ComponentHasVal; }
        }
        public int _Component;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified
        {
            get { if (Index == null) return false; return IndexHasVal; }
        }
        public int _Index;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { if (Type == null) return false; return TypeHasVal; }
        }
        public int _Type;

        private bool ComponentHasVal = false;
        private bool IndexHasVal = false;
        private bool TypeHasVal = false;
    }
    /// <summary>
    /// Echoes Type, Component and Index in a different field order from CG_EquipSuitStone_Ask. Type
    /// is field 1 here but field 3 in the request, so one class's bytes cannot be decoded as the
    /// other.
    /// </summary>
    [global::MessageAttribute(481)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_EquipSetStoneRet
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { if (Type == null) return false; return TypeHasVal; }
        }
        public int _Type;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Component
        {
            get { return _Component; }
            set { _Component = value; ComponentHasVal = true; }
        }
        public bool ComponentSpecified
        {
            get { if (Component == null) return false; return ComponentHasVal; }
        }
        public int _Component;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Index
        {
            get { return _Index; }
            set { _Index = value; IndexHasVal = true; }
        }
        public bool IndexSpecified
        {
            get { if (Index == null) return false; return IndexHasVal; }
        }
        public int _Index;

        /// <summary>
        /// Marked required, yet it is an object. Assigning null still raises StoneHasVal, while
        /// StoneSpecified returns false because of the null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public SMDSuitStone Stone
        {
            get { return _Stone; }
            set { _Stone = value; StoneHasVal = true; }
        }
        public bool StoneSpecified
        {
            get { if (Stone == null) return false; return StoneHasVal; }
        }
        public SMDSuitStone _Stone;

        private bool TypeHasVal = false;
        private bool ComponentHasVal = false;
        private bool IndexHasVal = false;
        private bool StoneHasVal = false;
    }
    /// <summary>
    /// Carries one required SMDEquipItem. As with other object members, StoneSpecified-style logic
    /// applies: a null EquipItem reads as not specified even after assignment.
    /// </summary>
    [global::MessageAttribute(482)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UpdateEquip
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public SMDEquipItem EquipItem
        {
            get { return _EquipItem; }
            set { _EquipItem = value; EquipItemHasVal = true;}
        }
        public bool EquipItemSpecified
        {
            get { if (EquipItem == null) return false; return EquipItemHasVal; }
        }
        public SMDEquipItem _EquipItem;

        private bool EquipItemHasVal = false;
    }
    #endregion

    #region SG装箱子的
    /// <summary>
    /// Carries two required box ids at fields 1 and 2.
    /// </summary>
    [global::MessageAttribute(483)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShowCSItemBox
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int FirstBoxId
        {
            get { return _FirstBoxId; }
            set { _FirstBoxId = value; FirstBoxIdHasVal = true; }
        }
        public bool FirstBoxIdSpecified
        {
            get { if (FirstBoxId == null) return false; return FirstBoxIdHasVal; }
        }
        public int _FirstBoxId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int SecondBoxId
        {
            get { return _SecondBoxId; }
            set { _SecondBoxId = value; SecondBoxIdHasVal = true; }
        }
        public bool SecondBoxIdSpecified
        {
            get { if (SecondBoxId == null) return false; return SecondBoxIdHasVal; }
        }
        public int _SecondBoxId;

        private bool FirstBoxIdHasVal = false;
        private bool SecondBoxIdHasVal = false;
    }
    /// <summary>
    /// Carries a single required BoxId.
    /// </summary>
    [global::MessageAttribute(484)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_OpenCSItemBox
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int BoxId
        {
            get { return _BoxId; }
            set { _BoxId = value; BoxIdHasVal = true; }
        }
        public bool BoxIdSpecified
        {
            get { if (BoxId == null) return false; return BoxIdHasVal; }
        }
        public int _BoxId;

        private bool BoxIdHasVal = false;
    }
    #endregion

    #region 玩家动作同步
    /// <summary>
    /// Carries a single required PoseId.
    /// </summary>
    [global::MessageAttribute(485)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_PlayPose
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int PoseId
        {
            get { return _PoseId; }
            set { _PoseId = value; PoseIdHasVal = true; }
        }
        public bool PoseIdSpecified
        {
            get { if (PoseId == null) return false; return PoseIdHasVal; }
        }
        public int _PoseId;

        private bool PoseIdHasVal = false;
    }
    /// <summary>
    /// Carries a single required long named Poses. The code does not show how its 64 bits are read.
    /// </summary>
    [global::MessageAttribute(486)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UpdatePoses
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Poses
        {
            get { return _Poses; }
            set { _Poses = value; PosesHasVal = true; }
        }
        public bool PosesSpecified
        {
            get { if (Poses == null) return false; return PosesHasVal; }
        }
        public long _Poses;

        private bool PosesHasVal = false;
    }
    #endregion

    #region 呼叫队友
    /// <summary>
    /// Carries a scene class id, an X and a Z float position, and a scene instance id, all
    /// required.
    /// </summary>
    [global::MessageAttribute(487)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GatherTeamMem
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TargetSceneClassId
        {
            get { return _TargetSceneClassId; }
            set { _TargetSceneClassId = value; TargetSceneClassIdHasVal = true; }
        }
        public bool TargetSceneClassIdSpecified
        {
            get { if (TargetSceneClassId == null) return false; return TargetSceneClassIdHasVal; }
        }
        public int _TargetSceneClassId;

        /// <summary>
        /// Only X and Z are carried; neither gather type has a Y member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float TargetPosX
        {
            get { return _TargetPosX; }
            set { _TargetPosX = value; TargetPosXHasVal = true; }
        }
        public bool TargetPosXSpecified
        {
            get { if (TargetPosX == null) return false; return TargetPosXHasVal; }
        }
        public float _TargetPosX;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float TargetPosZ
        {
            get { return _TargetPosZ; }
            set { _TargetPosZ = value; TargetPosZHasVal = true; }
        }
        public bool TargetPosZSpecified
        {
            get { if (TargetPosZ == null) return false; return TargetPosZHasVal; }
        }
        public float _TargetPosZ;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int TargetSceneInstId
        {
            get { return _TargetSceneInstId; }
            set { _TargetSceneInstId = value; TargetSceneInstIdHasVal = true; }
        }
        public bool TargetSceneInstIdSpecified
        {
            get { if (TargetSceneInstId == null) return false; return TargetSceneInstIdHasVal; }
        }
        public int _TargetSceneInstId;

        private bool TargetSceneClassIdHasVal = false;
        private bool TargetPosXHasVal = false;
        private bool TargetPosZHasVal = false;
        private bool TargetSceneInstIdHasVal = false;
    }
    /// <summary>
    /// Shares field numbers 1 to 4 and their types with GC_GatherTeamMem and adds Result at field
    /// 5. The first four members therefore line up one to one between the two contracts.
    /// </summary>
    [global::MessageAttribute(488)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GatherTeamMem
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TargetSceneClassId
        {
            get { return _TargetSceneClassId; }
            set { _TargetSceneClassId = value; TargetSceneClassIdHasVal = true; }
        }
        public bool TargetSceneClassIdSpecified
        {
            get { if (TargetSceneClassId == null) return false; return TargetSceneClassIdHasVal; }
        }
        public int _TargetSceneClassId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float TargetPosX
        {
            get { return _TargetPosX; }
            set { _TargetPosX = value; TargetPosXHasVal = true; }
        }
        public bool TargetPosXSpecified
        {
            get { if (TargetPosX == null) return false; return TargetPosXHasVal; }
        }
        public float _TargetPosX;

        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float TargetPosZ
        {
            get { return _TargetPosZ; }
            set { _TargetPosZ = value; TargetPosZHasVal = true; }
        }
        public bool TargetPosZSpecified
        {
            get { if (TargetPosZ == null) return false; return TargetPosZHasVal; }
        }
        public float _TargetPosZ;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int TargetSceneInstId
        {
            get { return _TargetSceneInstId; }
            set { _TargetSceneInstId = value; TargetSceneInstIdHasVal = true; }
        }
        public bool TargetSceneInstIdSpecified
        {
            get { if (TargetSceneInstId == null) return false; return TargetSceneInstIdHasVal; }
        }
        public int _TargetSceneInstId;
        /// <summary>
        /// The extra required member that GC_GatherTeamMem lacks. It has its own flag,
        /// ResultHasVal, declared with the others below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool ResultSpecified
        {
            get { if (Result == null) return false; return ResultHasVal; }
        }
        public int _Result;

        private bool TargetSceneClassIdHasVal = false;
        private bool TargetPosXHasVal = false;
        private bool TargetPosZHasVal = false;
        private bool TargetSceneInstIdHasVal = false;
        private bool ResultHasVal = false;
    }

    #endregion

    #region 场景传送
    /// <summary>
    /// Carries a single required SceneId at field 1.
    /// </summary>
    [global::MessageAttribute(489)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_WorldTrans
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SceneId
        {
            get { return _SceneId; }
            set { _SceneId = value; SceneIdHasVal = true; }
        }
        public bool SceneIdSpecified
        {
            get { if (SceneId == null) return false; return SceneIdHasVal; }
        }
        public int _SceneId;

        private bool SceneIdHasVal = false;
    }

    /// <summary>
    /// Same shape as CG_WorldTrans. Only the MessageAttribute number, 490 against 489, differs
    /// between the two classes.
    /// </summary>
    [global::MessageAttribute(490)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_WorldTrans
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SceneId
        {
            get { return _SceneId; }
            set { _SceneId = value; SceneIdHasVal = true; }
        }
        public bool SceneIdSpecified
        {
            get { if (SceneId == null) return false; return SceneIdHasVal; }
        }
        public int _SceneId;

        private bool SceneIdHasVal = false;
    }
    #endregion

    #region 玩家坐标同步
    /// <summary>
    /// Declares no members, so its serialized body is empty. The message number alone carries the
    /// request.
    /// </summary>
    [global::MessageAttribute(491)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestTeamerPosits { }

    /// <summary>
    /// Carries a required X and Z float pair, in the same two-axis form as the gather and teammate
    /// position types.
    /// </summary>
    [global::MessageAttribute(492)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestSetScenePos
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public float PosX
        {
            get { return _PosX; }
            set { _PosX = value; PosXHasVal = true; }
        }
        public bool PosXSpecified
        {
            get { if (PosX == null) return false; return PosXHasVal; }
        }
        public float _PosX;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float PosZ
        {
            get { return _PosZ; }
            set { _PosZ = value; PosZHasVal = true; }
        }
        public bool PosZSpecified
        {
            get { if (PosZ == null) return false; return PosZHasVal; }
        }
        public float _PosZ;

        private bool PosXHasVal = false;
        private bool PosZHasVal = false;
    }
    /// <summary>
    /// Element type of GC_RetTeamerPosits.Data, with its own message number 493. It holds a user
    /// guid, a leader flag, a scene id and an X/Z position.
    /// </summary>
    [global::MessageAttribute(493)]
    [global::ProtoBuf.ProtoContract()]
    public class TeamerPosits
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long UserGuid
        {
            get { return _UserGuid; }
            set { _UserGuid = value; UserGuidHasVal = true; }
        }
        public bool UserGuidSpecified
        {
            get { if (UserGuid == null) return false; return UserGuidHasVal; }
        }
        public long _UserGuid;
        /// <summary>
        /// Same bool case as IsResetCharm: IsLeaderSpecified reduces to the flag, so a member sent
        /// as false still reads as specified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsLeader
        {
            get { return _IsLeader; }
            set { _IsLeader = value; IsLeaderHasVal = true; }
        }
        public bool IsLeaderSpecified
        {
            get { if (IsLeader == null) return false; return IsLeaderHasVal; }
        }
        public bool _IsLeader;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int SceneId
        {
            get { return _SceneId; }
            set { _SceneId = value; SceneIdHasVal = true; }
        }
        public bool SceneIdSpecified
        {
            get { if (SceneId == null) return false; return SceneIdHasVal; }
        }
        public int _SceneId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public float X
        {
            get { return _X; }
            set { _X = value; XHasVal = true; }
        }
        public bool XSpecified
        {
            get { if (X == null) return false; return XHasVal; }
        }
        public float _X;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public float Z
        {
            get { return _Z; }
            set { _Z = value; ZHasVal = true; }
        }
        public bool ZSpecified
        {
            get { if (Z == null) return false; return ZHasVal; }
        }
        public float _Z;

        private bool UserGuidHasVal = false;
        private bool IsLeaderHasVal = false;
        private bool SceneIdHasVal = false;
        private bool XHasVal = false;
        private bool ZHasVal = false;
    }
    /// <summary>
    /// Returns a list of TeamerPosits. An empty list means no entries were sent, and the receiver
    /// sees an empty, non-null list.
    /// </summary>
    [global::MessageAttribute(494)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RetTeamerPosits
    {
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.TeamerPosits")]
        public List<TeamerPosits> Data = new List<TeamerPosits>();
    }
    #endregion

    #region  logic->client提示消息
    /// <summary>
    /// Carries a required string plus three optional ints: ChannelId, TipsType and IntParam1.
    /// </summary>
    [global::MessageAttribute(495)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_Tips
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string StrContent
        {
            get { return _StrContent; }
            set { _StrContent = value; StrContentHasVal = true; }
        }
        public bool StrContentSpecified
        {
            // StrContent is a string, so here the null check takes effect. Setting StrContent =
            // null raises the flag, but StrContentSpecified still returns false.
            get { if (StrContent == null) return false; return StrContentHasVal; }
        }
        public string _StrContent;
        /// <summary>
        /// This optional member and the two after it default to 0 when not sent. Check the matching
        /// Specified property to tell that case apart from an explicit 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int ChannelId
        {
            get { return _ChannelId; }
            set { _ChannelId = value; ChannelIdHasVal = true; }
        }
        public bool ChannelIdSpecified
        {
            get { if (ChannelId == null) return false; return ChannelIdHasVal; }
        }
        public int _ChannelId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int TipsType
        {
            get { return _TipsType; }
            set { _TipsType = value; TipsTypeHasVal = true; }
        }
        public bool TipsTypeSpecified
        {
            get { if (TipsType == null) return false; return TipsTypeHasVal; }
        }
        public int _TipsType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int IntParam1
        {
            get { return _IntParam1; }
            set { _IntParam1 = value; IntParam1HasVal = true; }
        }
        public bool IntParam1Specified
        {
            get { if (IntParam1 == null) return false; return IntParam1HasVal; }
        }
        public int _IntParam1;

        private bool StrContentHasVal = false;
        private bool ChannelIdHasVal = false;
        private bool TipsTypeHasVal = false;
        private bool IntParam1HasVal = false;
    }
    #endregion

    #region 限时任务检测 客户端->logic
    /// <summary>
    /// The ushort cast leaves the number at 496, the same value the plain literals on the
    /// neighbouring classes would give.
    /// </summary>
    [global::MessageAttribute((ushort)496)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_MissionTimeOutCheck
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int MissionId
        {
            get { return _MissionId; }
            set { _MissionId = value; MissionIdHasVal = true; }
        }
        public bool MissionIdSpecified
        {
            get { if (MissionId == null) return false; return MissionIdHasVal; }
        }
        public int _MissionId;

        private bool MissionIdHasVal = false;
    }
    #endregion

    #region 通知藏宝图结果 logic->client
    /// <summary>
    /// Carries a required Type plus an optional ItemId and an optional long BindMoney.
    /// </summary>
    [global::MessageAttribute(497)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_TreasureMapRet
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public bool TypeSpecified
        {
            get { if (Type == null) return false; return TypeHasVal; }
        }
        public int _Type;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; ItemIdHasVal = true; }
        }
        public bool ItemIdSpecified
        {
            get { if (ItemId == null) return false; return ItemIdHasVal; }
        }
        public int _ItemId;

        /// <summary>
        /// Optional long. When the sender leaves it unset, a receiver reads BindMoney as 0 and
        /// BindMoneySpecified as false. When the sender assigns 0, the value is the same but
        /// Specified is true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long BindMoney
        {
            get { return _BindMoney; }
            set { _BindMoney = value; BindMoneyHasVal = true; }
        }
        public bool BindMoneySpecified
        {
            get { if (BindMoney == null) return false; return BindMoneyHasVal; }
        }
        public long _BindMoney;

        /// <summary>
        /// Each flag matches one Specified getter above and starts false until its setter runs.
        /// </summary>
        private bool TypeHasVal = false;
        private bool ItemIdHasVal = false;
        private bool BindMoneyHasVal = false;
    }
    #endregion
}
