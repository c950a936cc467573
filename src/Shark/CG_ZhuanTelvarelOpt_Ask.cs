using System;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

using ProtoBuf;

namespace Shark {
	/// <summary>
	/// Message 1112. Type is required; ZhuanTelvarelId is optional.
	/// </summary>
	[global::MessageAttribute(((ushort)1112))]
	[ProtoContract()]
	public class CG_ZhuanTelvarelOpt_Ask {
		public int _Type;
		[ProtoMember(1, IsRequired = true)]
		public int Type
		{
			set{
				TypeHasVal = true;
				_Type = value;
			}
			get{
				return _Type;
			}
		}
		public bool TypeSpecified {
			get { return TypeHasVal; }
		}
		private bool TypeHasVal = false;
		public int _ZhuanTelvarelId;
		[ProtoMember(2, IsRequired = false)]
		public int ZhuanTelvarelId
		{
			set{
				ZhuanTelvarelIdHasVal = true;
				_ZhuanTelvarelId = value;
			}
			get{
				return _ZhuanTelvarelId;
			}
		}
		/// <summary>
		/// Check this flag before reading ZhuanTelvarelId, since 0 could be a real id or an unset
		/// field.
		/// </summary>
		public bool ZhuanTelvarelIdSpecified {
			get { return ZhuanTelvarelIdHasVal; }
		}
		private bool ZhuanTelvarelIdHasVal = false;
	}
}
