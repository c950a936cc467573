/*
 * Message numbered 1481 carrying one required int ShopId, flagged by its setter so that
 * ShopIdSpecified becomes true once it is assigned.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1481)]
[global::ProtoBuf.ProtoContract()]
public class GC_ZhanJiaShopPush
	{
		public   int _ShopId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ShopId
		{
			get { return _ShopId; }
			set { _ShopId = value; ShopIdHasVal = true;}
		}
		public bool ShopIdSpecified { get { bool _x = ShopId != null; return _x && ShopIdHasVal; } }
		private   bool ShopIdHasVal = false;
}
}
