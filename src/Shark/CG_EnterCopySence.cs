/*
 * Declares message 1302 as a protobuf contract that carries no fields.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1302)]
	[global::ProtoBuf.ProtoContract]
	public class CG_EnterCopySence
	{
	}
}
