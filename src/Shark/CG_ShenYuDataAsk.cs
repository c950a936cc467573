/*
 * Declares a message type with no members, so an instance carries no data.
 */
namespace Shark
{
    [global::MessageAttribute(1652)]
    [global::ProtoBuf.ProtoContract()]
    public class CG_ShenYuDataAsk
    {
    
    }
}
