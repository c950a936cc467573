/*
 * Request numbered 1474 with an optional bool IsQuick and an optional int UseMoneyType. Each is
 * tracked by its own flag, so the two Specified properties show which of them were set.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1474)]
[global::ProtoBuf.ProtoContract()]
public class CG_UpdateWanGuPropExp
	{
		public   bool _IsQuick;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public bool IsQuick
		{
			get { return _IsQuick; }
			set { _IsQuick = value; IsQuickHasVal = true;}
		}
		public bool IsQuickSpecified { get { bool _x = IsQuick != null; return _x && IsQuickHasVal; } }
		private   bool IsQuickHasVal = false;
		/// <summary>
		/// Setting _UseMoneyType directly changes the value but not UseMoneyTypeSpecified.
		/// </summary>
		public   int _UseMoneyType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int UseMoneyType
		{
			get { return _UseMoneyType; }
			set { _UseMoneyType = value; UseMoneyTypeHasVal = true;}
		}
		public bool UseMoneyTypeSpecified { get { bool _x = UseMoneyType != null; return _x && UseMoneyTypeHasVal; } }
		private   bool UseMoneyTypeHasVal = false;
}
}
