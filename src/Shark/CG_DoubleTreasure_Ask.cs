/*
 * Message with no members; its type alone forms the whole request.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(898)]
	[ProtoContract()]
	public class CG_DoubleTreasure_Ask
	{
	}
}
