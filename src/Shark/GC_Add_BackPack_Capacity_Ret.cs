/*
 * Protobuf message with two optional ints, YBUnlocked and WarehouseSizeUnlocked. Because both are
 * optional, the Specified properties are how a reader tells whether a value was set: each starts
 * false and becomes true once its setter runs, so an explicit 0 still counts as specified.
 */
using ProtoBuf;

namespace Shark
{
	[MessageAttribute(63)]
	[ProtoContract()]
	public class GC_Add_BackPack_Capacity_Ret
	{
		public GC_Add_BackPack_Capacity_Ret() {}
		
		public int _YBUnlocked;
		[ProtoMember(1, IsRequired = false)]
		public int YBUnlocked
		{
			get { return _YBUnlocked; }
			set { _YBUnlocked = value; YBUnlockedHasVal=true; }
		}
		public bool YBUnlockedSpecified
		{
			get { var tmp = YBUnlocked; return YBUnlockedHasVal; }
		}
		private bool YBUnlockedHasVal = false;
		
		public int _WarehouseSizeUnlocked;
		[ProtoMember(2, IsRequired = false)]
		public int WarehouseSizeUnlocked
		{
			get { return _WarehouseSizeUnlocked; }
			set { _WarehouseSizeUnlocked = value; WarehouseSizeUnlockedHasVal=true; }
		}
		public bool WarehouseSizeUnlockedSpecified
		{
			get { var tmp = WarehouseSizeUnlocked; return WarehouseSizeUnlockedHasVal; }
		}
		private bool WarehouseSizeUnlockedHasVal = false;
	}
}
