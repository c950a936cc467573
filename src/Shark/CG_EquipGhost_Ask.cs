/*
 * Message with a required int OptType at tag 1 and an int Param at tag 2 that is marked not
 * required.
 */
using ProtoBuf;
namespace Shark
{
    //请求装备幽灵
    [global::MessageAttribute(964)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_EquipGhost_Ask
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
        
        public int _Param;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false)]
        public int Param
        {
            get { return _Param; }
            set { _Param = value;ParamHasVal = true; }
        }
        
        private bool ParamHasVal = false;
        /// <summary>
        /// False until the Param setter is called, so a message can leave Param unassigned while
        /// OptType is set.
        /// </summary>
        public bool ParamSpecified{get{Param.GetType();return ParamHasVal;}}
        
    }
}
