/*
 * Defines message 1316 with four required ints at fields 1 to 4: HighGroupPointNum,
 * MiddGroupPointNum, LowGroupPointNum and Point. Each has its own set-flag, raised by its setter
 * and read back by its Specified property.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1316)]
	[global::ProtoBuf.ProtoContract]
	public class GC_GuideCollection
	{
		private bool HighGroupPointNumHasVal = false;

		public int _HighGroupPointNum;

		private bool MiddGroupPointNumHasVal = false;

		public int _MiddGroupPointNum;

		private bool LowGroupPointNumHasVal = false;

		public int _LowGroupPointNum;

		private bool PointHasVal = false;

		public int _Point;

		/// <summary>
		/// Marking a member required does not change the flag logic here:
		/// HighGroupPointNumSpecified is false until the setter runs, like the optional members in
		/// other messages.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int HighGroupPointNum
		{
			get
			{
				return _HighGroupPointNum;
			}
			set
			{
				_HighGroupPointNum = value;
				HighGroupPointNumHasVal = true;
			}
		}

		public bool HighGroupPointNumSpecified
		{
			get
			{
				_ = HighGroupPointNum;
				return HighGroupPointNumHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int MiddGroupPointNum
		{
			get
			{
				return _MiddGroupPointNum;
			}
			set
			{
				_MiddGroupPointNum = value;
				MiddGroupPointNumHasVal = true;
			}
		}

		public bool MiddGroupPointNumSpecified
		{
			get
			{
				_ = MiddGroupPointNum;
				return MiddGroupPointNumHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public int LowGroupPointNum
		{
			get
			{
				return _LowGroupPointNum;
			}
			set
			{
				_LowGroupPointNum = value;
				LowGroupPointNumHasVal = true;
			}
		}

		public bool LowGroupPointNumSpecified
		{
			get
			{
				_ = LowGroupPointNum;
				return LowGroupPointNumHasVal;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = true)]
		public int Point
		{
			get
			{
				return _Point;
			}
			set
			{
				// Writing _Point directly, as with the other public backing fields, leaves
				// PointHasVal false.
				_Point = value;
				PointHasVal = true;
			}
		}

		public bool PointSpecified
		{
			get
			{
				_ = Point;
				return PointHasVal;
			}
		}
	}
}
