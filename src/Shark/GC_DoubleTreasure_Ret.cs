/*
 * Message with no members; its type alone is the whole reply.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(899)]
	[ProtoContract()]
	public class GC_DoubleTreasure_Ret
	{
	}
}
