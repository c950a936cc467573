/*
 * Declares protobuf-net message contracts. Each class carries a ushort message id, running
 * consecutively from 572 to 602, and a ProtoContract; the classes hold fields for serialization
 * and have no other behaviour. Every non-list member follows one pattern: a public property with
 * the ProtoMember tag, a public backing field, a private HasVal flag, and a read-only Specified
 * property. Only the property setter turns the flag on, and the Specified property reports it.
 * protobuf-net recognises the Specified suffix, so a value counts as present only after it is
 * assigned through the property, even when it is zero or false. Repeated members are plain lists
 * created empty at construction.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Shark 
{
    /// <summary>
    /// Three int fields under tags 1 to 3, of which only Type is marked IsRequired. Example: new
    /// CG_VitalityExchange { Type = 0 } leaves TypeSpecified true even though 0 is the int default.
    /// VitalityConsumedSpecified and ParamSpecified stay false because their setters never ran.
    /// </summary>
    [global::MessageAttribute((ushort)572)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_VitalityExchange
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            // Setting the flag here is the only way TypeSpecified becomes true. protobuf-net
            // assigns through this setter when it reads field 1, so a decoded instance reports
            // presence for exactly the fields found in the payload.
            set { _Type = value; TypeHasVal = true; }
        }
        /// <summary>
        /// Writing this public field directly changes the value without touching TypeHasVal, so
        /// TypeSpecified keeps whatever answer it had before.
        /// </summary>
        public int _Type;
        public bool TypeSpecified
        {
            // The result is the flag alone, whatever Type currently holds. Once the flag is set it
            // never returns to false, since no member here clears TypeHasVal.
            get { var Value = this.Type; return TypeHasVal; }
        }

        /// <summary>
        /// Starts false, so an instance built with new reports this field absent until the property
        /// is assigned.
        /// </summary>
        private bool TypeHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int VitalityConsumed
        {
            get { return _VitalityConsumed; }
            // Same pattern as Type under tag 2: any assignment through the property, including 0,
            // marks the field present.
            set { _VitalityConsumed = value; VitalityConsumedHasVal = true; }
        }
        public int _VitalityConsumed;
        public bool VitalityConsumedSpecified
        {
            // Returns the flag only. A value stored straight into _VitalityConsumed is therefore
            // reported absent.
            get { var Value = this.VitalityConsumed; return VitalityConsumedHasVal; }
        }

        private bool VitalityConsumedHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int Param
        {
            get { return _Param; }
            // Assigning Param marks tag 3 present independently of the other two fields, so any
            // combination of the three can be specified.
            set { _Param = value; ParamHasVal = true; }
        }
        public int _Param;
        public bool ParamSpecified
        {
            get { var Value = this.Param; return ParamHasVal; }
        }

        private bool ParamHasVal = false;
    }

    /// <summary>
    /// Declares no members, so its serialized body has no fields and the receiver can tell it apart
    /// only by its type.
    /// </summary>
    [global::MessageAttribute((ushort)573)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SkillProgressBarFinish
    {
    }

    [global::MessageAttribute((ushort)574)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_UpdateWingUnit
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public SMDWingUnit WingUnit
        {
            get { return _WingUnit; }
            // Assigning null still sets WingUnitHasVal, but WingUnitSpecified also demands a
            // non-null reference.
            set { _WingUnit = value; WingUnitHasVal = true; }
        }
        /// <summary>
        /// A reference stored here directly leaves WingUnitHasVal untouched, so WingUnitSpecified
        /// stays false until the property setter runs.
        /// </summary>
        public SMDWingUnit _WingUnit;
        public bool WingUnitSpecified
        {
            // Unlike the value-type members, presence needs both a reference and the flag. After
            // WingUnit = null this returns false even though the setter ran.
            get { return this.WingUnit != null && WingUnitHasVal; }
        }

        private bool WingUnitHasVal = false;
    }

    /// <summary>
    /// One required int under tag 1. A WingId of 0 still counts as present once it is assigned
    /// through the property.
    /// </summary>
    [global::MessageAttribute((ushort)575)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DelWingUnit
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int WingId
        {
            get { return _WingId; }
            set { _WingId = value; WingIdHasVal = true; }
        }
        public int _WingId;
        public bool WingIdSpecified
        {
            get { var Value = this.WingId; return WingIdHasVal; }
        }

        private bool WingIdHasVal = false;
    }

    /// <summary>
    /// Two required bools under tags 1 and 2. Presence is tracked apart from value, so Result =
    /// false set through the property is reported as specified. A fresh instance reports neither
    /// field.
    /// </summary>
    [global::MessageAttribute((ushort)576)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_FlyStateResult
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public bool _Result;
        public bool ResultSpecified
        {
            // Returns ResultHasVal regardless of whether Result is true or false.
            get { var Value = this.Result; return ResultHasVal; }
        }

        private bool ResultHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsFlying
        {
            get { return _IsFlying; }
            set { _IsFlying = value; IsFlyingHasVal = true; }
        }
        public bool _IsFlying;
        public bool IsFlyingSpecified
        {
            get { var Value = this.IsFlying; return IsFlyingHasVal; }
        }

        private bool IsFlyingHasVal = false;
    }

    [global::MessageAttribute((ushort)577)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetCSRank
    {
        /// <summary>
        /// Repeated member with no Specified companion. It starts as an empty list, so an instance
        /// made with new exposes a non-null list unless code replaces the reference.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDRankUnit")]
        public List<SMDRankUnit> RankData = new List<SMDRankUnit>();
    }

    [global::MessageAttribute((ushort)578)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_SelectAvatar
    {
        /// <summary>
        /// Single required int under tag 1, with its presence tracked by IdHasVal.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; IdHasVal = true; }
        }
        public int _Id;
        public bool IdSpecified
        {
            get { var Value = this.Id; return IdHasVal; }
        }

        private bool IdHasVal = false;
    }

    /// <summary>
    /// Pairs an object id (tag 1) with an animation id (tag 2). Each has its own flag, so either
    /// can be specified without the other.
    /// </summary>
    [global::MessageAttribute((ushort)579)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_MonsterPlayAnima
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ObjId
        {
            get { return _ObjId; }
            set { _ObjId = value; ObjIdHasVal = true; }
        }
        public int _ObjId;
        public bool ObjIdSpecified
        {
            get { var Value = this.ObjId; return ObjIdHasVal; }
        }

        private bool ObjIdHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int AnimaId
        {
            get { return _AnimaId; }
            set { _AnimaId = value; AnimaIdHasVal = true; }
        }
        public int _AnimaId;
        public bool AnimaIdSpecified
        {
            get { var Value = this.AnimaId; return AnimaIdHasVal; }
        }

        private bool AnimaIdHasVal = false;
    }

    /// <summary>
    /// Declares no members; like the other empty classes here, its only content is its type.
    /// </summary>
    [global::MessageAttribute((ushort)580)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_FleeBugPostition
    {
    }

    /// <summary>
    /// ConfirmType at tag 1 is required, while Param1 to Param3 at tags 2 to 4 are optional and
    /// tracked separately. A sender can set only Param1 and leave Param2Specified and
    /// Param3Specified false.
    /// </summary>
    [global::MessageAttribute((ushort)581)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ShowConfirmUI
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ConfirmType
        {
            get { return _ConfirmType; }
            set { _ConfirmType = value; ConfirmTypeHasVal = true; }
        }
        public int _ConfirmType;
        public bool ConfirmTypeSpecified
        {
            get { var Value = this.ConfirmType; return ConfirmTypeHasVal; }
        }

        private bool ConfirmTypeHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int Param1
        {
            get { return _Param1; }
            set { _Param1 = value; Param1HasVal = true; }
        }
        public int _Param1;
        public bool Param1Specified
        {
            // Lets a reader tell an omitted Param1 from one sent as 0, because both read back as 0
            // from the property.
            get { var Value = this.Param1; return Param1HasVal; }
        }

        private bool Param1HasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int Param2
        {
            get { return _Param2; }
            set { _Param2 = value; Param2HasVal = true; }
        }
        public int _Param2;
        public bool Param2Specified
        {
            get { var Value = this.Param2; return Param2HasVal; }
        }

        private bool Param2HasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int Param3
        {
            get { return _Param3; }
            set { _Param3 = value; Param3HasVal = true; }
        }
        public int _Param3;
        public bool Param3Specified
        {
            get { var Value = this.Param3; return Param3HasVal; }
        }

        private bool Param3HasVal = false;
    }

    /// <summary>
    /// Uses the same four field numbers, names and int types as GC_ShowConfirmUI. Copying values
    /// member by member through the properties marks every copied field present, even one the
    /// source never set. Check the source's Specified properties first if absence must be kept.
    /// </summary>
    [global::MessageAttribute((ushort)582)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ComfirmOperation
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ConfirmType
        {
            get { return _ConfirmType; }
            set { _ConfirmType = value; ConfirmTypeHasVal = true; }
        }
        public int _ConfirmType;
        public bool ConfirmTypeSpecified
        {
            get { var Value = this.ConfirmType; return ConfirmTypeHasVal; }
        }

        private bool ConfirmTypeHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int Param1
        {
            get { return _Param1; }
            set { _Param1 = value; Param1HasVal = true; }
        }
        public int _Param1;
        public bool Param1Specified
        {
            get { var Value = this.Param1; return Param1HasVal; }
        }

        private bool Param1HasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public int Param2
        {
            get { return _Param2; }
            set { _Param2 = value; Param2HasVal = true; }
        }
        public int _Param2;
        public bool Param2Specified
        {
            get { var Value = this.Param2; return Param2HasVal; }
        }

        private bool Param2HasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int Param3
        {
            get { return _Param3; }
            set { _Param3 = value; Param3HasVal = true; }
        }
        public int _Param3;
        public bool Param3Specified
        {
            get { var Value = this.Param3; return Param3HasVal; }
        }

        private bool Param3HasVal = false;
    }

    /// <summary>
    /// Declares no members, so serializing it writes an empty body.
    /// </summary>
    [global::MessageAttribute((ushort)583)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_CopySceneFinish
    {
    }

    /// <summary>
    /// Twelve tags: nine optional scalars mixing bool, int and long, plus three repeated lists at
    /// tags 7 to 9. Example: setting only State = 2 and KillCount = 5 leaves StateSpecified and
    /// KillCountSpecified true and the other seven Specified properties false.
    /// </summary>
    [global::MessageAttribute((ushort)584)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GuildDefenceState
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public bool NeedOpenUI
        {
            // Optional bool under tag 1; reading it when NeedOpenUISpecified is false gives false,
            // which cannot be told from an explicit false without the flag.
            get { return _NeedOpenUI; }
            set { _NeedOpenUI = value; NeedOpenUIHasVal = true; }
        }
        public bool _NeedOpenUI;
        public bool NeedOpenUISpecified
        {
            get { var Value = this.NeedOpenUI; return NeedOpenUIHasVal; }
        }

        private bool NeedOpenUIHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int State
        {
            get { return _State; }
            set { _State = value; StateHasVal = true; }
        }
        public int _State;
        public bool StateSpecified
        {
            get { var Value = this.State; return StateHasVal; }
        }

        private bool StateHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public long NextTime
        {
            // A 64-bit value, unlike the int members. Narrowing it to int when reading would lose
            // values above 2147483647.
            get { return _NextTime; }
            set { _NextTime = value; NextTimeHasVal = true; }
        }
        public long _NextTime;
        public bool NextTimeSpecified
        {
            get { var Value = this.NextTime; return NextTimeHasVal; }
        }

        private bool NextTimeHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public long SpecialNextTime
        {
            get { return _SpecialNextTime; }
            // Tracked by its own flag, separate from NextTime, so either time can be sent without
            // the other.
            set { _SpecialNextTime = value; SpecialNextTimeHasVal = true; }
        }
        public long _SpecialNextTime;
        public bool SpecialNextTimeSpecified
        {
            get { var Value = this.SpecialNextTime; return SpecialNextTimeHasVal; }
        }

        private bool SpecialNextTimeHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int Point
        {
            get { return _Point; }
            set { _Point = value; PointHasVal = true; }
        }
        public int _Point;
        public bool PointSpecified
        {
            get { var Value = this.Point; return PointHasVal; }
        }

        private bool PointHasVal = false;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public int KillCount
        {
            get { return _KillCount; }
            set { _KillCount = value; KillCountHasVal = true; }
        }
        public int _KillCount;
        public bool KillCountSpecified
        {
            get { var Value = this.KillCount; return KillCountHasVal; }
        }

        private bool KillCountHasVal = false;
        /// <summary>
        /// FlagHp, FlagPosX and FlagPosZ are three separate repeated fields. Nothing in this class
        /// keeps their lengths equal, so code that indexes them together should check each Count
        /// first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, TypeName = "Shark.int")]
        public List<int> FlagHp = new List<int>();
        [global::ProtoBuf.ProtoMember(8, TypeName = "Shark.float")]
        public List<float> FlagPosX = new List<float>();
        [global::ProtoBuf.ProtoMember(9, TypeName = "Shark.float")]
        public List<float> FlagPosZ = new List<float>();
        [global::ProtoBuf.ProtoMember(10, IsRequired = false)]
        public long AddExp
        {
            // Tag 10 follows the lists. Wire identity comes from these numbers, not from
            // declaration order, so renumbering any tag breaks agreement with peers built against
            // the current numbers.
            get { return _AddExp; }
            set { _AddExp = value; AddExpHasVal = true; }
        }
        public long _AddExp;
        public bool AddExpSpecified
        {
            get { var Value = this.AddExp; return AddExpHasVal; }
        }

        private bool AddExpHasVal = false;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false)]
        public bool IsCheckBegin
        {
            get { return _IsCheckBegin; }
            set { _IsCheckBegin = value; IsCheckBeginHasVal = true; }
        }
        public bool _IsCheckBegin;
        public bool IsCheckBeginSpecified
        {
            get { var Value = this.IsCheckBegin; return IsCheckBeginHasVal; }
        }

        private bool IsCheckBeginHasVal = false;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false)]
        public long YuanShenExp
        {
            get { return _YuanShenExp; }
            // Another 64-bit optional member; its flag is set only through this setter, like every
            // other scalar here.
            set { _YuanShenExp = value; YuanShenExpHasVal = true; }
        }
        public long _YuanShenExp;
        public bool YuanShenExpSpecified
        {
            get { var Value = this.YuanShenExp; return YuanShenExpHasVal; }
        }

        private bool YuanShenExpHasVal = false;
    }

    /// <summary>
    /// Holds only NeedOpenUI at tag 1, the same tag and type it has in GC_GuildDefenceState.
    /// </summary>
    [global::MessageAttribute((ushort)585)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GuildGasRefiningState
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false)]
        public bool NeedOpenUI
        {
            get { return _NeedOpenUI; }
            set { _NeedOpenUI = value; NeedOpenUIHasVal = true; }
        }
        public bool _NeedOpenUI;
        public bool NeedOpenUISpecified
        {
            get { var Value = this.NeedOpenUI; return NeedOpenUIHasVal; }
        }

        private bool NeedOpenUIHasVal = false;
    }

    [global::MessageAttribute((ushort)586)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_RemoveCDTime
    {
        /// <summary>
        /// One required int under tag 1; a CDTimeId of 0 is still reported present once assigned
        /// through the property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int CDTimeId
        {
            get { return _CDTimeId; }
            set { _CDTimeId = value; CDTimeIdHasVal = true; }
        }
        public int _CDTimeId;
        public bool CDTimeIdSpecified
        {
            get { var Value = this.CDTimeId; return CDTimeIdHasVal; }
        }

        private bool CDTimeIdHasVal = false;
    }

    /// <summary>
    /// Six required fields at tags 1 to 6: an object id, a flying bool, three float coordinates and
    /// a float facing value. Each float has its own flag, so PosY can be specified at 0.0 while an
    /// untouched PosZ is not.
    /// </summary>
    [global::MessageAttribute((ushort)587)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ResetFlyState
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ObjId
        {
            get { return _ObjId; }
            set { _ObjId = value; ObjIdHasVal = true; }
        }
        public int _ObjId;
        public bool ObjIdSpecified
        {
            get { var Value = this.ObjId; return ObjIdHasVal; }
        }

        private bool ObjIdHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public bool IsFlying
        {
            get { return _IsFlying; }
            set { _IsFlying = value; IsFlyingHasVal = true; }
        }
        public bool _IsFlying;
        public bool IsFlyingSpecified
        {
            get { var Value = this.IsFlying; return IsFlyingHasVal; }
        }

        private bool IsFlyingHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float PosX
        {
            get { return _PosX; }
            // Each coordinate setter raises only its own flag. Assigning PosX, PosY and PosZ
            // together needs three separate property writes to mark all three present.
            set { _PosX = value; PosXHasVal = true; }
        }
        public float _PosX;
        public bool PosXSpecified
        {
            get { var Value = this.PosX; return PosXHasVal; }
        }

        private bool PosXHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public float PosY
        {
            get { return _PosY; }
            set { _PosY = value; PosYHasVal = true; }
        }
        public float _PosY;
        public bool PosYSpecified
        {
            get { var Value = this.PosY; return PosYHasVal; }
        }

        private bool PosYHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public float PosZ
        {
            get { return _PosZ; }
            set { _PosZ = value; PosZHasVal = true; }
        }
        public float _PosZ;
        public bool PosZSpecified
        {
            get { var Value = this.PosZ; return PosZHasVal; }
        }

        private bool PosZHasVal = false;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true)]
        public float FaceDir
        {
            get { return _FaceDir; }
            set { _FaceDir = value; FaceDirHasVal = true; }
        }
        public float _FaceDir;
        public bool FaceDirSpecified
        {
            get { var Value = this.FaceDir; return FaceDirHasVal; }
        }

        private bool FaceDirHasVal = false;
    }

    [global::MessageAttribute((ushort)588)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SetFlyLimit
    {
        /// <summary>
        /// Single required bool under tag 1; IsLimit = false set through the property still makes
        /// IsLimitSpecified true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsLimit
        {
            get { return _IsLimit; }
            set { _IsLimit = value; IsLimitHasVal = true; }
        }
        public bool _IsLimit;
        public bool IsLimitSpecified
        {
            get { var Value = this.IsLimit; return IsLimitHasVal; }
        }

        private bool IsLimitHasVal = false;
    }

    [global::MessageAttribute((ushort)589)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestAddItemToWarehouse
    {
        /// <summary>
        /// Identifies an item by a 64-bit value under tag 1. CG_RequestDeleteItemFromWarehouse has
        /// the identical layout, so only the class type separates the two requests.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        public long _ItemGuid;
        public bool ItemGuidSpecified
        {
            get { var Value = this.ItemGuid; return ItemGuidHasVal; }
        }

        private bool ItemGuidHasVal = false;
    }

    [global::MessageAttribute((ushort)590)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_AddWarehouseItem
    {
        /// <summary>
        /// Two repeated lists of SMDComItem and SMDEquipItem, both created empty, plus a required
        /// long DeleteItemGuid at tag 3. GC_DeleteWarehouseItem declares the same members under the
        /// same tags and types.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDComItem")]
        public List<SMDComItem> AddItemList = new List<SMDComItem>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDEquipItem")]
        public List<SMDEquipItem> AddEquipList = new List<SMDEquipItem>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long DeleteItemGuid
        {
            get { return _DeleteItemGuid; }
            set { _DeleteItemGuid = value; DeleteItemGuidHasVal = true; }
        }
        public long _DeleteItemGuid;
        public bool DeleteItemGuidSpecified
        {
            // Returns the flag only, so a DeleteItemGuid of 0 that was assigned through the
            // property is reported present.
            get { var Value = this.DeleteItemGuid; return DeleteItemGuidHasVal; }
        }

        private bool DeleteItemGuidHasVal = false;
    }

    [global::MessageAttribute((ushort)591)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestDeleteItemFromWarehouse
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long ItemGuid
        {
            get { return _ItemGuid; }
            set { _ItemGuid = value; ItemGuidHasVal = true; }
        }
        public long _ItemGuid;
        public bool ItemGuidSpecified
        {
            get { var Value = this.ItemGuid; return ItemGuidHasVal; }
        }

        private bool ItemGuidHasVal = false;
    }

    [global::MessageAttribute((ushort)592)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_DeleteWarehouseItem
    {
        /// <summary>
        /// Same member names, tags and types as GC_AddWarehouseItem, including the lists named
        /// AddItemList and AddEquipList, so both messages decode into identically shaped data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDComItem")]
        public List<SMDComItem> AddItemList = new List<SMDComItem>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDEquipItem")]
        public List<SMDEquipItem> AddEquipList = new List<SMDEquipItem>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public long DeleteItemGuid
        {
            get { return _DeleteItemGuid; }
            set { _DeleteItemGuid = value; DeleteItemGuidHasVal = true; }
        }
        public long _DeleteItemGuid;
        public bool DeleteItemGuidSpecified
        {
            get { var Value = this.DeleteItemGuid; return DeleteItemGuidHasVal; }
        }

        private bool DeleteItemGuidHasVal = false;
    }

    [global::MessageAttribute((ushort)593)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_TowerFirstTimeReward_Ask
    {
        /// <summary>
        /// The request and GC_TowerFirstTimeReward_Ret both carry a single TowerId at tag 1 with
        /// the same presence tracking.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TowerId
        {
            get { return _TowerId; }
            set { _TowerId = value; TowerIdHasVal = true; }
        }
        public int _TowerId;
        public bool TowerIdSpecified
        {
            get { var Value = this.TowerId; return TowerIdHasVal; }
        }

        private bool TowerIdHasVal = false;
    }

    [global::MessageAttribute((ushort)594)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_TowerFirstTimeReward_Ret
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TowerId
        {
            get { return _TowerId; }
            set { _TowerId = value; TowerIdHasVal = true; }
        }
        public int _TowerId;
        public bool TowerIdSpecified
        {
            get { var Value = this.TowerId; return TowerIdHasVal; }
        }

        private bool TowerIdHasVal = false;
    }

    /// <summary>
    /// Declares no members, so its serialized body is empty.
    /// </summary>
    [global::MessageAttribute((ushort)595)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_StopProgressSkill
    {
    }

    [global::MessageAttribute((ushort)596)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_MoneyLimitMsg
    {
        /// <summary>
        /// One required int under tag 1, tracked by TypeHasVal.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; TypeHasVal = true; }
        }
        public int _Type;
        public bool TypeSpecified
        {
            get { var Value = this.Type; return TypeHasVal; }
        }

        private bool TypeHasVal = false;
    }

    [global::MessageAttribute((ushort)597)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_OpenCSItemBox_Ret
    {
        /// <summary>
        /// ItemId and ItemCount are independent repeated fields with no length link in this class.
        /// Exp, Money and MoneyType are required ints at tags 3 to 5, each with its own flag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
        public List<int> ItemId = new List<int>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public List<int> ItemCount = new List<int>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; ExpHasVal = true; }
        }
        public int _Exp;
        public bool ExpSpecified
        {
            get { var Value = this.Exp; return ExpHasVal; }
        }

        private bool ExpHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int Money
        {
            get { return _Money; }
            set { _Money = value; MoneyHasVal = true; }
        }
        public int _Money;
        public bool MoneySpecified
        {
            get { var Value = this.Money; return MoneyHasVal; }
        }

        private bool MoneyHasVal = false;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int MoneyType
        {
            get { return _MoneyType; }
            set { _MoneyType = value; MoneyTypeHasVal = true; }
        }
        public int _MoneyType;
        public bool MoneyTypeSpecified
        {
            get { var Value = this.MoneyType; return MoneyTypeHasVal; }
        }

        private bool MoneyTypeHasVal = false;
    }

    [global::MessageAttribute((ushort)598)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_BuyCardPacket_Ask
    {
        /// <summary>
        /// One required int under tag 1; the reply GC_BuyCardPacket_Ret carries only lists and no
        /// scalar fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int CardPacketId
        {
            get { return _CardPacketId; }
            set { _CardPacketId = value; CardPacketIdHasVal = true; }
        }
        public int _CardPacketId;
        public bool CardPacketIdSpecified
        {
            get { var Value = this.CardPacketId; return CardPacketIdHasVal; }
        }

        private bool CardPacketIdHasVal = false;
    }

    [global::MessageAttribute((ushort)599)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_BuyCardPacket_Ret
    {
        /// <summary>
        /// CardId and CardCount are separate repeated int fields, created empty, and nothing here
        /// ties their lengths together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
        public List<int> CardId = new List<int>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public List<int> CardCount = new List<int>();
    }

    [global::MessageAttribute((ushort)600)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_StrengthenEquipQH_Ask
    {
        /// <summary>
        /// The request carries EquipComponent at tag 1, while GC_StrengthenEquipQH_Ret places it at
        /// tag 2. The two classes are therefore not interchangeable on the wire despite the shared
        /// member name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int EquipComponent
        {
            get { return _EquipComponent; }
            set { _EquipComponent = value; EquipComponentHasVal = true; }
        }
        public int _EquipComponent;
        public bool EquipComponentSpecified
        {
            get { var Value = this.EquipComponent; return EquipComponentHasVal; }
        }

        private bool EquipComponentHasVal = false;
    }

    [global::MessageAttribute((ushort)601)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_StrengthenEquipQH_Ret
    {
        /// <summary>
        /// Result, EquipComponent, EquipLvl and EquipExp are required ints at tags 1 to 4, each
        /// tracked by its own flag. They are followed by three repeated int lists at tags 5 to 7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }
        public int _Result;
        public bool ResultSpecified
        {
            get { var Value = this.Result; return ResultHasVal; }
        }

        private bool ResultHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int EquipComponent
        {
            get { return _EquipComponent; }
            set { _EquipComponent = value; EquipComponentHasVal = true; }
        }
        public int _EquipComponent;
        public bool EquipComponentSpecified
        {
            get { var Value = this.EquipComponent; return EquipComponentHasVal; }
        }

        private bool EquipComponentHasVal = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int EquipLvl
        {
            get { return _EquipLvl; }
            set { _EquipLvl = value; EquipLvlHasVal = true; }
        }
        public int _EquipLvl;
        public bool EquipLvlSpecified
        {
            get { var Value = this.EquipLvl; return EquipLvlHasVal; }
        }

        private bool EquipLvlHasVal = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public int EquipExp
        {
            get { return _EquipExp; }
            set { _EquipExp = value; EquipExpHasVal = true; }
        }
        public int _EquipExp;
        public bool EquipExpSpecified
        {
            get { var Value = this.EquipExp; return EquipExpHasVal; }
        }

        private bool EquipExpHasVal = false;
        /// <summary>
        /// ComponentList, EquipLvlList and EquipExpList are separate repeated fields. Nothing in
        /// this class guarantees equal counts, so check each list's length before reading them by a
        /// shared index.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, TypeName = "Shark.int")]
        public List<int> ComponentList = new List<int>();
        [global::ProtoBuf.ProtoMember(6, TypeName = "Shark.int")]
        public List<int> EquipLvlList = new List<int>();
        [global::ProtoBuf.ProtoMember(7, TypeName = "Shark.int")]
        public List<int> EquipExpList = new List<int>();
    }

    [global::MessageAttribute((ushort)602)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_FunctionPerpare_Ret
    {
        /// <summary>
        /// IsSuccess is required at tag 1 and FuncPerID is optional at tag 2. FuncPerIDSpecified
        /// lets a reader tell an absent id from an id of 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool IsSuccess
        {
            get { return _IsSuccess; }
            set { _IsSuccess = value; IsSuccessHasVal = true; }
        }
        public bool _IsSuccess;
        public bool IsSuccessSpecified
        {
            get { var Value = this.IsSuccess; return IsSuccessHasVal; }
        }

        private bool IsSuccessHasVal = false;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int FuncPerID
        {
            get { return _FuncPerID; }
            set { _FuncPerID = value; FuncPerIDHasVal = true; }
        }
        public int _FuncPerID;
        public bool FuncPerIDSpecified
        {
            get { var Value = this.FuncPerID; return FuncPerIDHasVal; }
        }

        private bool FuncPerIDHasVal = false;
    }
}
