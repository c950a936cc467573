/*
 * Protobuf message with one required int, WarehouseIndex. WarehouseIndexSpecified is false on a
 * new instance and turns true once the setter assigns any value, including 0.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(44)]
	[ProtoContract()]
	public class CG_SortItemBag
	{
		public CG_SortItemBag(){}
		
		public int _WarehouseIndex;
		[ProtoMember(1, IsRequired = true)]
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
	}
}
