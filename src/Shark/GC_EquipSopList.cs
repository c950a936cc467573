/*
 * Protobuf message with a list of SMDEquipExAttr in field 1 and a required 64-bit EquipGuidId in
 * field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(55)]
	[ProtoContract()]
	public class GC_EquipSopList
	{
		public GC_EquipSopList(){}
		
		public long _EquipGuidId;
		[ProtoMember(2, IsRequired = true)]
		public long EquipGuidId
		{
			get { return _EquipGuidId; }
			set { _EquipGuidId = value; EquipGuidIdHasVal=true; }
		}
		public bool EquipGuidIdSpecified
		{
			get { var tmp = EquipGuidId; return EquipGuidIdHasVal; }
		}
		private bool EquipGuidIdHasVal = false;
		
		/// <summary>
		/// Declared after EquipGuidId but tagged 1; protobuf-net identifies members by tag, not by
		/// declaration order.
		/// </summary>
		[ProtoMember(1, TypeName = @"Shark.SMDEquipExAttr")]
		public List<SMDEquipExAttr> EquipExAttrSopList = new List<SMDEquipExAttr>();
	}
}
