//“换守护”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 815 declares no fields, so its body serializes empty.
	/// </summary>
	[Message((ushort)815)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_ChangeShouHu
	{
		public GC_ChangeShouHu() {}
	}
}
