/*
 * Request numbered 1480 carrying one required ItemId; ItemIdSpecified turns true only through the
 * property setter, never through the public _ItemId field.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1480)]
[global::ProtoBuf.ProtoContract()]
public class CG_BuyZhanJiaShop
	{
		public   int _ItemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			set { _ItemId = value; ItemIdHasVal = true;}
		}
		public bool ItemIdSpecified { get { bool _x = ItemId != null; return _x && ItemIdHasVal; } }
		private   bool ItemIdHasVal = false;
}
}
