/*
 * Protobuf contract under message number 1094 carrying two required long values, RefreshTime and
 * LifeTime; SS_RefreshTuTengTime has the same layout under number 1095.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1094))]
	[ProtoContract()]
	public class CG_RefreshTuTengTime {
		public long _RefreshTime;
		[ProtoMember(1, IsRequired = true)]
		public long RefreshTime
		{
			// Only the setter raises the flag; reading RefreshTime never changes it.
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
		public bool LifeTimeSpecified {
			get { return LifeTimeHasVal; }
		}
		private bool LifeTimeHasVal = false;
	}
}
