//“当日消费”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Message 816 with one required long at tag 1, so values past the int range fit;
	/// TodayConsumptionSpecified turns true on any setter call, 0 included.
	/// </summary>
	[Message((ushort)816)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_TodayConsumption
	{
		public GC_TodayConsumption() {}
		public long _TodayConsumption;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public long TodayConsumption
		{
			get { return _TodayConsumption; }
			set
			{
				_TodayConsumption = value;
				TodayConsumptionHasVal = true;
			}
		}
		public bool TodayConsumptionSpecified => (true == TodayConsumptionHasVal);
		private bool TodayConsumptionHasVal = false;
	}
}
