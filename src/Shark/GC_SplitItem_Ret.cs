/*
 * Protobuf message with a required 64-bit OriginItemGuid, a required int OriginItemCount and a
 * required SMDComItem NewItem. The scalars use the setter-and-flag pattern; NewItem follows it
 * too, but its Specified check also needs a non-null value.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(43)]
	[ProtoContract()]
	public class GC_SplitItem_Ret
	{
		public GC_SplitItem_Ret() {}
		
		public long _OriginItemGuid;
		[ProtoMember(1, IsRequired = true)]
		public long OriginItemGuid
		{
			get { return _OriginItemGuid; }
			set { _OriginItemGuid = value; OriginItemGuidHasVal=true; }
		}
		public bool OriginItemGuidSpecified
		{
			get { var tmp = OriginItemGuid; return OriginItemGuidHasVal; }
		}
		private bool OriginItemGuidHasVal = false;
		
		public int _OriginItemCount;
		[ProtoMember(2, IsRequired = true)]
		public int OriginItemCount
		{
			get { return _OriginItemCount; }
			set { _OriginItemCount = value; OriginItemCountHasVal=true; }
		}
		public bool OriginItemCountSpecified
		{
			get { var tmp = OriginItemCount; return OriginItemCountHasVal; }
		}
		private bool OriginItemCountHasVal = false;
		

		public SMDComItem _NewItem;
		[ProtoMember(3, IsRequired = true)]
		public SMDComItem NewItem
		{
			get { return _NewItem; }
			set { _NewItem = value; NewItemHasVal=true; }
		}
		public bool NewItemSpecified
		{
			// Setting NewItem to null still raises the flag, yet this returns false, so a null
			// item counts as not specified.
			get { return NewItem != null && NewItemHasVal; }
		}
		private bool NewItemHasVal = false;
	}
}
