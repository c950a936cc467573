/*
 * Message 1424 declares no members, so it serializes to nothing.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1424)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_GetGreetingCardReward
    {
    }
}
