/*
 * Request message holding a required shop id and an optional count. Each property setter records
 * that it was assigned, so protobuf-net writes only the members set through their properties.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(891)]
	[ProtoContract()]
	public class CG_BuyOffLineCard
	{
		public int _ShopId;
		public int _ShopCount;
		[ProtoMember(1, IsRequired = true)]
		public int ShopId
		{
			get
			{
				return _ShopId;
			}
			set 
			{
				_ShopId = value;
				ShopIdHasVal = true;
			}
		}
		/// <summary>
		/// True after any ShopId assignment, even of 0, so a fresh instance reports false.
		/// </summary>
		public bool ShopIdSpecified
		{
			get
			{
				var val = ShopId;
				return ShopIdHasVal;		
			}
		}
		[ProtoMember(2, IsRequired = false)]
		public int ShopCount
		{
			get
			{
				return _ShopCount;
			}
			set 
			{
				_ShopCount = value;
				ShopCountHasVal = true;
			}
		}
		public bool ShopCountSpecified
		{
			get
			{
				var val = ShopCount;
				return ShopCountHasVal;		
			}
		}
		private bool ShopIdHasVal = false;
		private bool ShopCountHasVal = false;
	}
}
