/*
 * Protobuf message carrying a required 64-bit EquipGuid and an optional 64-bit GuidSwap.
 * GuidSwapSpecified stays false until GuidSwap is assigned through its setter, whether by caller
 * code or by protobuf-net while decoding, so a reader can tell an absent GuidSwap from an explicit
 * 0.
 */
using ProtoBuf;
namespace Shark
{
	[MessageAttribute(46)]
	[ProtoContract()]
	public class CG_EQUIP_ITEM
	{
		public CG_EQUIP_ITEM(){}
		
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
		
		public long _GuidSwap;
		[ProtoMember(2, IsRequired = false)]
		public long GuidSwap
		{
			get { return _GuidSwap; }
			set { _GuidSwap = value; GuidSwapHasVal=true; }
		}
		public bool GuidSwapSpecified
		{
			get { var tmp = GuidSwap; return GuidSwapHasVal; }
		}
		private bool GuidSwapHasVal = false;
	}
}
