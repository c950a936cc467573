/*
 * Protobuf message with an SMDComItem list, SortResult, in field 1 and a required int
 * WarehouseIndex in field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(45)]
	[ProtoContract()]
	public class GC_SortItemBag_Ret
	{
		public GC_SortItemBag_Ret(){}
		public int _WarehouseIndex;
		[ProtoMember(2, IsRequired = true)]
		public int WarehouseIndex
		{
			get { return _WarehouseIndex; }
			set { _WarehouseIndex = value; WarehouseIndexHasVal=true; }
		}
		public bool WarehouseIndexSpecified
		{
			get { var tmp = WarehouseIndex; return WarehouseIndexHasVal; }
		}
		private bool WarehouseIndexHasVal = false;
		
		/// <summary>
		/// Declared last yet tagged 1; the tag, not source order, fixes its place in the encoded
		/// message.
		/// </summary>
		[ProtoMember(1, TypeName = @"Shark.SMDComItem")]
		public List<SMDComItem> SortResult = new List<SMDComItem>();
	}
}
