/*
 * Message numbered 1482 that declares no fields; the number alone identifies it.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1482)]
[global::ProtoBuf.ProtoContract()]
public class CG_LookZhanJiaRankAsk
	{
}
}
