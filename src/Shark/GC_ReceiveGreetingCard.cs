/*
 * Carries message 1418 with a repeated list of SMDGreetingCard entries as field 1.
 */
using System.Collections.Generic;
namespace Shark
{
    [global::MessageAttribute((ushort)1418)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ReceiveGreetingCard
    {
        /// <summary>
        /// The list starts empty, and an empty list serializes to no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"GreetingCardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Shark.SMDGreetingCard> GreetingCardList = new global::System.Collections.Generic.List<Shark.SMDGreetingCard>();
    }
}
