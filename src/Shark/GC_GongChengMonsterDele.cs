/*
 * Declares a protobuf contract with no fields, so an instance encodes to an empty payload.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1138)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_GongChengMonsterDele
	{
	}
}
