/*
 * Message 1404 has no members, so its protobuf body is empty.
 */
namespace Shark
{
    [global::MessageAttribute((ushort)1404)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_GetMissionAndMonsterExp
    {
    }
}
