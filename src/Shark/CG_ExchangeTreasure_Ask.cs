/*
 * Request carrying one required index. Assigning ExchangeIndex sets a private flag that
 * ExchangeIndexSpecified reports to protobuf-net.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(896)]
	[ProtoContract()]
	public class CG_ExchangeTreasure_Ask
	{
		/// <summary>
		/// Writing this field directly skips the flag.
		/// </summary>
		public int _ExchangeIndex;
		[ProtoMember(1, IsRequired = true)]
		public int ExchangeIndex
		{
			get
			{
				return _ExchangeIndex;
			}
			set 
			{
				_ExchangeIndex = value;
				ExchangeIndexHasVal = true;
			}
		}
		public bool ExchangeIndexSpecified
		{
			get
			{
				var val = ExchangeIndex;
				return ExchangeIndexHasVal;		
			}
		}
		private bool ExchangeIndexHasVal = false;
	}
}
