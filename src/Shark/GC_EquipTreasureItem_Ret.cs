/*
 * Defines reply message 793, which mixes three repeated lists (ItemId, EquipItem, ItemCount) with
 * the required ints RetType, AddTreasureMoney and AddRuneMoney and an optional TreasureValue. The
 * lists start empty and have no Specified flag. Each scalar has a HasVal flag that only its setter
 * raises and its Specified property reads. Tags run 1 to 7 in declaration order, and nothing ties
 * the sizes of the three lists together.
 */
using System.Collections.Generic;

//“装备寻宝”封包的序列化反序列化
namespace Shark
{
	[Message((ushort)793)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_EquipTreasureItem_Ret
	{
		public GC_EquipTreasureItem_Ret() {}
		/// <summary>
		/// Repeated ints at tag 1; a fresh instance holds an empty list, which writes no elements.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, TypeName = ("Shark.int"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<int> ItemId = new System.Collections.Generic.List<int>();
		public int _RetType;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int RetType
		{
			get { return _RetType; }
			set
			{
				_RetType = value;
				RetTypeHasVal = true;
			}
		}
		public bool RetTypeSpecified => (true == RetTypeHasVal);
		private bool RetTypeHasVal = false;
		
		/// <summary>
		/// Elements use the SMDEquipItem contract and are encoded as nested messages under tag 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, TypeName = ("Shark.SMDEquipItem"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<SMDEquipItem> EquipItem = new System.Collections.Generic.List<SMDEquipItem>();
		public int _AddTreasureMoney;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int AddTreasureMoney
		{
			get { return _AddTreasureMoney; }
			set
			{
				_AddTreasureMoney = value;
				AddTreasureMoneyHasVal = true;
			}
		}
		public bool AddTreasureMoneySpecified => (true == AddTreasureMoneyHasVal);
		private bool AddTreasureMoneyHasVal = false;
		public int _AddRuneMoney;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int AddRuneMoney
		{
			get { return _AddRuneMoney; }
			set
			{
				_AddRuneMoney = value;
				AddRuneMoneyHasVal = true;
			}
		}
		public bool AddRuneMoneySpecified => (true == AddRuneMoneyHasVal);
		private bool AddRuneMoneyHasVal = false;
		
		[global::ProtoBuf.ProtoMember(6, TypeName = ("Shark.int"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<int> ItemCount = new System.Collections.Generic.List<int>();
		/// <summary>
		/// The only optional scalar here: TreasureValueSpecified stays false until the setter runs,
		/// while the required ints above report true after any assignment, 0 included.
		/// </summary>
		public int _TreasureValue;
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int TreasureValue
		{
			get { return _TreasureValue; }
			set
			{
				_TreasureValue = value;
				TreasureValueHasVal = true;
			}
		}
		public bool TreasureValueSpecified => TreasureValueHasVal;
		private bool TreasureValueHasVal = false;
	}
}
