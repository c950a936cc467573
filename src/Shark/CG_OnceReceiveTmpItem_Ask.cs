/*
 * Protobuf message with no fields; its type alone is the content.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(51)]
	[ProtoContract()]
	public class CG_OnceReceiveTmpItem_Ask
	{
		public CG_OnceReceiveTmpItem_Ask() {}
	}
}
