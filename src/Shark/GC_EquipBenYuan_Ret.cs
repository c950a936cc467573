/*
 * Message with one required long Guid at tag 1, the same shape as CG_EquipBenYuan, whose number
 * 972 sits one below this one's 973.
 */
using System;
using ProtoBuf;
namespace Shark
{
    //请求装备本源返回
    [global::MessageAttribute(973)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_EquipBenYuan_Ret
    {
        
        public long _Guid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value;GuidHasVal = true; }
        }
        
        private bool GuidHasVal = false;
        public bool GuidSpecified{get{Guid.GetType();return GuidHasVal;}}
        
    }
}
