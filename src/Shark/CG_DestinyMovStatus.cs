/*
 * Defines request message 1292 with one required int, MovType at field 1; MovTypeSpecified turns
 * true once MovType is assigned, zero included.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1292)]
	[global::ProtoBuf.ProtoContract]
	public class CG_DestinyMovStatus
	{
		private bool MovTypeHasVal = false;

		public int _MovType;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int MovType
		{
			get
			{
				return _MovType;
			}
			set
			{
				_MovType = value;
				MovTypeHasVal = true;
			}
		}

		public bool MovTypeSpecified
		{
			get
			{
				_ = MovType;
				return MovTypeHasVal;
			}
		}
	}
}
