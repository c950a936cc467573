/*
 * Protobuf message holding one list of SMDEquipItem in field 1, which starts empty rather than
 * null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(60)]
	[ProtoContract()]
	public class GC_Equiped_Equip
	{
		public GC_Equiped_Equip() {}
		
		[ProtoMember(1, TypeName = @"Shark.SMDEquipItem")]
		public List<SMDEquipItem> m_lstEquip = new List<SMDEquipItem>();
	}
}
