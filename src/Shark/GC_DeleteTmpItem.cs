/*
 * Protobuf message with a required 64-bit ItemGuid and a required int ItemId, the same field
 * layout as CG_ReceiveTmpItem_Ask. Writing the public underscore fields directly leaves the
 * Specified properties false.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(53)]
	[ProtoContract()]
	public class GC_DeleteTmpItem
	{
		public GC_DeleteTmpItem(){}
		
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
		
		public int _ItemId;
		[ProtoMember(2, IsRequired = true)]
		public int ItemId
		{
			get { return _ItemId; }
			set { _ItemId = value; ItemIdHasVal=true; }
		}
		public bool ItemIdSpecified
		{
			get { var tmp = ItemId; return ItemIdHasVal; }
		}
		private bool ItemIdHasVal = false;
	}
}
