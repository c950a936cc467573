/*
 * Message with no members; only its type conveys the reply.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(897)]
	[ProtoContract()]
	public class GC_ExchangeTreasure_Ret
	{
	}
}
