//“vip体验卡”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 812 declares no fields, so it serializes to an empty body.
	/// </summary>
	[Message((ushort)812)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_VipProbation
	{
		public CG_VipProbation() {}
	}
}
