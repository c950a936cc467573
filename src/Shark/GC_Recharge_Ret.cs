//“需要充值返回”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 796 with two required strings, ret at tag 1 and orderId at tag 2.
	/// </summary>
	[Message((ushort)796)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_Recharge_Ret
	{
		public GC_Recharge_Ret() {}
		public string _ret;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ret
		{
			get { return _ret; }
			set
			{
				_ret = value;
				retHasVal = true;
			}
		}
		/// <summary>
		/// Requires a non-null value as well as a setter call; ret = null keeps retHasVal true but
		/// makes this false. orderIdSpecified below follows the same rule.
		/// </summary>
		public bool retSpecified => (ret != null) && (true == retHasVal);
		private bool retHasVal = false;
		
		public string _orderId;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string orderId
		{
			get { return _orderId; }
			set
			{
				_orderId = value;
				orderIdHasVal = true;
			}
		}
		public bool orderIdSpecified => (orderId != null) && (true == orderIdHasVal);
		private bool orderIdHasVal = false;
	}
}
