/*
 * Defines reply message 792: an optional Seat, a required RetType, a repeated ItemList of ints,
 * the required AddTreasureMoney and AddRuneMoney, and an optional TreasureValue. Each scalar pairs
 * a public backing field with a private HasVal flag that only its property setter raises, read
 * through a Specified property. The two money fields and TreasureValue share names with
 * GC_EquipTreasureItem_Ret but sit at tags 4, 5 and 6 here rather than 4, 5 and 7.
 */
using System.Collections.Generic;

//“符文探宝返回”封包的序列化反序列化
namespace Shark
{
	[Message((ushort)792)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_RuensTreasure_Ret
	{
		public GC_RuensTreasure_Ret() {}
		public int _Seat;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public int Seat
		{
			get { return _Seat; }
			set
			{
				_Seat = value;
				SeatHasVal = true;
			}
		}
		/// <summary>
		/// Optional like TreasureValue: a new instance reports false here even though Seat reads 0,
		/// so an unset Seat and an explicit Seat = 0 differ only in this flag.
		/// </summary>
		public bool SeatSpecified => SeatHasVal;
		private bool SeatHasVal = false;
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
		
		[global::ProtoBuf.ProtoMember(3, TypeName = ("Shark.int"), DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<int> ItemList = new System.Collections.Generic.List<int>();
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
		public int _TreasureValue;
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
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
