/*
 * Declares a protobuf contract with no members; an instance encodes to zero bytes.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1124)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_GetGongChengBossInfo_Ask
	{
	}
}
