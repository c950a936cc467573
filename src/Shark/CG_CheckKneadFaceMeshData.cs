/*
 * Declares a protobuf contract with no fields, so an instance encodes to an empty payload.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1143)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_CheckKneadFaceMeshData
	{
	}
}
