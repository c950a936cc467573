/*
 * Protobuf contract under message number 1115 holding two required ints, OptType at tag 1 and nId
 * at tag 2, each paired with an assignment flag.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1115))]
	[ProtoContract()]
	public class CG_ChangeXingHunUnit {
		public int _OptType;
		[ProtoMember(1, IsRequired = true)]
		public int OptType
		{
			set{
				OptTypeHasVal = true;
				_OptType = value;
			}
			get{
				return _OptType;
			}
		}
		public bool OptTypeSpecified {
			get { return OptTypeHasVal; }
		}
		private bool OptTypeHasVal = false;
		/// <summary>
		/// Writing _nId directly skips the setter, so nIdSpecified stays false.
		/// </summary>
		public int _nId;
		[ProtoMember(2, IsRequired = true)]
		public int nId
		{
			set{
				nIdHasVal = true;
				_nId = value;
			}
			get{
				return _nId;
			}
		}
		public bool nIdSpecified {
			get { return nIdHasVal; }
		}
		private bool nIdHasVal = false;
	}
}
