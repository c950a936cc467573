/*
 * Declares message 619 with no members, so an instance serializes to no field data.
 */
namespace Shark
{
    [Message(619)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_RequestSameSceneUserInfo
    {
    }
}
