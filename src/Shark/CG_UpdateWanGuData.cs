/*
 * Message numbered 1477 that declares no fields; its number alone identifies it.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1477)]
[global::ProtoBuf.ProtoContract()]
public class CG_UpdateWanGuData
	{
}
}
