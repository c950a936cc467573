/*
 * Protobuf contract under message number 1101 carrying a required bool IsWin and a required int
 * Time.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1101))]
	[ProtoContract()]
	public class GC_ShenWangYouleChangEnd {
		public bool _IsWin;
		[ProtoMember(1, IsRequired = true)]
		public bool IsWin
		{
			// Assigning false still raises IsWinHasVal, so IsWinSpecified separates an explicit
			// false from an unset field.
			set{
				IsWinHasVal = true;
				_IsWin = value;
			}
			get{
				return _IsWin;
			}
		}
		public bool IsWinSpecified {
			get { return IsWinHasVal; }
		}
		private bool IsWinHasVal = false;
		public int _Time;
		[ProtoMember(2, IsRequired = true)]
		public int Time
		{
			set{
				TimeHasVal = true;
				_Time = value;
			}
			get{
				return _Time;
			}
		}
		public bool TimeSpecified {
			get { return TimeHasVal; }
		}
		private bool TimeHasVal = false;
	}
}
