/*
 * Message with one required long Guid at tag 1, matching CG_UnEquipBenYuan's member. GuidSpecified
 * turns true only when the Guid setter runs.
 */
using System;
using ProtoBuf;
namespace Shark
{
    //请求脱下本源返回
    [global::MessageAttribute(975)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_UnEquipBenYuan_Ret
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
