/*
 * Defines message 1304 with optional int Type, optional longs ActStartTime, ActEndTime and
 * ActContinueTime at fields 2 to 4, an optional nested SMDQianKunDuoBaoData, an optional int
 * Category and a repeated list of SMDHistoryDuoBaoData. The scalars use set-flags read by their
 * Specified properties; the nested member must also be non-null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1304)]
	[global::ProtoBuf.ProtoContract]
	public class GC_QianKunDuoBao
	{
		private bool TypeHasVal = false;

		public int _Type;

		private bool ActStartTimeHasVal = false;

		/// <summary>
		/// The three time fields are independent longs; nothing here derives ActContinueTime from
		/// the start and end values.
		/// </summary>
		public long _ActStartTime;

		private bool ActEndTimeHasVal = false;

		public long _ActEndTime;

		private bool ActContinueTimeHasVal = false;

		public long _ActContinueTime;

		private bool DuoBaoDataHasVal = false;

		public SMDQianKunDuoBaoData _DuoBaoData;

		private bool CategoryHasVal = false;

		public int _Category;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public int Type
		{
			get
			{
				return _Type;
			}
			set
			{
				_Type = value;
				TypeHasVal = true;
			}
		}

		public bool TypeSpecified
		{
			get
			{
				_ = Type;
				return TypeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public long ActStartTime
		{
			get
			{
				return _ActStartTime;
			}
			set
			{
				_ActStartTime = value;
				ActStartTimeHasVal = true;
			}
		}

		public bool ActStartTimeSpecified
		{
			get
			{
				_ = ActStartTime;
				return ActStartTimeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false)]
		public long ActEndTime
		{
			get
			{
				return _ActEndTime;
			}
			set
			{
				_ActEndTime = value;
				ActEndTimeHasVal = true;
			}
		}

		public bool ActEndTimeSpecified
		{
			get
			{
				_ = ActEndTime;
				return ActEndTimeHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public long ActContinueTime
		{
			get
			{
				return _ActContinueTime;
			}
			set
			{
				_ActContinueTime = value;
				ActContinueTimeHasVal = true;
			}
		}

		public bool ActContinueTimeSpecified
		{
			get
			{
				_ = ActContinueTime;
				return ActContinueTimeHasVal;
			}
		}

		/// <summary>
		/// Declared before DuoBaoData but numbered 6 against its 5; encoding follows field numbers,
		/// and the list starts empty with no flag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, TypeName = "Shark.SMDHistoryDuoBaoData")]
		public List<global::Shark.SMDHistoryDuoBaoData> HistoryDuoBaoData = new List<global::Shark.SMDHistoryDuoBaoData>();

		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public SMDQianKunDuoBaoData DuoBaoData
		{
			get
			{
				return _DuoBaoData;
			}
			set
			{
				_DuoBaoData = value;
				DuoBaoDataHasVal = true;
			}
		}

		public bool DuoBaoDataSpecified
		{
			get
			{
				// Assigning null to DuoBaoData sets DuoBaoDataHasVal, yet this returns false, so
				// field 5 is treated as absent.
				if (DuoBaoData != null)
				{
					return DuoBaoDataHasVal;
				}
				return false;
			}
		}

		/// <summary>
		/// Category takes field 7, the highest number here, so a new member must avoid numbers 1 to
		/// 7.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false)]
		public int Category
		{
			get
			{
				return _Category;
			}
			set
			{
				_Category = value;
				CategoryHasVal = true;
			}
		}

		public bool CategorySpecified
		{
			get
			{
				_ = Category;
				return CategoryHasVal;
			}
		}
	}
}
