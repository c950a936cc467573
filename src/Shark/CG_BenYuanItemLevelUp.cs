/*
 * Message carrying a long Guid, a list of longs and a bool IsDouble under tags 1 to 3. Each scalar
 * member records, through a flag raised by its setter, whether it was assigned.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
    //请求本源升级
    [global::MessageAttribute(976)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_BenYuanItemLevelUp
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
        
        /// <summary>
        /// Unlike the scalars, this has no Specified flag. The list starts empty and stays non-null
        /// unless it is reassigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.long")]
        public List<long> List = new List<long>();
  
        public bool _IsDouble;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public bool IsDouble
        {
            get { return _IsDouble; }
            set { _IsDouble = value;IsDoubleHasVal = true; }
        }
        
        private bool IsDoubleHasVal = false;
        /// <summary>
        /// Setting IsDouble to false still marks it as assigned.
        /// </summary>
        public bool IsDoubleSpecified{get{IsDouble.GetType();return IsDoubleHasVal;}}
        
    }
}
