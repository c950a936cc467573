/*
 * Message carrying a required bool OpenType at tag 1 and a list of SMDTianDaoShengYuanRank at tag
 * 2. Its OpenType matches the member of the same name and tag in CG_OpenTianDaoShengYuanRank.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
    //天道排名广播
    [global::MessageAttribute(971)]
    [global::ProtoBuf.ProtoContract()]
    public  class GC_TianDaoShengYuanRank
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
        
        /// <summary>
        /// Starts empty and has no Specified flag, so an empty vRank is the only sign that no
        /// entries came.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.SMDTianDaoShengYuanRank")]
        public List<SMDTianDaoShengYuanRank> vRank = new List<SMDTianDaoShengYuanRank>();
        
    }
}
