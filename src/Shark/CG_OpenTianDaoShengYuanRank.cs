/*
 * Message holding one required bool OpenType at tag 1. GC_TianDaoShengYuanRank also starts with an
 * OpenType bool at tag 1, and its number 971 is one above this one's 970.
 */
using ProtoBuf;
namespace Shark
{
    //请求天道排名
    [global::MessageAttribute(970)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_OpenTianDaoShengYuanRank
    {
        
        public bool _OpenType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public bool OpenType
        {
            get { return _OpenType; }
            set { _OpenType = value;OpenTypeHasVal = true; }
        }
        
        private bool OpenTypeHasVal = false;
        public bool OpenTypeSpecified{get{OpenType.GetType();return OpenTypeHasVal;}}
        
    }
}
