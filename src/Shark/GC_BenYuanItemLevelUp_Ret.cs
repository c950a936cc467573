/*
 * Message holding one SMDBenYuanItemUnit at tag 1. Its number 977 is one above
 * CG_BenYuanItemLevelUp's 976.
 */
using ProtoBuf;
namespace Shark
{
    //请求本源升级返回
    [global::MessageAttribute(977)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_BenYuanItemLevelUp_Ret
    {
        
        public SMDBenYuanItemUnit _Item;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public SMDBenYuanItemUnit Item
        {
            get { return _Item; }
            set { _Item = value;ItemHasVal = true; }
        }
        
        private bool ItemHasVal = false;
        /// <summary>
        /// False while Item is null, even after the setter ran, and false on a new instance.
        /// </summary>
        public bool ItemSpecified{get{return Item != null && ItemHasVal;}}
        
    }
}
