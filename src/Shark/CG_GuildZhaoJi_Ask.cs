/*
 * Message type with no members, so its body carries no fields.
 */
using ProtoBuf;
namespace Shark
{
    [global::MessageAttribute(986)]
    [global::ProtoBuf.ProtoContract()]
    public  class CG_GuildZhaoJi_Ask
    {
        
    }
}
