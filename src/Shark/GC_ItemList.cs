/*
 * Protobuf message made only of nine lists: SMDComItem lists in fields 1, 4 and 6, SMDEquipItem
 * lists in fields 2, 3, 5 and 7, and SMDEquipFavUnit lists in fields 8 and 9. Every list starts
 * empty, so on a fresh instance any group the sender leaves out decodes as an empty list instead
 * of null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(54)]
	[ProtoContract()]
	public class GC_ItemList
	{
		public GC_ItemList(){}
		
		[ProtoMember(1, TypeName = @"Shark.SMDComItem")]
		public List<SMDComItem> m_lstComItemInBag = new List<SMDComItem>();
		
		[ProtoMember(2, TypeName = @"Shark.SMDEquipItem")]
		public List<SMDEquipItem> m_lstEquipItemInBag = new List<SMDEquipItem>();
		
		[ProtoMember(3, TypeName = @"Shark.SMDEquipItem")]
		public List<SMDEquipItem> m_lstEquipItemEquiped = new List<SMDEquipItem>();
		
		[ProtoMember(4, TypeName = @"Shark.SMDComItem")]
		public List<SMDComItem> m_lstComItemInTmpBag = new List<SMDComItem>();
		
		[ProtoMember(5, TypeName = @"Shark.SMDEquipItem")]
		public List<SMDEquipItem> m_lstEquipItemInTmpBag = new List<SMDEquipItem>();
		
		[ProtoMember(6, TypeName = @"Shark.SMDComItem")]
		public List<SMDComItem> m_lstWarehouseComItem = new List<SMDComItem>();
		
		[ProtoMember(7, TypeName = @"Shark.SMDEquipItem")]
		public List<SMDEquipItem> m_lstWarehouseEquip = new List<SMDEquipItem>();
		
		/// <summary>
		/// Fields 8 and 9 share the element type SMDEquipFavUnit, so only the tag tells the two
		/// lists apart on the wire.
		/// </summary>
		[ProtoMember(8, TypeName = @"Shark.SMDEquipFavUnit")]
		public List<SMDEquipFavUnit> m_lstEquipItemFaved = new List<SMDEquipFavUnit>();
		
		[ProtoMember(9, TypeName = @"Shark.SMDEquipFavUnit")]
		public List<SMDEquipFavUnit> m_lstEquipItemWithIndex = new List<SMDEquipFavUnit>();
	}
}
