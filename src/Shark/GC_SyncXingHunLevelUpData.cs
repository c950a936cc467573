/*
 * Protobuf contract under message number 1118 with a required SMDXingHunData at tag 1 and two
 * optional ints, UnLockId and IsLevelUp.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1118))]
	[ProtoContract()]
	public class GC_SyncXingHunLevelUpData {
		public SMDXingHunData _vData;
		[ProtoMember(1, IsRequired = true)]
		public SMDXingHunData vData
		{
			set{
				vDataHasVal = true;
				_vData = value;
			}
			get{
				return _vData;
			}
		}
		/// <summary>
		/// Unlike the int flags, this also requires vData to be non-null, so assigning null keeps
		/// it false.
		/// </summary>
		public bool vDataSpecified {
			get { return vData != null && vDataHasVal; }
		}
		private bool vDataHasVal = false;
		public int _UnLockId;
		[ProtoMember(2, IsRequired = false)]
		public int UnLockId
		{
			set{
				UnLockIdHasVal = true;
				_UnLockId = value;
			}
			get{
				return _UnLockId;
			}
		}
		public bool UnLockIdSpecified {
			get { return UnLockIdHasVal; }
		}
		private bool UnLockIdHasVal = false;
		/// <summary>
		/// IsLevelUp is an int, not a bool, and is tracked by its own flag.
		/// </summary>
		public int _IsLevelUp;
		[ProtoMember(3, IsRequired = false)]
		public int IsLevelUp
		{
			set{
				IsLevelUpHasVal = true;
				_IsLevelUp = value;
			}
			get{
				return _IsLevelUp;
			}
		}
		public bool IsLevelUpSpecified {
			get { return IsLevelUpHasVal; }
		}
		private bool IsLevelUpHasVal = false;
	}
}
