/*
 * Declares message 1308 as a protobuf contract with no fields.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1308)]
	[global::ProtoBuf.ProtoContract]
	public class GC_CancelMondayLuckDrawNewIcon_Ret
	{
	}
}
