/*
 * Protobuf message carrying a 64-bit ItemGuid in field 1 and an int ItemId in field 2, both
 * required. Each Specified property becomes true only once its setter has run, whether from caller
 * code or from deserialization.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(50)]
	[ProtoContract()]
	public class CG_ReceiveTmpItem_Ask
	{
		public CG_ReceiveTmpItem_Ask(){}
		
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
