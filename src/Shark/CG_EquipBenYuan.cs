/*
 * Message holding one required long Guid at tag 1. GC_EquipBenYuan_Ret has the same single Guid
 * member, and GuidSpecified reflects only whether the setter ran.
 */
using System;
using ProtoBuf;
namespace Shark
{
    //请求装备本源
    [global::MessageAttribute(972)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_EquipBenYuan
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
