//“vip体验卡提示返回”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 811 with one required int, RetType, at tag 1; a fresh instance reads RetType 0 with
	/// RetTypeSpecified false until the setter runs.
	/// </summary>
	[Message((ushort)811)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_VipProbation
	{
		public GC_VipProbation() {}
		public int _RetType;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int RetType
		{
			get { return _RetType; }
			set
			{
				_RetType = value;
				RetTypeHasVal = true;
			}
		}
		public bool RetTypeSpecified => (true == RetTypeHasVal);
		private bool RetTypeHasVal = false;
	}
}
