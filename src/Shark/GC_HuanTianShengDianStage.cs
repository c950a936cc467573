/*
 * Holds one required int State at tag 1. The type gives no meaning to its values, and
 * StateSpecified reports whether the setter ran.
 */
using ProtoBuf;
namespace Shark
{
    //幻天圣殿阶段
    [global::MessageAttribute(968)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_HuanTianShengDianStage
    {
        
        public int _State;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int State
        {
            get { return _State; }
            set { _State = value;StateHasVal = true; }
        }
        
        private bool StateHasVal = false;
        public bool StateSpecified{get{State.GetType();return StateHasVal;}}
        
    }
}
