//“背包探宝”封包的序列化反序列化
namespace Shark
{
	/// <summary>
	/// Marks the class as message 817 and as a protobuf-net contract; its three int fields travel
	/// as tags 1 to 3, all marked required, so protobuf-net writes them even when they hold 0.
	/// </summary>
	[Message((ushort)817)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_BagTreasure_Ask
	{
		public CG_BagTreasure_Ask() {}
		/// <summary>
		/// Public backing field; assigning it directly skips ItemIdHasVal, so only the property
		/// setter makes ItemIdSpecified true.
		/// </summary>
		public int _ItemId;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int ItemId
		{
			get { return _ItemId; }
			set
			{
				_ItemId = value;
				ItemIdHasVal = true;
			}
		}
		/// <summary>
		/// True after any setter call, zero included: ItemId = 0 still turns it true.
		/// </summary>
		public bool ItemIdSpecified => (true == ItemIdHasVal);
		private bool ItemIdHasVal = false;
		public int _Param;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Param
		{
			get { return _Param; }
			set
			{
				_Param = value;
				ParamHasVal = true;
			}
		}
		public bool ParamSpecified => (true == ParamHasVal);
		private bool ParamHasVal = false;
		public int _ItemNum;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int ItemNum
		{
			get { return _ItemNum; }
			set
			{
				_ItemNum = value;
				ItemNumHasVal = true;
			}
		}
		public bool ItemNumSpecified => (true == ItemNumHasVal);
		private bool ItemNumHasVal = false;
	}
}
