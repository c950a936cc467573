/*
 * Protobuf contract under message number 1096 with five required members: three ints, HighNum,
 * LowNum and Point, at tags 1 to 3, and two longs, LowTime and HighTime, at tags 4 and 5. Each has
 * its own flag, raised only by its setter.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1096))]
	[ProtoContract()]
	public class GC_UpdateDuoMaoMaoInfo {
		public int _HighNum;
		[ProtoMember(1, IsRequired = true)]
		public int HighNum
		{
			set{
				HighNumHasVal = true;
				_HighNum = value;
			}
			get{
				return _HighNum;
			}
		}
		public bool HighNumSpecified {
			get { return HighNumHasVal; }
		}
		private bool HighNumHasVal = false;
		public int _LowNum;
		[ProtoMember(2, IsRequired = true)]
		public int LowNum
		{
			set{
				LowNumHasVal = true;
				_LowNum = value;
			}
			get{
				return _LowNum;
			}
		}
		/// <summary>
		/// Example: after only LowNum = 5, this is true while the other four flags stay false.
		/// </summary>
		public bool LowNumSpecified {
			get { return LowNumHasVal; }
		}
		private bool LowNumHasVal = false;
		public int _Point;
		[ProtoMember(3, IsRequired = true)]
		public int Point
		{
			set{
				PointHasVal = true;
				_Point = value;
			}
			get{
				return _Point;
			}
		}
		public bool PointSpecified {
			get { return PointHasVal; }
		}
		private bool PointHasVal = false;
		/// <summary>
		/// LowTime comes before HighTime here, the reverse of the HighNum/LowNum order at tags 1
		/// and 2, so match these members by name or tag, not by position.
		/// </summary>
		public long _LowTime;
		[ProtoMember(4, IsRequired = true)]
		public long LowTime
		{
			set{
				LowTimeHasVal = true;
				_LowTime = value;
			}
			get{
				return _LowTime;
			}
		}
		public bool LowTimeSpecified {
			get { return LowTimeHasVal; }
		}
		private bool LowTimeHasVal = false;
		public long _HighTime;
		[ProtoMember(5, IsRequired = true)]
		public long HighTime
		{
			set{
				HighTimeHasVal = true;
				_HighTime = value;
			}
			get{
				return _HighTime;
			}
		}
		public bool HighTimeSpecified {
			get { return HighTimeHasVal; }
		}
		private bool HighTimeHasVal = false;
	}
}
