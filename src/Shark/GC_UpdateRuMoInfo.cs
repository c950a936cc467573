/*
 * Defines a protobuf contract with no members, so it encodes to zero bytes.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1133)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_UpdateRuMoInfo
	{
	}
}
