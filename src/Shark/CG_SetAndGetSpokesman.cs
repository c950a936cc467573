/*
 * Message 1410 declares no members, so it serializes to an empty body.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1410)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_SetAndGetSpokesman
    {
    }
}
