/*
 * Message numbered 1488 reporting a required bool Issuccess as field 1 and a required int ItemId
 * as field 2.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1488)]
[global::ProtoBuf.ProtoContract()]
public class GC_BuyZhanJiaShopSpecial
	{
		public   bool _Issuccess;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public bool Issuccess
		{
			get { return _Issuccess; }
			set { _Issuccess = value; IssuccessHasVal = true;}
		}
		/// <summary>
		/// Assigning false still raises the flag, so IssuccessSpecified is true whether the value
		/// is true or false.
		/// </summary>
		public bool IssuccessSpecified { get { bool _x = Issuccess != null; return _x && IssuccessHasVal; } }
		private   bool IssuccessHasVal = false;
		public   int _ItemId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			set { _ItemId = value; ItemIdHasVal = true;}
		}
		public bool ItemIdSpecified { get { bool _x = ItemId != null; return _x && ItemIdHasVal; } }
		private   bool ItemIdHasVal = false;
}
}
