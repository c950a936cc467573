/*
 * Message with two required fields, an int TargetId at tag 1 and a long Guid at tag 2, written by
 * protobuf-net. Its MessageAttribute number 980 is one below the 981 on GC_BenYuanCompound_Ret.
 */
using System;
using ProtoBuf;
namespace Shark
{
    //请求本源合成
    [global::MessageAttribute(980)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_BenYuanCompound
    {
        
        public int _TargetId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int TargetId
        {
            get { return _TargetId; }
            set { _TargetId = value;TargetIdHasVal = true; }
        }
        
        private bool TargetIdHasVal = false;
        /// <summary>
        /// True only once the TargetId setter has run. Assigning _TargetId directly leaves it
        /// false.
        /// </summary>
        public bool TargetIdSpecified{get{TargetId.GetType();return TargetIdHasVal;}}
        
        public long _Guid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long Guid
        {
            get { return _Guid; }
            set { _Guid = value;GuidHasVal = true; }
        }
        
        private bool GuidHasVal = false;
        public bool GuidSpecified{get{Guid.GetType();return GuidHasVal;}}
        
    }
}
