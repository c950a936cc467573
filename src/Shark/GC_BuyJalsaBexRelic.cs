/*
 * Defines message 1286 with an optional int Status at field 1 and an optional nested RelicShopData
 * at field 2.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1286)]
	[global::ProtoBuf.ProtoContract]
	public class GC_BuyJalsaBexRelic
	{
		private bool StatusHasVal = false;

		public int _Status;

		private bool ShopDataHasVal = false;

		public global::Shark.RelicShopData _ShopData;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Status
		{
			get
			{
				return _Status;
			}
			set
			{
				_Status = value;
				StatusHasVal = true;
			}
		}

		public bool StatusSpecified
		{
			get
			{
				_ = Status;
				return StatusHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public global::Shark.RelicShopData ShopData
		{
			get
			{
				return _ShopData;
			}
			set
			{
				_ShopData = value;
				ShopDataHasVal = true;
			}
		}

		public bool ShopDataSpecified
		{
			get
			{
				// ShopDataSpecified needs both a prior assignment and a non-null value, so
				// ShopData = null leaves field 2 unspecified even though ShopDataHasVal is true.
				if (ShopData != null)
				{
					return ShopDataHasVal;
				}
				return false;
			}
		}
	}
}
