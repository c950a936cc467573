/*
 * Protobuf contract under message number 1099 with a required int Id and a required long EndTime,
 * each flagged when assigned.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1099))]
	[ProtoContract()]
	public class GC_LevelSeal {
		public int _Id;
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			set{
				IdHasVal = true;
				_Id = value;
			}
			get{
				return _Id;
			}
		}
		public bool IdSpecified {
			get { return IdHasVal; }
		}
		private bool IdHasVal = false;
		/// <summary>
		/// Writing _EndTime directly bypasses the setter and leaves EndTimeSpecified false.
		/// </summary>
		public long _EndTime;
		[ProtoMember(2, IsRequired = true)]
		public long EndTime
		{
			set{
				EndTimeHasVal = true;
				_EndTime = value;
			}
			get{
				return _EndTime;
			}
		}
		public bool EndTimeSpecified {
			get { return EndTimeHasVal; }
		}
		private bool EndTimeHasVal = false;
	}
}
