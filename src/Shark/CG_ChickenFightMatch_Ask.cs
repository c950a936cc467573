/*
 * Empty protobuf contract tagged 1362, a message that carries no fields.
 */
using ProtoBuf;
using UnityEngine;

namespace Shark
{
    [MessageAttribute(1362), ProtoContract()]
    public class CG_ChickenFightMatch_Ask
    {
    }
}
