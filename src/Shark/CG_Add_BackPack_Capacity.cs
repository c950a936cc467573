/*
 * Protobuf message with a required int add_count in field 1 and an optional bool IsWarehouse in
 * field 2; each setter marks its field as assigned so the Specified property can report it.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(62)]
	[ProtoContract()]
	public class CG_Add_BackPack_Capacity
	{
		public CG_Add_BackPack_Capacity() {}
		
		public int _add_count;
		[ProtoMember(1, IsRequired = true)]
		public int add_count
		{
			get { return _add_count; }
			set { _add_count = value; add_countHasVal=true; }
		}
		public bool add_countSpecified
		{
			get { var tmp = add_count; return add_countHasVal; }
		}
		private bool add_countHasVal = false;
		
		/// <summary>
		/// Writing _IsWarehouse directly skips the flag, so IsWarehouseSpecified stays false.
		/// </summary>
		public bool _IsWarehouse;
		[ProtoMember(2, IsRequired = false)]
		public bool IsWarehouse
		{
			get { return _IsWarehouse; }
			set { _IsWarehouse = value; IsWarehouseHasVal=true; }
		}
		public bool IsWarehouseSpecified
		{
			get { var tmp = IsWarehouse; return IsWarehouseHasVal; }
		}
		private bool IsWarehouseHasVal = false;
	}
}
