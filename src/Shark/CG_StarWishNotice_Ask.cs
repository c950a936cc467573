/*
 * Message 1398 has no members, so its protobuf body is empty.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1398)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_StarWishNotice_Ask
    {
    }
}
