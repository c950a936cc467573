/*
 * Single-field message holding a required long Guid at tag 1. GuidSpecified reports whether the
 * Guid setter has been called since construction.
 */
using System;
using ProtoBuf;
namespace Shark
{
    //请求本源升级
    [global::MessageAttribute(978)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_BenYuanItemStepUp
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
