/*
 * Protobuf message with one required 64-bit field, equipguid; equipguidSpecified turns true once
 * the setter runs, even for a value of 0.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(48)]
	[ProtoContract()]
	public class CG_UNEQUIP_ITEM
	{
		public CG_UNEQUIP_ITEM(){}
		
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
	}
}
