using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Fieldless reply with an empty body.
	/// </summary>
	[global::MessageAttribute(1297)]
	[global::ProtoBuf.ProtoContract]
	public class GC_BossFirstKillLike_Ret
	{
	}
}
