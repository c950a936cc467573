/*
 * Declares message 1287 as an empty protobuf contract without any fields.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1287)]
	[global::ProtoBuf.ProtoContract]
	public class CG_OpenUiJalsaBexRelic
	{
	}
}
