/*
 * Protobuf message with three required fields: EquipGuid and UnEquipGuid as 64-bit ids and
 * OptResult as an int. Each follows the setter-and-flag pattern, where the Specified property
 * reports whether the setter has run.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(47)]
	[ProtoContract()]
	public class GC_EQUIP_ITEM_RET
	{
		public GC_EQUIP_ITEM_RET(){}
		
		public long _EquipGuid;
		[ProtoMember(1, IsRequired = true)]
		public long EquipGuid
		{
			get { return _EquipGuid; }
			set { _EquipGuid = value; EquipGuidHasVal=true; }
		}
		public bool EquipGuidSpecified
		{
			get { var tmp = EquipGuid; return EquipGuidHasVal; }
		}
		private bool EquipGuidHasVal = false;
		
		public long _UnEquipGuid;
		[ProtoMember(2, IsRequired = true)]
		public long UnEquipGuid
		{
			get { return _UnEquipGuid; }
			set { _UnEquipGuid = value; UnEquipGuidHasVal=true; }
		}
		public bool UnEquipGuidSpecified
		{
			get { var tmp = UnEquipGuid; return UnEquipGuidHasVal; }
		}
		private bool UnEquipGuidHasVal = false;
		
		/// <summary>
		/// OptResult is a plain int; this class defines none of the codes it can hold.
		/// </summary>
		public int _OptResult;
		[ProtoMember(3, IsRequired = true)]
		public int OptResult
		{
			get { return _OptResult; }
			set { _OptResult = value; OptResultHasVal=true; }
		}
		public bool OptResultSpecified
		{
			get { var tmp = OptResult; return OptResultHasVal; }
		}
		private bool OptResultHasVal = false;
	}
}
