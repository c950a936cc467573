/*
 * Carries one list of long values as protobuf-net field 1, under Message number 147, and starts
 * empty rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark {
    [Message(147)]
    [ProtoContract]
    public class CG_DecomposeStarSoulItem {
        [ProtoMember(1, TypeName = "Shark.long")]
        //原型List<long> List
        public List<long> List = new List<long>();
    }
}
