/*
 * Defines message 1281 with optional ints Status at field 1 and TemperId at field 3, and repeated
 * int lists at fields 2 and 4.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1281)]
	[global::ProtoBuf.ProtoContract]
	public class GC_DestinyTemper
	{
		private bool StatusHasVal = false;

		public int _Status;

		private bool TemperIdHasVal = false;

		public int _TemperId;

		/// <summary>
		/// The lists interleave with the scalars by field number, 2 and 4 against 1 and 3, so a new
		/// member needs an unused number such as 5.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.int")]
		public List<int> DestinyTemperList = new List<int>();

		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.int")]
		public List<int> RandomResultList = new List<int>();

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Status
		{
			get
			{
				return _Status;
			}
			set
			{
				_Status = value;
				StatusHasVal = true;
			}
		}

		public bool StatusSpecified
		{
			get
			{
				_ = Status;
				return StatusHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public int TemperId
		{
			get
			{
				return _TemperId;
			}
			set
			{
				_TemperId = value;
				TemperIdHasVal = true;
			}
		}

		public bool TemperIdSpecified
		{
			get
			{
				_ = TemperId;
				return TemperIdHasVal;
			}
		}
	}
}
