/*
 * Request carrying product, order and receipt strings plus a platform number for verification.
 * Each setter stores its value and marks a private flag. The Specified getters hand that flag to
 * protobuf-net, and for strings they also demand a non-null value. Only ReceiptData is optional;
 * the other three are marked required.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(892)]
	[ProtoContract()]
	public class CG_PaymentVerify_Ask
	{
		public string _ProductId;
		public string _OrderId;
		public string _ReceiptData;
		public int _PlatformId;
		[ProtoMember(1, IsRequired = true)]
		public string ProductId
		{
			get
			{
				return _ProductId;
			}
			set 
			{
				_ProductId = value;
				ProductIdHasVal = true;
			}
		}
		public bool ProductIdSpecified
		{
			get
			{
				// Assigning null still sets the flag, yet this returns false, so a null ProductId
				// counts as unspecified.
				return ProductId != null && ProductIdHasVal;		
			}
		}
		[ProtoMember(2, IsRequired = true)]
		public string OrderId
		{
			get
			{
				return _OrderId;
			}
			set 
			{
				_OrderId = value;
				OrderIdHasVal = true;
			}
		}
		public bool OrderIdSpecified
		{
			get
			{
				return OrderId != null && OrderIdHasVal;		
			}
		}
		[ProtoMember(3, IsRequired = false)]
		public string ReceiptData
		{
			get
			{
				return _ReceiptData;
			}
			set 
			{
				_ReceiptData = value;
				ReceiptDataHasVal = true;
			}
		}
		public bool ReceiptDataSpecified
		{
			get
			{
				return ReceiptData != null && ReceiptDataHasVal;		
			}
		}
		[ProtoMember(4, IsRequired = true)]
		public int PlatformId
		{
			get
			{
				return _PlatformId;
			}
			set 
			{
				_PlatformId = value;
				PlatformIdHasVal = true;
			}
		}
		public bool PlatformIdSpecified
		{
			get
			{
				// Unlike the string members, PlatformId has no null case, so PlatformId = 0 still
				// reports true.
				var val = PlatformId;
				return PlatformIdHasVal;		
			}
		}
		private bool ProductIdHasVal = false;
		private bool OrderIdHasVal = false;
		private bool ReceiptDataHasVal = false;
		private bool PlatformIdHasVal = false;
	}
}
