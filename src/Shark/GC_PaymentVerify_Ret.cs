/*
 * Reply carrying a required int Result with the product and order ids as strings. Setters mark
 * each member assigned. Specified getters return the flag, and for the two strings they also
 * require a non-null value.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(893)]
	[ProtoContract()]
	public class GC_PaymentVerify_Ret
	{
		public int _Result;
		public string _ProductId;
		public string _OrderId;
		[ProtoMember(1, IsRequired = true)]
		public int Result
		{
			get
			{
				return _Result;
			}
			set 
			{
				_Result = value;
				ResultHasVal = true;
			}
		}
		public bool ResultSpecified
		{
			get
			{
				var val = Result;
				return ResultHasVal;		
			}
		}
		[ProtoMember(2, IsRequired = true)]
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
				// A ProductId set to null counts as unspecified even though ProductIdHasVal is
				// true.
				return ProductId != null && ProductIdHasVal;		
			}
		}
		[ProtoMember(3, IsRequired = true)]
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
		private bool ResultHasVal = false;
		private bool ProductIdHasVal = false;
		private bool OrderIdHasVal = false;
	}
}
