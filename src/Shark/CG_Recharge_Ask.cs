//“请求充值”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 795 carrying one required int at tag 1; priceSpecified goes true on any setter call,
	/// price = 0 included.
	/// </summary>
	[Message((ushort)795)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_Recharge_Ask
	{
		public CG_Recharge_Ask() {}
		public int _price;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int price
		{
			get { return _price; }
			set
			{
				_price = value;
				priceHasVal = true;
			}
		}
		public bool priceSpecified => (true == priceHasVal);
		private bool priceHasVal = false;
	}
}
