/*
 * Protobuf message pairing a required 64-bit ItemGuid with a required int ItemCount. The Specified
 * flags start false and are raised only by the setters, so a freshly constructed instance reports
 * nothing specified until both properties are set.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(42)]
	[ProtoContract()]
	public class CG_SplitItem_Ask
	{
		public CG_SplitItem_Ask() {}
		
		public long _ItemGuid;
		[ProtoMember(1, IsRequired = true)]
		public long ItemGuid
		{
			get { return _ItemGuid; }
			set { _ItemGuid = value; ItemGuidHasVal=true; }
		}
		public bool ItemGuidSpecified
		{
			get { var tmp = ItemGuid; return ItemGuidHasVal; }
		}
		private bool ItemGuidHasVal = false;
		
		public int _ItemCount;
		[ProtoMember(2, IsRequired = true)]
		public int ItemCount
		{
			get { return _ItemCount; }
			set { _ItemCount = value; ItemCountHasVal=true; }
		}
		public bool ItemCountSpecified
		{
			get { var tmp = ItemCount; return ItemCountHasVal; }
		}
		private bool ItemCountHasVal = false;
	}
}
