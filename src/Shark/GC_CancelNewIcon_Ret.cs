/*
 * Declares message 1290 as an empty protobuf contract carrying no fields.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1290)]
	[global::ProtoBuf.ProtoContract]
	public class GC_CancelNewIcon_Ret
	{
	}
}
