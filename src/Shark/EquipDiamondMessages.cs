/*
 * Declares protobuf-net wire contracts for one block of messages, tagged by the Message attribute
 * with the numbers 206 to 224, one number per class. Classes ending in _Ask and _Ret sit in
 * adjacent pairs, and a _Ret usually repeats some of its _Ask's fields. Each scalar member follows
 * one scheme. A public backing field holds the value. A property carrying the ProtoMember tag
 * writes that field and also raises a private HasVal flag. A read-only Specified property reports
 * the flag. Repeated members are public lists created empty with each instance. The classes hold
 * no logic beyond these flags and share no state.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Shark
{
    /// <summary>
    /// Message 206 is the first of a run that climbs by one per class down to 224; each number
    /// appears once in this namespace block.
    /// </summary>
    [Message(206)]
    [ProtoContract()]
    public class CG_DiamondInlay_Ask
    {
        public CG_DiamondInlay_Ask ()
        {
        }

        /// <summary>
        /// Starts false and becomes true in the equipPoint setter. Nothing in the class sets it
        /// back, so assigning 0 later still leaves it true.
        /// </summary>
        private bool equipPointHasVal = false;
        /// <summary>
        /// Public, so code can assign it directly. Doing so skips the setter and leaves
        /// equipPointHasVal false, and equipPointSpecified then keeps returning false even though
        /// the field holds a value.
        /// </summary>
        public int _equipPoint;
        /// <summary>
        /// Tag 1 identifies this member on the wire. The attribute is on the property, not on
        /// _equipPoint, so protobuf-net reads and writes the value through get and set, and reading
        /// a message that carries the field raises the flag.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int equipPoint
        {
            get { return _equipPoint; }
            set { _equipPoint = value; equipPointHasVal = true; }
        }

        /// <summary>
        /// Named in the Specified pattern that protobuf-net recognises. The answer comes from
        /// equipPointHasVal alone, never from the value, so an explicit 0 counts as specified and
        /// an untouched default does not.
        /// </summary>
        public bool equipPointSpecified
        {
            get { var temp = equipPoint;  return equipPointHasVal; }
        }

        private bool slotIndexHasVal = false;
        /// <summary>
        /// Same public-field rule as _equipPoint: writing here directly bypasses slotIndexHasVal.
        /// </summary>
        public int _slotIndex;
        [ProtoMember(2, IsRequired = true)]
        public int slotIndex
        {
            get { return _slotIndex; }
            set { _slotIndex = value; slotIndexHasVal = true; }
        }

        public bool slotIndexSpecified
        {
            get { var temp = slotIndex;  return slotIndexHasVal; }
        }

        private bool diamondIdHasVal = false;
        public int _diamondId;
        /// <summary>
        /// Tag 3, required. Tag numbers, not declaration order or names, fix each field's identity
        /// on the wire, so renaming a property leaves the encoding unchanged but renumbering does
        /// not.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public int diamondId
        {
            get { return _diamondId; }
            set { _diamondId = value; diamondIdHasVal = true; }
        }

        public bool diamondIdSpecified
        {
            get { var temp = diamondId;  return diamondIdHasVal; }
        }

        private bool isReplaceHasVal = false;
        /// <summary>
        /// A bool member. The default false and a false assigned through the setter encode the same
        /// value, but isReplaceSpecified is true only in the second case.
        /// </summary>
        public bool _isReplace;
        [ProtoMember(4, IsRequired = true)]
        public bool isReplace
        {
            get { return _isReplace; }
            set { _isReplace = value; isReplaceHasVal = true; }
        }

        public bool isReplaceSpecified
        {
            get { var temp = isReplace;  return isReplaceHasVal; }
        }

        private bool diamondGuidHasVal = false;
        public long _diamondGuid;
        /// <summary>
        /// Marked IsRequired = false, unlike tags 1 to 4. A sender that never assigns diamondGuid
        /// leaves diamondGuidSpecified false, and a received message lacking tag 5 never runs this
        /// setter.
        /// </summary>
        [ProtoMember(5, IsRequired = false)]
        public long diamondGuid
        {
            get { return _diamondGuid; }
            set { _diamondGuid = value; diamondGuidHasVal = true; }
        }

        public bool diamondGuidSpecified
        {
            get { var temp = diamondGuid;  return diamondGuidHasVal; }
        }
    }
    [Message(207)]
    [ProtoContract()]
    public class GC_DiamondInlay_Ret
    {
        public GC_DiamondInlay_Ret ()
        {
        }

        /// <summary>
        /// Same flag scheme as the ask: resultSpecified turns true on the first assignment through
        /// result, whatever the number.
        /// </summary>
        private bool resultHasVal = false;
        public int _result;
        [ProtoMember(1, IsRequired = true)]
        public int result
        {
            get { return _result; }
            set { _result = value; resultHasVal = true; }
        }

        public bool resultSpecified
        {
            get { var temp = result;  return resultHasVal; }
        }

        private bool equipPointHasVal = false;
        public int _equipPoint;
        [ProtoMember(2, IsRequired = true)]
        public int equipPoint
        {
            get { return _equipPoint; }
            set { _equipPoint = value; equipPointHasVal = true; }
        }

        public bool equipPointSpecified
        {
            get { var temp = equipPoint;  return equipPointHasVal; }
        }

        private bool slotIndexHasVal = false;
        public int _slotIndex;
        [ProtoMember(3, IsRequired = true)]
        public int slotIndex
        {
            get { return _slotIndex; }
            set { _slotIndex = value; slotIndexHasVal = true; }
        }

        public bool slotIndexSpecified
        {
            get { var temp = slotIndex;  return slotIndexHasVal; }
        }

        private bool diamondIdHasVal = false;
        public int _diamondId;
        [ProtoMember(4, IsRequired = true)]
        public int diamondId
        {
            get { return _diamondId; }
            set { _diamondId = value; diamondIdHasVal = true; }
        }

        public bool diamondIdSpecified
        {
            get { var temp = diamondId;  return diamondIdHasVal; }
        }
    }
    [Message(208)]
    [ProtoContract()]
    public class CG_DiamondTakeOff_Ask
    {
        public CG_DiamondTakeOff_Ask ()
        {
        }

        private bool equipPointHasVal = false;
        public int _equipPoint;
        [ProtoMember(1, IsRequired = true)]
        public int equipPoint
        {
            get { return _equipPoint; }
            set { _equipPoint = value; equipPointHasVal = true; }
        }

        public bool equipPointSpecified
        {
            get { var temp = equipPoint;  return equipPointHasVal; }
        }

        private bool slotIndexHasVal = false;
        public int _slotIndex;
        [ProtoMember(2, IsRequired = true)]
        public int slotIndex
        {
            get { return _slotIndex; }
            set { _slotIndex = value; slotIndexHasVal = true; }
        }

        public bool slotIndexSpecified
        {
            get { var temp = slotIndex;  return slotIndexHasVal; }
        }

        private bool diamondIdHasVal = false;
        public int _diamondId;
        [ProtoMember(3, IsRequired = true)]
        public int diamondId
        {
            get { return _diamondId; }
            set { _diamondId = value; diamondIdHasVal = true; }
        }

        public bool diamondIdSpecified
        {
            get { var temp = diamondId;  return diamondIdHasVal; }
        }
    }
    [Message(209)]
    [ProtoContract()]
    public class GC_DiamondTakeOff_Ret
    {
        public GC_DiamondTakeOff_Ret ()
        {
        }

        private bool resultHasVal = false;
        public int _result;
        [ProtoMember(1, IsRequired = true)]
        public int result
        {
            get { return _result; }
            set { _result = value; resultHasVal = true; }
        }

        public bool resultSpecified
        {
            get { var temp = result;  return resultHasVal; }
        }

        private bool equipPointHasVal = false;
        public int _equipPoint;
        [ProtoMember(2, IsRequired = true)]
        public int equipPoint
        {
            get { return _equipPoint; }
            set { _equipPoint = value; equipPointHasVal = true; }
        }

        public bool equipPointSpecified
        {
            get { var temp = equipPoint;  return equipPointHasVal; }
        }

        private bool slotIndexHasVal = false;
        public int _slotIndex;
        [ProtoMember(3, IsRequired = true)]
        public int slotIndex
        {
            get { return _slotIndex; }
            set { _slotIndex = value; slotIndexHasVal = true; }
        }

        public bool slotIndexSpecified
        {
            get { var temp = slotIndex;  return slotIndexHasVal; }
        }

        private bool diamondIdHasVal = false;
        public int _diamondId;
        [ProtoMember(4, IsRequired = true)]
        public int diamondId
        {
            get { return _diamondId; }
            set { _diamondId = value; diamondIdHasVal = true; }
        }

        public bool diamondIdSpecified
        {
            get { var temp = diamondId;  return diamondIdHasVal; }
        }
    }
    [Message(210)]
    [ProtoContract()]
    public class GC_DimensionIdChange
    {
        public GC_DimensionIdChange ()
        {
        }

        private bool DimensionIdHasVal = false;
        public int _DimensionId;
        [ProtoMember(1, IsRequired = true)]
        public int DimensionId
        {
            get { return _DimensionId; }
            set { _DimensionId = value; DimensionIdHasVal = true; }
        }

        public bool DimensionIdSpecified
        {
            get { var temp = DimensionId;  return DimensionIdHasVal; }
        }

        private bool MissionEventIdHasVal = false;
        public int _MissionEventId;
        /// <summary>
        /// Optional tag. When MissionEventIdSpecified is false, MissionEventId was never assigned,
        /// which lets a reader tell a missing value apart from a real 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false)]
        public int MissionEventId
        {
            get { return _MissionEventId; }
            set { _MissionEventId = value; MissionEventIdHasVal = true; }
        }

        public bool MissionEventIdSpecified
        {
            get { var temp = MissionEventId;  return MissionEventIdHasVal; }
        }
    }
    [Message(211)]
    [ProtoContract()]
    public class GC_OperateResult
    {
        public GC_OperateResult ()
        {
        }

        private bool OperateResultIdHasVal = false;
        public int _OperateResultId;
        [ProtoMember(1, IsRequired = true)]
        public int OperateResultId
        {
            get { return _OperateResultId; }
            set { _OperateResultId = value; OperateResultIdHasVal = true; }
        }

        public bool OperateResultIdSpecified
        {
            get { var temp = OperateResultId;  return OperateResultIdHasVal; }
        }
    }
    [Message(212)]
    [ProtoContract()]
    public class GC_MissionRoundResponse
    {
        public GC_MissionRoundResponse ()
        {
        }

        private bool RoundConfigIdHasVal = false;
        public int _RoundConfigId;
        [ProtoMember(1, IsRequired = true)]
        public int RoundConfigId
        {
            get { return _RoundConfigId; }
            set { _RoundConfigId = value; RoundConfigIdHasVal = true; }
        }

        public bool RoundConfigIdSpecified
        {
            get { var temp = RoundConfigId;  return RoundConfigIdHasVal; }
        }

        private bool ResponseIdHasVal = false;
        public int _ResponseId;
        [ProtoMember(2, IsRequired = true)]
        public int ResponseId
        {
            get { return _ResponseId; }
            set { _ResponseId = value; ResponseIdHasVal = true; }
        }

        public bool ResponseIdSpecified
        {
            get { var temp = ResponseId;  return ResponseIdHasVal; }
        }
    }
    [Message(213)]
    [ProtoContract()]
    public class GC_RetRequestCopyScene
    {
        public GC_RetRequestCopyScene ()
        {
        }

        /// <summary>
        /// Each list is created at construction, so a new instance never holds null here, and an
        /// empty list carries no elements. Lists get no HasVal flag or Specified property. The
        /// TypeName string is passed to protobuf-net exactly as written.
        /// </summary>
        [ProtoMember(1, TypeName = "Shark.long")]
        public List<long> UserViolatePos = new List<long>();
        [ProtoMember(2, TypeName = "Shark.long")]
        public List<long> UserViolateLvl = new List<long>();
        [ProtoMember(3, TypeName = "Shark.long")]
        public List<long> UserViolateTimes = new List<long>();
        [ProtoMember(4, TypeName = "Shark.long")]
        public List<long> UserViolateJQ = new List<long>();
        [ProtoMember(5, TypeName = "Shark.long")]
        public List<long> UserViolateTelvarelJie = new List<long>();
        [ProtoMember(6, TypeName = "Shark.long")]
        public List<long> UserDead = new List<long>();
        /// <summary>
        /// IdScript and IdObj at tags 7 and 8 are the only required scalars in this class. Each has
        /// its own flag, set only through its property.
        /// </summary>
        private bool IdScriptHasVal = false;
        public int _IdScript;
        [ProtoMember(7, IsRequired = true)]
        public int IdScript
        {
            get { return _IdScript; }
            set { _IdScript = value; IdScriptHasVal = true; }
        }

        public bool IdScriptSpecified
        {
            get { var temp = IdScript;  return IdScriptHasVal; }
        }

        private bool IdObjHasVal = false;
        public int _IdObj;
        [ProtoMember(8, IsRequired = true)]
        public int IdObj
        {
            get { return _IdObj; }
            set { _IdObj = value; IdObjHasVal = true; }
        }

        public bool IdObjSpecified
        {
            get { var temp = IdObj;  return IdObjHasVal; }
        }

        /// <summary>
        /// The lists resume at tags 9 and 10 after the scalars at 7 and 8. The wire encoding
        /// follows tag numbers, so this interleaving in declaration order has no effect on the
        /// encoding.
        /// </summary>
        [ProtoMember(9, TypeName = "Shark.long")]
        public List<long> UserViolateStory = new List<long>();
        [ProtoMember(10, TypeName = "Shark.long")]
        public List<long> UserViolateFly = new List<long>();
        private bool UserHaveMissionHasVal = false;
        public bool _UserHaveMission;
        /// <summary>
        /// The bools at tags 11 to 13 are optional and each keeps its own flag. For example,
        /// setting only TeamLeaderLevel makes TeamLeaderLevelSpecified true while
        /// UserHaveMissionSpecified and NotTeamLeaderSpecified stay false.
        /// </summary>
        [ProtoMember(11, IsRequired = false)]
        public bool UserHaveMission
        {
            get { return _UserHaveMission; }
            set { _UserHaveMission = value; UserHaveMissionHasVal = true; }
        }

        public bool UserHaveMissionSpecified
        {
            get { var temp = UserHaveMission;  return UserHaveMissionHasVal; }
        }

        private bool TeamLeaderLevelHasVal = false;
        public bool _TeamLeaderLevel;
        [ProtoMember(12, IsRequired = false)]
        public bool TeamLeaderLevel
        {
            get { return _TeamLeaderLevel; }
            set { _TeamLeaderLevel = value; TeamLeaderLevelHasVal = true; }
        }

        public bool TeamLeaderLevelSpecified
        {
            get { var temp = TeamLeaderLevel;  return TeamLeaderLevelHasVal; }
        }

        private bool NotTeamLeaderHasVal = false;
        public bool _NotTeamLeader;
        [ProtoMember(13, IsRequired = false)]
        public bool NotTeamLeader
        {
            get { return _NotTeamLeader; }
            set { _NotTeamLeader = value; NotTeamLeaderHasVal = true; }
        }

        public bool NotTeamLeaderSpecified
        {
            get { var temp = NotTeamLeader;  return NotTeamLeaderHasVal; }
        }
    }
    [Message(214)]
    [ProtoContract()]
    public class CG_EquipExAttrSop_Ask
    {
        public CG_EquipExAttrSop_Ask ()
        {
        }

        private bool EquipGuidIdHasVal = false;
        /// <summary>
        /// A 64-bit id, unlike the int ids in the diamond messages. Its HasVal flag works the same
        /// way.
        /// </summary>
        public long _EquipGuidId;
        [ProtoMember(1, IsRequired = true)]
        public long EquipGuidId
        {
            get { return _EquipGuidId; }
            set { _EquipGuidId = value; EquipGuidIdHasVal = true; }
        }

        public bool EquipGuidIdSpecified
        {
            get { var temp = EquipGuidId;  return EquipGuidIdHasVal; }
        }

        private bool SopCountHasVal = false;
        public int _SopCount;
        [ProtoMember(2, IsRequired = true)]
        public int SopCount
        {
            get { return _SopCount; }
            set { _SopCount = value; SopCountHasVal = true; }
        }

        public bool SopCountSpecified
        {
            get { var temp = SopCount;  return SopCountHasVal; }
        }

        private bool LockNumHasVal = false;
        public int _LockNum;
        [ProtoMember(3, IsRequired = true)]
        public int LockNum
        {
            get { return _LockNum; }
            set { _LockNum = value; LockNumHasVal = true; }
        }

        public bool LockNumSpecified
        {
            get { var temp = LockNum;  return LockNumHasVal; }
        }

        private bool SopTypeHasVal = false;
        public int _SopType;
        [ProtoMember(4, IsRequired = true)]
        public int SopType
        {
            get { return _SopType; }
            set { _SopType = value; SopTypeHasVal = true; }
        }

        public bool SopTypeSpecified
        {
            get { var temp = SopType;  return SopTypeHasVal; }
        }
    }
    [Message(215)]
    [ProtoContract()]
    public class GC_EquipExAttrSop_Ret
    {
        public GC_EquipExAttrSop_Ret ()
        {
        }

        private bool EquipGuidIdHasVal = false;
        public long _EquipGuidId;
        [ProtoMember(1, IsRequired = true)]
        public long EquipGuidId
        {
            get { return _EquipGuidId; }
            set { _EquipGuidId = value; EquipGuidIdHasVal = true; }
        }

        public bool EquipGuidIdSpecified
        {
            get { var temp = EquipGuidId;  return EquipGuidIdHasVal; }
        }

        [ProtoMember(2, TypeName = "Shark.SMDEquipExAttr")]
        public List<SMDEquipExAttr> EquipExAttrList = new List<SMDEquipExAttr>();
        private bool SuccHasVal = false;
        public bool _Succ;
        /// <summary>
        /// Succ has its own flag, so SuccSpecified separates a Succ left at its default false from
        /// one explicitly set to false.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public bool Succ
        {
            get { return _Succ; }
            set { _Succ = value; SuccHasVal = true; }
        }

        public bool SuccSpecified
        {
            get { var temp = Succ;  return SuccHasVal; }
        }

        private bool SopTypeHasVal = false;
        public int _SopType;
        [ProtoMember(4, IsRequired = true)]
        public int SopType
        {
            get { return _SopType; }
            set { _SopType = value; SopTypeHasVal = true; }
        }

        public bool SopTypeSpecified
        {
            get { var temp = SopType;  return SopTypeHasVal; }
        }
    }
    [Message(216)]
    [ProtoContract()]
    public class CG_EquipExAttrSopSave_Ask
    {
        public CG_EquipExAttrSopSave_Ask ()
        {
        }

        private bool EquipGuidIdHasVal = false;
        public long _EquipGuidId;
        [ProtoMember(1, IsRequired = true)]
        public long EquipGuidId
        {
            get { return _EquipGuidId; }
            set { _EquipGuidId = value; EquipGuidIdHasVal = true; }
        }

        public bool EquipGuidIdSpecified
        {
            get { var temp = EquipGuidId;  return EquipGuidIdHasVal; }
        }

        private bool ListNameNumHasVal = false;
        public int _ListNameNum;
        [ProtoMember(2, IsRequired = true)]
        public int ListNameNum
        {
            get { return _ListNameNum; }
            set { _ListNameNum = value; ListNameNumHasVal = true; }
        }

        public bool ListNameNumSpecified
        {
            get { var temp = ListNameNum;  return ListNameNumHasVal; }
        }

        private bool SopTypeHasVal = false;
        public int _SopType;
        [ProtoMember(3, IsRequired = true)]
        public int SopType
        {
            get { return _SopType; }
            set { _SopType = value; SopTypeHasVal = true; }
        }

        public bool SopTypeSpecified
        {
            get { var temp = SopType;  return SopTypeHasVal; }
        }
    }
    [Message(217)]
    [ProtoContract()]
    public class GC_EquipExAttrSopSave_Ret
    {
        public GC_EquipExAttrSopSave_Ret ()
        {
        }

        private bool EquipGuidIdHasVal = false;
        public long _EquipGuidId;
        [ProtoMember(1, IsRequired = true)]
        public long EquipGuidId
        {
            get { return _EquipGuidId; }
            set { _EquipGuidId = value; EquipGuidIdHasVal = true; }
        }

        public bool EquipGuidIdSpecified
        {
            get { var temp = EquipGuidId;  return EquipGuidIdHasVal; }
        }

        private bool SuccHasVal = false;
        public bool _Succ;
        [ProtoMember(2, IsRequired = true)]
        public bool Succ
        {
            get { return _Succ; }
            set { _Succ = value; SuccHasVal = true; }
        }

        public bool SuccSpecified
        {
            get { var temp = Succ;  return SuccHasVal; }
        }

        private bool ListNameNumHasVal = false;
        public int _ListNameNum;
        [ProtoMember(3, IsRequired = true)]
        public int ListNameNum
        {
            get { return _ListNameNum; }
            set { _ListNameNum = value; ListNameNumHasVal = true; }
        }

        public bool ListNameNumSpecified
        {
            get { var temp = ListNameNum;  return ListNameNumHasVal; }
        }

        private bool SopTypeHasVal = false;
        public int _SopType;
        [ProtoMember(4, IsRequired = true)]
        public int SopType
        {
            get { return _SopType; }
            set { _SopType = value; SopTypeHasVal = true; }
        }

        public bool SopTypeSpecified
        {
            get { var temp = SopType;  return SopTypeHasVal; }
        }
    }
    [Message(218)]
    [ProtoContract()]
    public class CG_EquipHandMade_Ask
    {
        public CG_EquipHandMade_Ask ()
        {
        }

        private bool EquipIdHasVal = false;
        public int _EquipId;
        [ProtoMember(1, IsRequired = true)]
        public int EquipId
        {
            get { return _EquipId; }
            set { _EquipId = value; EquipIdHasVal = true; }
        }

        public bool EquipIdSpecified
        {
            get { var temp = EquipId;  return EquipIdHasVal; }
        }

        private bool MadeMatialItemHasVal = false;
        public int _MadeMatialItem;
        [ProtoMember(2, IsRequired = true)]
        public int MadeMatialItem
        {
            get { return _MadeMatialItem; }
            set { _MadeMatialItem = value; MadeMatialItemHasVal = true; }
        }

        public bool MadeMatialItemSpecified
        {
            get { var temp = MadeMatialItem;  return MadeMatialItemHasVal; }
        }

        private bool MadeGrainItemHasVal = false;
        public int _MadeGrainItem;
        [ProtoMember(3, IsRequired = true)]
        public int MadeGrainItem
        {
            get { return _MadeGrainItem; }
            set { _MadeGrainItem = value; MadeGrainItemHasVal = true; }
        }

        public bool MadeGrainItemSpecified
        {
            get { var temp = MadeGrainItem;  return MadeGrainItemHasVal; }
        }

        /// <summary>
        /// Both bools at tags 4 and 5 are required and flagged separately. Their Specified
        /// properties stay false until assigned, even though false is also their default value.
        /// </summary>
        private bool HaveStrengthenItemHasVal = false;
        public bool _HaveStrengthenItem;
        [ProtoMember(4, IsRequired = true)]
        public bool HaveStrengthenItem
        {
            get { return _HaveStrengthenItem; }
            set { _HaveStrengthenItem = value; HaveStrengthenItemHasVal = true; }
        }

        public bool HaveStrengthenItemSpecified
        {
            get { var temp = HaveStrengthenItem;  return HaveStrengthenItemHasVal; }
        }

        private bool HaveLockItemHasVal = false;
        public bool _HaveLockItem;
        [ProtoMember(5, IsRequired = true)]
        public bool HaveLockItem
        {
            get { return _HaveLockItem; }
            set { _HaveLockItem = value; HaveLockItemHasVal = true; }
        }

        public bool HaveLockItemSpecified
        {
            get { var temp = HaveLockItem;  return HaveLockItemHasVal; }
        }

        private bool LockTypeHasVal = false;
        public int _LockType;
        [ProtoMember(6, IsRequired = true)]
        public int LockType
        {
            get { return _LockType; }
            set { _LockType = value; LockTypeHasVal = true; }
        }

        public bool LockTypeSpecified
        {
            get { var temp = LockType;  return LockTypeHasVal; }
        }
    }
    [Message(219)]
    [ProtoContract()]
    public class GC_EquipHandMade_Ret
    {
        public GC_EquipHandMade_Ret ()
        {
        }

        private bool ResultHasVal = false;
        public int _Result;
        [ProtoMember(1, IsRequired = true)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; ResultHasVal = true; }
        }

        public bool ResultSpecified
        {
            // Written with this.Result instead of the bare name, which reads the same property.
            // The returned answer still comes only from ResultHasVal.
            get { var temp = this.Result;  return ResultHasVal; }
        }

        private bool EquipIdHasVal = false;
        public int _EquipId;
        [ProtoMember(2, IsRequired = true)]
        public int EquipId
        {
            get { return _EquipId; }
            set { _EquipId = value; EquipIdHasVal = true; }
        }

        public bool EquipIdSpecified
        {
            get { var temp = EquipId;  return EquipIdHasVal; }
        }

        private bool EquipGuidHasVal = false;
        public long _EquipGuid;
        [ProtoMember(3, IsRequired = true)]
        public long EquipGuid
        {
            get { return _EquipGuid; }
            set { _EquipGuid = value; EquipGuidHasVal = true; }
        }

        public bool EquipGuidSpecified
        {
            get { var temp = EquipGuid;  return EquipGuidHasVal; }
        }
    }
    [Message(220)]
    [ProtoContract()]
    public class GC_TattooLeveUp
    {
        public GC_TattooLeveUp ()
        {
        }

        private bool TattooLevelHasVal = false;
        public int _TattooLevel;
        [ProtoMember(1, IsRequired = true)]
        public int TattooLevel
        {
            get { return _TattooLevel; }
            set { _TattooLevel = value; TattooLevelHasVal = true; }
        }

        public bool TattooLevelSpecified
        {
            get { var temp = TattooLevel;  return TattooLevelHasVal; }
        }
    }
    [Message(221)]
    [ProtoContract()]
    public class CG_EquipExAttrExtend_Ask
    {
        public CG_EquipExAttrExtend_Ask ()
        {
        }

        private bool EquipGuidIdHasVal = false;
        public long _EquipGuidId;
        [ProtoMember(1, IsRequired = true)]
        public long EquipGuidId
        {
            get { return _EquipGuidId; }
            set { _EquipGuidId = value; EquipGuidIdHasVal = true; }
        }

        public bool EquipGuidIdSpecified
        {
            get { var temp = EquipGuidId;  return EquipGuidIdHasVal; }
        }
    }
    [Message(222)]
    [ProtoContract()]
    public class GC_EquipExAttrExtend_Ret
    {
        public GC_EquipExAttrExtend_Ret ()
        {
        }

        private bool EquipGuidIdHasVal = false;
        public long _EquipGuidId;
        [ProtoMember(1, IsRequired = true)]
        public long EquipGuidId
        {
            get { return _EquipGuidId; }
            set { _EquipGuidId = value; EquipGuidIdHasVal = true; }
        }

        public bool EquipGuidIdSpecified
        {
            get { var temp = EquipGuidId;  return EquipGuidIdHasVal; }
        }

        private bool EquipExAttrValueAndTypeHasVal = false;
        public int _EquipExAttrValueAndType;
        [ProtoMember(2, IsRequired = true)]
        public int EquipExAttrValueAndType
        {
            get { return _EquipExAttrValueAndType; }
            set { _EquipExAttrValueAndType = value; EquipExAttrValueAndTypeHasVal = true; }
        }

        public bool EquipExAttrValueAndTypeSpecified
        {
            get { var temp = EquipExAttrValueAndType;  return EquipExAttrValueAndTypeHasVal; }
        }

        private bool ExAttrQualityHasVal = false;
        public int _ExAttrQuality;
        [ProtoMember(3, IsRequired = true)]
        public int ExAttrQuality
        {
            get { return _ExAttrQuality; }
            set { _ExAttrQuality = value; ExAttrQualityHasVal = true; }
        }

        public bool ExAttrQualitySpecified
        {
            get { var temp = ExAttrQuality;  return ExAttrQualityHasVal; }
        }

        private bool SuccHasVal = false;
        public bool _Succ;
        [ProtoMember(4, IsRequired = true)]
        public bool Succ
        {
            get { return _Succ; }
            set { _Succ = value; SuccHasVal = true; }
        }

        public bool SuccSpecified
        {
            get { var temp = Succ;  return SuccHasVal; }
        }
    }
    [Message(223)]
    [ProtoContract()]
    public class CG_EquipExAttrChange_Ask
    {
        public CG_EquipExAttrChange_Ask ()
        {
        }

        private bool EquipStartGuidIdHasVal = false;
        public long _EquipStartGuidId;
        [ProtoMember(1, IsRequired = true)]
        public long EquipStartGuidId
        {
            get { return _EquipStartGuidId; }
            set { _EquipStartGuidId = value; EquipStartGuidIdHasVal = true; }
        }

        public bool EquipStartGuidIdSpecified
        {
            get { var temp = EquipStartGuidId;  return EquipStartGuidIdHasVal; }
        }

        private bool EquipEndGuidIdHasVal = false;
        public long _EquipEndGuidId;
        [ProtoMember(2, IsRequired = true)]
        public long EquipEndGuidId
        {
            get { return _EquipEndGuidId; }
            set { _EquipEndGuidId = value; EquipEndGuidIdHasVal = true; }
        }

        public bool EquipEndGuidIdSpecified
        {
            get { var temp = EquipEndGuidId;  return EquipEndGuidIdHasVal; }
        }
    }
    [Message(224)]
    [ProtoContract()]
    public class GC_EquipExAttrChange_Ret
    {
        public GC_EquipExAttrChange_Ret ()
        {
        }

        private bool EquipStartItemHasVal = false;
        /// <summary>
        /// A reference-type backing field that defaults to null. Unlike the value-type members, its
        /// Specified property also checks for null.
        /// </summary>
        public SMDEquipItem _EquipStartItem;
        [ProtoMember(1, IsRequired = true)]
        public SMDEquipItem EquipStartItem
        {
            get { return _EquipStartItem; }
            set { _EquipStartItem = value; EquipStartItemHasVal = true; }
        }

        public bool EquipStartItemSpecified
        {
            // True only when a value came through the setter and is not null. Assigning null
            // through the setter raises EquipStartItemHasVal yet still gives false here. Writing
            // _EquipStartItem directly also gives false, because the flag stays unset.
            get { return EquipStartItem != null && EquipStartItemHasVal;  }
        }

        private bool EquipEndItemHasVal = false;
        public SMDEquipItem _EquipEndItem;
        [ProtoMember(2, IsRequired = true)]
        public SMDEquipItem EquipEndItem
        {
            get { return _EquipEndItem; }
            set { _EquipEndItem = value; EquipEndItemHasVal = true; }
        }

        public bool EquipEndItemSpecified
        {
            // Same rule for EquipEndItem: it needs both a raised flag and a non-null value.
            get { return EquipEndItem != null && EquipEndItemHasVal;  }
        }

        private bool SuccHasVal = false;
        public bool _Succ;
        [ProtoMember(3, IsRequired = true)]
        public bool Succ
        {
            get { return _Succ; }
            set { _Succ = value; SuccHasVal = true; }
        }

        public bool SuccSpecified
        {
            // Succ keeps the value-type form and depends only on SuccHasVal, since a bool can't be
            // null.
            get { var temp = Succ;  return SuccHasVal; }
        }
    }

}
