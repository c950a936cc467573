/*
 * Paired with CG_EquipGhost_Ask, with number 965 to its 964. It carries the required OptType at
 * tag 1, a list of SMDEquipFuLingUnit, one optional SMDEquipFuLingUnit and two optional int
 * levels. Each optional member has its own HasVal flag, so a reader can tell which of them were
 * assigned.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
    //请求装备幽灵返回
    [global::MessageAttribute(965)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_EquipGhost_Ret
    {
        
        public int _OptType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int OptType
        {
            get { return _OptType; }
            set { _OptType = value;OptTypeHasVal = true; }
        }
        
        private bool OptTypeHasVal = false;
        public bool OptTypeSpecified{get{OptType.GetType();return OptTypeHasVal;}}
        
        /// <summary>
        /// Starts empty and has no Specified flag, so after construction an empty list and an
        /// absent list look the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDEquipFuLingUnit")]
        public List<SMDEquipFuLingUnit> GhostList = new List<SMDEquipFuLingUnit>();
  
        public SMDEquipFuLingUnit _GhostUnit;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false)]
        public SMDEquipFuLingUnit GhostUnit
        {
            get { return _GhostUnit; }
            set { _GhostUnit = value;GhostUnitHasVal = true; }
        }
        
        private bool GhostUnitHasVal = false;
        /// <summary>
        /// Needs both a non-null GhostUnit and a prior setter call. Assigning null still leaves
        /// this false.
        /// </summary>
        public bool GhostUnitSpecified{get{return GhostUnit != null && GhostUnitHasVal;}}
        
        public int _HuLingGongLevel;
        /// <summary>
        /// Not required. HuLingGongLevelSpecified tells a caller whether it was set, which
        /// separates an unset value from a 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false)]
        public int HuLingGongLevel
        {
            get { return _HuLingGongLevel; }
            set { _HuLingGongLevel = value;HuLingGongLevelHasVal = true; }
        }
        
        private bool HuLingGongLevelHasVal = false;
        public bool HuLingGongLevelSpecified{get{HuLingGongLevel.GetType();return HuLingGongLevelHasVal;}}
        
        public int _HuLingYuLevel;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false)]
        public int HuLingYuLevel
        {
            get { return _HuLingYuLevel; }
            set { _HuLingYuLevel = value;HuLingYuLevelHasVal = true; }
        }
        
        private bool HuLingYuLevelHasVal = false;
        public bool HuLingYuLevelSpecified{get{HuLingYuLevel.GetType();return HuLingYuLevelHasVal;}}
        
    }
}
