/*
 * Defines message 1280 with two optional ints, TemperId at field 1 and Auto at field 2, each
 * guarded by a set-flag.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1280)]
	[global::ProtoBuf.ProtoContract]
	public class CG_DestinyTemper
	{
		private bool TemperIdHasVal = false;

		public int _TemperId;

		private bool AutoHasVal = false;

		public int _Auto;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int TemperId
		{
			get
			{
				return _TemperId;
			}
			set
			{
				_TemperId = value;
				TemperIdHasVal = true;
			}
		}

		public bool TemperIdSpecified
		{
			get
			{
				_ = TemperId;
				return TemperIdHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int Auto
		{
			get
			{
				return _Auto;
			}
			set
			{
				// Auto is an int, not a bool; any assigned value, including 0, marks field 2 as
				// specified.
				_Auto = value;
				AutoHasVal = true;
			}
		}

		public bool AutoSpecified
		{
			get
			{
				_ = Auto;
				return AutoHasVal;
			}
		}
	}
}
