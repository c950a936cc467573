/*
 * Declares message 1288 as a protobuf contract with no fields.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1288)]
	[global::ProtoBuf.ProtoContract]
	public class CG_JalsaBexRelicRef
	{
	}
}
