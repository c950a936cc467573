/*
 * Message with a required int ObjId and a long HpMax under tags 1 and 2.
 */
using ProtoBuf;
namespace Shark
{
    //刷新血量的最大值
    [global::MessageAttribute(963)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_UpdateObjHpMax
    {
        
        public int _ObjId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public int ObjId
        {
            get { return _ObjId; }
            set { _ObjId = value;ObjIdHasVal = true; }
        }
        
        private bool ObjIdHasVal = false;
        public bool ObjIdSpecified{get{ObjId.GetType();return ObjIdHasVal;}}
        
        /// <summary>
        /// A long while ObjId is an int, so the maximum can exceed 2147483647.
        /// </summary>
        public long _HpMax;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public long HpMax
        {
            get { return _HpMax; }
            set { _HpMax = value;HpMaxHasVal = true; }
        }
        
        private bool HpMaxHasVal = false;
        /// <summary>
        /// Set HpMax through the property; writing _HpMax leaves this false.
        /// </summary>
        public bool HpMaxSpecified{get{HpMax.GetType();return HpMaxHasVal;}}
        
    }
}
