/*
 * Defines protobuf-net message contracts for activity, badge, boss, gift and arena exchanges. Each
 * class carries its own MessageAttribute number, consecutive from 1765 to 1789. Every scalar
 * member pairs a public underscore field with a ProtoMember property whose setter raises a private
 * HasVal flag. A matching Specified property reports that flag, so an assigned value, even zero,
 * can be told apart from one never set. Reference members also report unspecified when null, and
 * repeated members are plain lists created empty with each instance. Build a message by assigning
 * properties rather than underscore fields; protobuf-net decodes through the same setters, so
 * fields read from the wire come back flagged.
 */
namespace Shark
{
    /// <summary>
    /// Rank-activity reply. Three required integers, Action, ActivityId and Param as fields 1 to 3,
    /// identify the request being answered. Two optional members, Data (SMDRankActivityData, field
    /// 4) and Unit (SMDRankUnit, field 5), may each be absent.
    /// </summary>
    [global::MessageAttribute(1765)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_MergeRankActivity_Ret
    {
        /// <summary>
        /// Writing this field directly skips the setter, so ActionHasVal stays false. For example,
        /// assigning _Action = 3 on a fresh instance leaves ActionSpecified false, even though
        /// Action now reads 3.
        /// </summary>
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          // The flag is raised on every assignment, whatever the value. Setting Action to 0, the
          // int default, still marks it as assigned, and so does writing the same value twice.
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                // The value read here is discarded. The result depends only on ActionHasVal, so it
                // becomes true once the setter has run and stays true for the life of the
                // instance.
                var __ = Action;
                return ActionHasVal;
            }
        }
        public int _ActivityId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ActivityId
        {
          get { return _ActivityId;}
          set {
              _ActivityId = value;
              ActivityIdHasVal = true;
        }
        }
        public bool ActivityIdSpecified
        {
            get
            {
                var __ = ActivityId;
                return ActivityIdHasVal;
            }
        }
        public int _Param;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        /// <summary>
        /// Null on a new instance. It only counts as present once a non-null object is assigned
        /// through Data.
        /// </summary>
        public SMDRankActivityData _Data;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public SMDRankActivityData Data
        {
          get { return _Data;}
          set {
              _Data = value;
              DataHasVal = true;
        }
        }
        public bool DataSpecified
        {
            get
            {
                // A null Data reports unspecified even after an explicit assignment. Data = null
                // still sets DataHasVal, but this check returns false first, so a null reference
                // is treated as absent.
                if(Data == null)
                    return false;
                return DataHasVal;
            }
        }
        /// <summary>
        /// Second optional payload, independent of Data. A reply may carry either, both or neither.
        /// </summary>
        public SMDRankUnit _Unit;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public SMDRankUnit Unit
        {
          get { return _Unit;}
          set {
              _Unit = value;
              UnitHasVal = true;
        }
        }
        public bool UnitSpecified
        {
            get
            {
                // Same null guard for Unit. A reply with only Unit assigned reports DataSpecified
                // false and UnitSpecified true.
                if(Unit == null)
                    return false;
                return UnitHasVal;
            }
        }
        /// <summary>
        /// All five flags start false, so a newly constructed reply reports none of its members as
        /// specified until each property is set.
        /// </summary>
        private bool ActionHasVal = false;
        private bool ActivityIdHasVal = false;
        private bool ParamHasVal = false;
        private bool DataHasVal = false;
        private bool UnitHasVal = false;
    }
    /// <summary>
    /// Request with only the three required integers, Action, ActivityId and Param, as fields 1 to
    /// 3. It carries no payload, and its numbering matches the reply numbered 1767 below.
    /// </summary>
    [global::MessageAttribute(1766)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_MergeRechargeActivity_Ask
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        /// <summary>
        /// As with every backing field here, writing _ActivityId bypasses ActivityIdHasVal. Only
        /// the ActivityId setter, whether called by code or by the deserializer, marks the value as
        /// present.
        /// </summary>
        public int _ActivityId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ActivityId
        {
          get { return _ActivityId;}
          set {
              _ActivityId = value;
              ActivityIdHasVal = true;
        }
        }
        public bool ActivityIdSpecified
        {
            get
            {
                var __ = ActivityId;
                return ActivityIdHasVal;
            }
        }
        /// <summary>
        /// Param is an int in this message. The arena messages further down declare Param as long,
        /// so the two cannot share code that assumes one type.
        /// </summary>
        public int _Param;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        /// <summary>
        /// One flag per member, each false at construction. A request built with only Action
        /// assigned reports ActivityIdSpecified and ParamSpecified as false.
        /// </summary>
        private bool ActionHasVal = false;
        private bool ActivityIdHasVal = false;
        private bool ParamHasVal = false;
    }
    /// <summary>
    /// Reply repeating the request's three integers and adding a single Data payload as field 4.
    /// This Data is marked IsRequired = true, unlike the optional Data in the rank reply above.
    /// </summary>
    [global::MessageAttribute(1767)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_MergeRechargeActivity_Ret
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        public int _ActivityId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ActivityId
        {
          get { return _ActivityId;}
          set {
              _ActivityId = value;
              ActivityIdHasVal = true;
        }
        }
        public bool ActivityIdSpecified
        {
            get
            {
                var __ = ActivityId;
                return ActivityIdHasVal;
            }
        }
        public int _Param;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        /// <summary>
        /// Null until assigned. Even though field 4 is declared required, nothing here fills it, so
        /// a reply built without setting Data reports DataSpecified false.
        /// </summary>
        public SMDRechargeActivityData _Data;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public SMDRechargeActivityData Data
        {
          get { return _Data;}
          set {
              _Data = value;
              DataHasVal = true;
        }
        }
        public bool DataSpecified
        {
            get
            {
                // The null check runs before the flag check, so a required member set to null
                // still reads as unspecified.
                if(Data == null)
                    return false;
                return DataHasVal;
            }
        }
        /// <summary>
        /// Four flags, one per member. DataHasVal can be true while DataSpecified is false when
        /// Data was set to null.
        /// </summary>
        private bool ActionHasVal = false;
        private bool ActivityIdHasVal = false;
        private bool ParamHasVal = false;
        private bool DataHasVal = false;
    }
    /// <summary>
    /// Recharge request with the Action, ActivityId and Param layout. Field numbers 1 to 3 identify
    /// the members on the wire, so reordering these declarations changes nothing, but renumbering
    /// breaks compatibility with any peer using the old numbers.
    /// </summary>
    [global::MessageAttribute(1768)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_RechargeActivity_Ask
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        public int _ActivityId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ActivityId
        {
          get { return _ActivityId;}
          set {
              _ActivityId = value;
              ActivityIdHasVal = true;
        }
        }
        public bool ActivityIdSpecified
        {
            get
            {
                var __ = ActivityId;
                return ActivityIdHasVal;
            }
        }
        public int _Param;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        /// <summary>
        /// All flags start false, so the request reports nothing as specified until its properties
        /// are assigned.
        /// </summary>
        private bool ActionHasVal = false;
        private bool ActivityIdHasVal = false;
        private bool ParamHasVal = false;
    }
    /// <summary>
    /// Recharge reply that returns a list of SMDRechargeActivityData under field 4, instead of the
    /// single Data member used by the merge-recharge reply.
    /// </summary>
    [global::MessageAttribute(1769)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_RechargeActivity_Ret
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        public int _ActivityId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ActivityId
        {
          get { return _ActivityId;}
          set {
              _ActivityId = value;
              ActivityIdHasVal = true;
        }
        }
        public bool ActivityIdSpecified
        {
            get
            {
                var __ = ActivityId;
                return ActivityIdHasVal;
            }
        }
        public int _Param;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        private bool ActionHasVal = false;
        private bool ActivityIdHasVal = false;
        private bool ParamHasVal = false;
        /// <summary>
        /// Created empty with each instance and has neither a HasVal flag nor a Specified member.
        /// An empty list writes no field-4 elements, and decoding a reply with none leaves it empty
        /// rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, TypeName = @"Shark.SMDRechargeActivityData")]
        public System.Collections.Generic.List<SMDRechargeActivityData> DataList = new System.Collections.Generic.List<SMDRechargeActivityData>();
    }
    /// <summary>
    /// ZaDan request with the same three required integers and no payload. Its layout matches the
    /// other activity requests, so only the MessageAttribute number 1770 tells them apart.
    /// </summary>
    [global::MessageAttribute(1770)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_ActivityZaDan_Ask
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        public int _ActivityId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ActivityId
        {
          get { return _ActivityId;}
          set {
              _ActivityId = value;
              ActivityIdHasVal = true;
        }
        }
        public bool ActivityIdSpecified
        {
            get
            {
                var __ = ActivityId;
                return ActivityIdHasVal;
            }
        }
        public int _Param;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        private bool ActionHasVal = false;
        private bool ActivityIdHasVal = false;
        private bool ParamHasVal = false;
    }
    /// <summary>
    /// ZaDan reply. Two optional payloads, Data (SMDZaDanData, field 4) and Record
    /// (SMDZaDanRecordData, field 5), follow the three required integers, and each counts as absent
    /// when null or never assigned.
    /// </summary>
    [global::MessageAttribute(1771)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_ActivityZaDan_Ret
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        public int _ActivityId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ActivityId
        {
          get { return _ActivityId;}
          set {
              _ActivityId = value;
              ActivityIdHasVal = true;
        }
        }
        public bool ActivityIdSpecified
        {
            get
            {
                var __ = ActivityId;
                return ActivityIdHasVal;
            }
        }
        public int _Param;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        /// <summary>
        /// Null on a fresh reply, so DataSpecified is false until a non-null value goes through the
        /// Data setter.
        /// </summary>
        public SMDZaDanData _Data;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public SMDZaDanData Data
        {
          get { return _Data;}
          set {
              _Data = value;
              DataHasVal = true;
        }
        }
        public bool DataSpecified
        {
            get
            {
                if(Data == null)
                    return false;
                return DataHasVal;
            }
        }
        /// <summary>
        /// Second optional payload. Its presence is tracked separately from Data through
        /// RecordHasVal.
        /// </summary>
        public SMDZaDanRecordData _Record;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public SMDZaDanRecordData Record
        {
          get { return _Record;}
          set {
              _Record = value;
              RecordHasVal = true;
        }
        }
        public bool RecordSpecified
        {
            get
            {
                // Null guard for Record. Assigning Record = null raises RecordHasVal, but this
                // returns false before the flag is consulted.
                if(Record == null)
                    return false;
                return RecordHasVal;
            }
        }
        /// <summary>
        /// Five flags for the five scalar and payload members, all false at construction.
        /// </summary>
        private bool ActionHasVal = false;
        private bool ActivityIdHasVal = false;
        private bool ParamHasVal = false;
        private bool DataHasVal = false;
        private bool RecordHasVal = false;
    }
    /// <summary>
    /// Badge request with only Action and Param. Field 2 here is Param, whereas in the activity
    /// messages field 2 is ActivityId, so the numbering cannot be copied between the two families.
    /// </summary>
    [global::MessageAttribute(1772)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_GoldenBadge_Ask
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        /// <summary>
        /// Param takes field number 2 because there is no ActivityId member in this message.
        /// </summary>
        public int _Param;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        /// <summary>
        /// Two flags, both false until Action and Param are assigned through their setters.
        /// </summary>
        private bool ActionHasVal = false;
        private bool ParamHasVal = false;
    }
    /// <summary>
    /// Badge reply mirroring the two-field request layout. It adds a repeated SMDGoldenBadgeData
    /// list as field 3 rather than a single payload.
    /// </summary>
    [global::MessageAttribute(1773)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_GoldenBadge_Ret
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        public int _Param;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        private bool ActionHasVal = false;
        private bool ParamHasVal = false;
        /// <summary>
        /// Starts as an empty list and is never null on a fresh instance. No element is written
        /// when it stays empty, and decoding appends each received entry to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, TypeName = @"Shark.SMDGoldenBadgeData")]
        public System.Collections.Generic.List<SMDGoldenBadgeData> DataList = new System.Collections.Generic.List<SMDGoldenBadgeData>();
    }
    /// <summary>
    /// Request for the JuBaoFuDai activity with the three required integers and nothing else. It
    /// encodes the same way as the other three-integer requests.
    /// </summary>
    [global::MessageAttribute(1774)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_JuBaoFuDai_Ask
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        public int _ActivityId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ActivityId
        {
          get { return _ActivityId;}
          set {
              _ActivityId = value;
              ActivityIdHasVal = true;
        }
        }
        public bool ActivityIdSpecified
        {
            get
            {
                var __ = ActivityId;
                return ActivityIdHasVal;
            }
        }
        public int _Param;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        private bool ActionHasVal = false;
        private bool ActivityIdHasVal = false;
        private bool ParamHasVal = false;
    }
    /// <summary>
    /// JuBaoFuDai reply. It adds two optional payloads: GlobalData (SMDJuBaoFuDaiData, field 4) and
    /// UserData (SMDJuBaoFuDaiUnit, field 5).
    /// </summary>
    [global::MessageAttribute(1775)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_JuBaoFuDai_Ret
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        public int _ActivityId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ActivityId
        {
          get { return _ActivityId;}
          set {
              _ActivityId = value;
              ActivityIdHasVal = true;
        }
        }
        public bool ActivityIdSpecified
        {
            get
            {
                var __ = ActivityId;
                return ActivityIdHasVal;
            }
        }
        public int _Param;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        /// <summary>
        /// Null on a new reply. It counts as present only after a non-null value is assigned
        /// through GlobalData.
        /// </summary>
        public SMDJuBaoFuDaiData _GlobalData;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public SMDJuBaoFuDaiData GlobalData
        {
          get { return _GlobalData;}
          set {
              _GlobalData = value;
              GlobalDataHasVal = true;
        }
        }
        public bool GlobalDataSpecified
        {
            get
            {
                // A null GlobalData is reported as unspecified, whatever GlobalDataHasVal holds.
                if(GlobalData == null)
                    return false;
                return GlobalDataHasVal;
            }
        }
        public SMDJuBaoFuDaiUnit _UserData;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public SMDJuBaoFuDaiUnit UserData
        {
          get { return _UserData;}
          set {
              _UserData = value;
              UserDataHasVal = true;
        }
        }
        public bool UserDataSpecified
        {
            get
            {
                // Same null guard for UserData. A reply carrying only GlobalData has
                // GlobalDataSpecified true and UserDataSpecified false.
                if(UserData == null)
                    return false;
                return UserDataHasVal;
            }
        }
        /// <summary>
        /// Five flags start false. Only the property setters raise them.
        /// </summary>
        private bool ActionHasVal = false;
        private bool ActivityIdHasVal = false;
        private bool ParamHasVal = false;
        private bool GlobalDataHasVal = false;
        private bool UserDataHasVal = false;
    }
    /// <summary>
    /// Lottery request. Besides the three required integers, it carries a repeated integer list,
    /// SelectedItems, as field 4.
    /// </summary>
    [global::MessageAttribute(1776)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_JuBaoFuDaiLottery_Ask
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        public int _ActivityId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ActivityId
        {
          get { return _ActivityId;}
          set {
              _ActivityId = value;
              ActivityIdHasVal = true;
        }
        }
        public bool ActivityIdSpecified
        {
            get
            {
                var __ = ActivityId;
                return ActivityIdHasVal;
            }
        }
        public int _Param;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        /// <summary>
        /// Initialised empty, with no flag or Specified member. Each integer becomes its own
        /// field-4 element, so a list of three values writes three elements and an empty list
        /// writes none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, TypeName = @"Shark.int")]
        public System.Collections.Generic.List<int> SelectedItems = new System.Collections.Generic.List<int>();
        /// <summary>
        /// The flag declarations sit after the list here. Member order in the class does not affect
        /// encoding, because field numbers decide the wire layout.
        /// </summary>
        private bool ActionHasVal = false;
        private bool ActivityIdHasVal = false;
        private bool ParamHasVal = false;
    }
    /// <summary>
    /// Lottery reply. After the three integers it carries a required Data payload (field 4), a
    /// required PrizeItem integer (field 5) and a repeated Records list (field 6).
    /// </summary>
    [global::MessageAttribute(1777)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_JuBaoFuDaiLottery_Ret
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        public int _ActivityId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int ActivityId
        {
          get { return _ActivityId;}
          set {
              _ActivityId = value;
              ActivityIdHasVal = true;
        }
        }
        public bool ActivityIdSpecified
        {
            get
            {
                var __ = ActivityId;
                return ActivityIdHasVal;
            }
        }
        public int _Param;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        /// <summary>
        /// Null until assigned. DataSpecified therefore stays false on a fresh reply even though
        /// field 4 is declared required.
        /// </summary>
        public SMDJuBaoFuDaiLotteryData _Data;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public SMDJuBaoFuDaiLotteryData Data
        {
          get { return _Data;}
          set {
              _Data = value;
              DataHasVal = true;
        }
        }
        public bool DataSpecified
        {
            get
            {
                if(Data == null)
                    return false;
                return DataHasVal;
            }
        }
        /// <summary>
        /// Declared before PrizeItem but numbered 6 while PrizeItem is 5. Tag numbers, not
        /// declaration order, fix each member's identity on the wire, so keep the numbers when
        /// moving code.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, TypeName = @"Shark.SMDJuBaoFuDaiLotteryRecord")]
        public System.Collections.Generic.List<SMDJuBaoFuDaiLotteryRecord> Records = new System.Collections.Generic.List<SMDJuBaoFuDaiLotteryRecord>();
        /// <summary>
        /// Reads 0 on a fresh reply with PrizeItemSpecified false. Once PrizeItem = 0 is assigned
        /// explicitly, the value stays 0 but PrizeItemSpecified turns true.
        /// </summary>
        public int _PrizeItem;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true)]
        public int PrizeItem
        {
          get { return _PrizeItem;}
          set {
              _PrizeItem = value;
              PrizeItemHasVal = true;
        }
        }
        public bool PrizeItemSpecified
        {
            get
            {
                var __ = PrizeItem;
                return PrizeItemHasVal;
            }
        }
        /// <summary>
        /// No flag exists for Records. The list's contents alone show whether any records were set.
        /// </summary>
        private bool ActionHasVal = false;
        private bool ActivityIdHasVal = false;
        private bool ParamHasVal = false;
        private bool DataHasVal = false;
        private bool PrizeItemHasVal = false;
    }
    /// <summary>
    /// Award request with a single required AwardId as field 1. It has no Action or Param.
    /// </summary>
    [global::MessageAttribute(1778)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_BaiWanJiJieAward_Ask
    {
        public int _AwardId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int AwardId
        {
          get { return _AwardId;}
          set {
              _AwardId = value;
              AwardIdHasVal = true;
        }
        }
        public bool AwardIdSpecified
        {
            get
            {
                var __ = AwardId;
                return AwardIdHasVal;
            }
        }
        /// <summary>
        /// The only flag, false until AwardId is assigned.
        /// </summary>
        private bool AwardIdHasVal = false;
    }
    /// <summary>
    /// Message made of a single repeated integer list under field 1, with no flags or Specified
    /// members. An empty list encodes as a message with no fields.
    /// </summary>
    [global::MessageAttribute(1779)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_BaiWanJiJieItems
    {
        [global::ProtoBuf.ProtoMember(1, TypeName = @"Shark.int")]
        public System.Collections.Generic.List<int> BaiWanJiJieItems = new System.Collections.Generic.List<int>();
    }
    /// <summary>
    /// Same layout as CG_BaiWanJiJieAward_Ask: one required AwardId as field 1. For the same
    /// AwardId both encode to identical bytes, so only the MessageAttribute number 1780 tells them
    /// apart.
    /// </summary>
    [global::MessageAttribute(1780)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_BaiWanJiJieAward2_Ask
    {
        public int _AwardId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int AwardId
        {
          get { return _AwardId;}
          set {
              _AwardId = value;
              AwardIdHasVal = true;
        }
        }
        public bool AwardIdSpecified
        {
            get
            {
                var __ = AwardId;
                return AwardIdHasVal;
            }
        }
        private bool AwardIdHasVal = false;
    }
    /// <summary>
    /// Same shape as GC_BaiWanJiJieItems. Only the MessageAttribute number 1781 distinguishes its
    /// otherwise identical encoding.
    /// </summary>
    [global::MessageAttribute(1781)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_BaiWanJiJieItems2
    {
        [global::ProtoBuf.ProtoMember(1, TypeName = @"Shark.int")]
        public System.Collections.Generic.List<int> BaiWanJiJieItems = new System.Collections.Generic.List<int>();
    }
    /// <summary>
    /// VIP request with Action as field 1 and Param as field 2, following the two-field layout of
    /// the badge request rather than the three-field activity layout.
    /// </summary>
    [global::MessageAttribute(1782)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_VipHaoli_Ask
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        public int _Param;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        private bool ActionHasVal = false;
        private bool ParamHasVal = false;
    }
    /// <summary>
    /// VIP reply that adds a required SMDVipHaoliData payload as field 3 after Action and Param.
    /// </summary>
    [global::MessageAttribute(1783)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_VipHaoli_Ret
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        public int _Param;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        /// <summary>
        /// Null on a fresh reply. DataSpecified stays false until a non-null value is assigned
        /// through Data, despite IsRequired = true.
        /// </summary>
        public SMDVipHaoliData _Data;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public SMDVipHaoliData Data
        {
          get { return _Data;}
          set {
              _Data = value;
              DataHasVal = true;
        }
        }
        public bool DataSpecified
        {
            get
            {
                if(Data == null)
                    return false;
                return DataHasVal;
            }
        }
        /// <summary>
        /// Three flags, all false at construction. DataHasVal alone does not make Data specified
        /// when Data is null.
        /// </summary>
        private bool ActionHasVal = false;
        private bool ParamHasVal = false;
        private bool DataHasVal = false;
    }
    /// <summary>
    /// Boss message with two required integers, SceneId as field 1 and BossId as field 2. Unlike
    /// most classes here, it has no Action or Param.
    /// </summary>
    [global::MessageAttribute(1784)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_WorldBossRefreshOneBoss
    {
        public int _SceneId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int SceneId
        {
          get { return _SceneId;}
          set {
              _SceneId = value;
              SceneIdHasVal = true;
        }
        }
        public bool SceneIdSpecified
        {
            get
            {
                var __ = SceneId;
                return SceneIdHasVal;
            }
        }
        public int _BossId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public int BossId
        {
          get { return _BossId;}
          set {
              _BossId = value;
              BossIdHasVal = true;
        }
        }
        public bool BossIdSpecified
        {
            get
            {
                var __ = BossId;
                return BossIdHasVal;
            }
        }
        /// <summary>
        /// Both flags start false. Setting SceneId without BossId leaves BossIdSpecified false,
        /// even though BossId reads 0.
        /// </summary>
        private bool SceneIdHasVal = false;
        private bool BossIdHasVal = false;
    }
    /// <summary>
    /// Gift request with a single required Id as field 1.
    /// </summary>
    [global::MessageAttribute(1785)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_ChongJiGift_Ask
    {
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
          get { return _Id;}
          set {
              _Id = value;
              IdHasVal = true;
        }
        }
        public bool IdSpecified
        {
            get
            {
                var __ = Id;
                return IdHasVal;
            }
        }
        private bool IdHasVal = false;
    }
    /// <summary>
    /// Gift reply with the same single-field layout as the request. Only the MessageAttribute
    /// number separates the two encodings.
    /// </summary>
    [global::MessageAttribute(1786)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_ChongJiGift_Ret
    {
        public int _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Id
        {
          get { return _Id;}
          set {
              _Id = value;
              IdHasVal = true;
        }
        }
        public bool IdSpecified
        {
            get
            {
                var __ = Id;
                return IdHasVal;
            }
        }
        private bool IdHasVal = false;
    }
    /// <summary>
    /// Arena request with Action as field 1 and a long Param as field 2.
    /// </summary>
    [global::MessageAttribute(1787)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_Arena_Ask
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        /// <summary>
        /// Param is a long here rather than int. It can hold values beyond the int range, for
        /// example 5000000000, which an int Param elsewhere in this file could not carry.
        /// </summary>
        public long _Param;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        private bool ActionHasVal = false;
        private bool ParamHasVal = false;
    }
    /// <summary>
    /// Arena reply. After Action and the long Param it carries an optional SMDArenaUserData, two
    /// repeated lists (ranks in field 4, records in field 5) and an optional UserRank integer in
    /// field 6.
    /// </summary>
    [global::MessageAttribute(1788)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_Arena_Ret
    {
        public int _Action;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int Action
        {
          get { return _Action;}
          set {
              _Action = value;
              ActionHasVal = true;
        }
        }
        public bool ActionSpecified
        {
            get
            {
                var __ = Action;
                return ActionHasVal;
            }
        }
        public long _Param;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        /// <summary>
        /// Optional and null by default. UserDataSpecified is true only after a non-null value is
        /// set through UserData.
        /// </summary>
        public SMDArenaUserData _UserData;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public SMDArenaUserData UserData
        {
          get { return _UserData;}
          set {
              _UserData = value;
              UserDataHasVal = true;
        }
        }
        public bool UserDataSpecified
        {
            get
            {
                if(UserData == null)
                    return false;
                return UserDataHasVal;
            }
        }
        /// <summary>
        /// Both lists start empty and have no Specified members. A reply that leaves them empty
        /// writes no elements for fields 4 and 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, TypeName = @"Shark.SMDArenaRankUnit")]
        public System.Collections.Generic.List<SMDArenaRankUnit> RankList = new System.Collections.Generic.List<SMDArenaRankUnit>();
        [global::ProtoBuf.ProtoMember(5, TypeName = @"Shark.SMDArenaRecord")]
        public System.Collections.Generic.List<SMDArenaRecord> RecordList = new System.Collections.Generic.List<SMDArenaRecord>();
        /// <summary>
        /// Optional int that reads 0 on a fresh reply. UserRankSpecified is needed to tell a rank
        /// never set from one explicitly set to 0.
        /// </summary>
        public int _UserRank;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false)]
        public int UserRank
        {
          get { return _UserRank;}
          set {
              _UserRank = value;
              UserRankHasVal = true;
        }
        }
        public bool UserRankSpecified
        {
            get
            {
                var __ = UserRank;
                return UserRankHasVal;
            }
        }
        /// <summary>
        /// Four flags for the non-list members, each false until its setter runs.
        /// </summary>
        private bool ActionHasVal = false;
        private bool ParamHasVal = false;
        private bool UserDataHasVal = false;
        private bool UserRankHasVal = false;
    }
    /// <summary>
    /// Arena match request. OptType is required as field 1, and Param as field 2 is an optional
    /// long, unlike the required Param in CG_Arena_Ask.
    /// </summary>
    [global::MessageAttribute(1789)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_ArenaMatch_Ask
    {
        public int _OptType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int OptType
        {
          get { return _OptType;}
          set {
              _OptType = value;
              OptTypeHasVal = true;
        }
        }
        public bool OptTypeSpecified
        {
            get
            {
                var __ = OptType;
                return OptTypeHasVal;
            }
        }
        /// <summary>
        /// Marked IsRequired = false, so ParamSpecified reflects whether the setter ran. A request
        /// built with only OptType reports ParamSpecified false and Param reads 0.
        /// </summary>
        public long _Param;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public long Param
        {
          get { return _Param;}
          set {
              _Param = value;
              ParamHasVal = true;
        }
        }
        public bool ParamSpecified
        {
            get
            {
                var __ = Param;
                return ParamHasVal;
            }
        }
        /// <summary>
        /// Both flags start false. Only assignment through OptType and Param raises them.
        /// </summary>
        private bool OptTypeHasVal = false;
        private bool ParamHasVal = false;
    }
}
