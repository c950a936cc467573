using ProtoBuf;

namespace Shark
{
	/// <summary>
	/// Registered in ProtoNetSerialize.Init; no schema for it ships with the code and nothing reads
	/// or sets a field of it, so the body is empty.
	/// </summary>
	[ProtoContract]
	public class CG_QQDaWanKaDiscountYuanBaoReward_Ask
	{
	}
}
