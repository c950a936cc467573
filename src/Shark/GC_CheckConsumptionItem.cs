/*
 * Message carrying one required 64-bit GuidId. The setter flags assignment so GuidIdSpecified
 * reports whether a value was set.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(900)]
	[ProtoContract()]
	public class GC_CheckConsumptionItem
	{
		public long _GuidId;
		[ProtoMember(1, IsRequired = true)]
		public long GuidId
		{
			get
			{
				return _GuidId;
			}
			set 
			{
				_GuidId = value;
				GuidIdHasVal = true;
			}
		}
		public bool GuidIdSpecified
		{
			get
			{
				var val = GuidId;
				return GuidIdHasVal;		
			}
		}
		private bool GuidIdHasVal = false;
	}
}
