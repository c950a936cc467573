/*
 * Message holding one required long Guid at tag 1. It is paired with GC_UnEquipBenYuan_Ret, which
 * repeats the Guid member and uses the next MessageAttribute number, 975.
 */
using System;
using ProtoBuf;
namespace Shark
{
    //请求脱下本源
    [global::MessageAttribute(974)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_UnEquipBenYuan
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
