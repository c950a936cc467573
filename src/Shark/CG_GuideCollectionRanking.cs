/*
 * Declares message 1320 as a protobuf contract with no fields to carry.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1320)]
	[global::ProtoBuf.ProtoContract]
	public class CG_GuideCollectionRanking
	{
	}
}
