/*
 * Protobuf contract under message number 1095 with two required longs, RefreshTime at tag 1 and
 * LifeTime at tag 2, matching the layout of message 1094.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1095))]
	[ProtoContract()]
	public class SS_RefreshTuTengTime {
		public long _RefreshTime;
		[ProtoMember(1, IsRequired = true)]
		public long RefreshTime
		{
			set{
				RefreshTimeHasVal = true;
				_RefreshTime = value;
			}
			get{
				return _RefreshTime;
			}
		}
		public bool RefreshTimeSpecified {
			get { return RefreshTimeHasVal; }
		}
		private bool RefreshTimeHasVal = false;
		public long _LifeTime;
		[ProtoMember(2, IsRequired = true)]
		public long LifeTime
		{
			set{
				LifeTimeHasVal = true;
				_LifeTime = value;
			}
			get{
				return _LifeTime;
			}
		}
		/// <summary>
		/// Each flag only ever turns true; no member resets it, so a reused instance keeps
		/// reporting earlier assignments.
		/// </summary>
		public bool LifeTimeSpecified {
			get { return LifeTimeHasVal; }
		}
		private bool LifeTimeHasVal = false;
	}
}
