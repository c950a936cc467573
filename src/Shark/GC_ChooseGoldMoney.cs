/*
 * Message 1413 carries no members, so its protobuf body is empty.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1413)]
    [global::ProtoBuf.ProtoContract()]
    public class GC_ChooseGoldMoney
    {
    }
}
