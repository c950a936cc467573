/*
 * Carries a list of int item ids that starts empty, so it is never null on a new instance.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
    //临时咒印打开
    [global::MessageAttribute(551)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_TemporaryIncantation_Ask
    {
        [global::ProtoBuf.ProtoMember(1, TypeName = "Shark.int")]
        public List<int> ItemId = new List<int>();
    }
}
