/*
 * Protobuf message with a required 64-bit equipguid and a required int optresult. The equipguid
 * member has the same shape as the single field of CG_UNEQUIP_ITEM, and each Specified property
 * reports whether its setter has run.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(49)]
	[ProtoContract()]
	public class GC_UNEQUIP_ITEM_RET
	{
		public GC_UNEQUIP_ITEM_RET(){}
		
		public long _equipguid;
		[ProtoMember(1, IsRequired = true)]
		public long equipguid
		{
			get { return _equipguid; }
			set { _equipguid = value; equipguidHasVal=true; }
		}
		public bool equipguidSpecified
		{
			get { var tmp = equipguid; return equipguidHasVal; }
		}
		private bool equipguidHasVal = false;
		
		public int _optresult;
		[ProtoMember(2, IsRequired = true)]
		public int optresult
		{
			get { return _optresult; }
			set { _optresult = value; optresultHasVal=true; }
		}
		public bool optresultSpecified
		{
			get { var tmp = optresult; return optresultHasVal; }
		}
		private bool optresultHasVal = false;
	}
}
