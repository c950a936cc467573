/*
 * Carries two repeated protobuf fields, 64-bit ItemGuid values (field 1) and int ItemCount values
 * (field 2), each created as an empty list rather than null.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Shark
{
    [global::MessageAttribute(41)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_DecomposeItem_Ask
    {
        
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.long")]
        public List<long> ItemGuid = new List<long>();
        [global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
        public List<int> ItemCount = new List<int>();
    }
  
}
