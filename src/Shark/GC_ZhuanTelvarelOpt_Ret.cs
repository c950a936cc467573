/*
 * Protobuf contract returning an int Type and one SMDZhuanTelvarelUnitData, each with an
 * assignment flag.
 */
using System;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

using ProtoBuf;

namespace Shark {
	/// <summary>
	/// Message 1113. Type is required; ZhuanTelvarelUnit is optional.
	/// </summary>
	[global::MessageAttribute(((ushort)1113))]
	[ProtoContract()]
	public class GC_ZhuanTelvarelOpt_Ret {
		/// <summary>
		/// Writing _Type directly skips the setter, leaving TypeSpecified false.
		/// </summary>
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
		public SMDZhuanTelvarelUnitData _ZhuanTelvarelUnit;
		[ProtoMember(2, IsRequired = false)]
		public SMDZhuanTelvarelUnitData ZhuanTelvarelUnit
		{
			set{
				ZhuanTelvarelUnitHasVal = true;
				_ZhuanTelvarelUnit = value;
			}
			get{
				return _ZhuanTelvarelUnit;
			}
		}
		/// <summary>
		/// Needs both an assignment and a non-null value; for example, ZhuanTelvarelUnit = null
		/// leaves this false even though ZhuanTelvarelUnitHasVal is true.
		/// </summary>
		public bool ZhuanTelvarelUnitSpecified {
			get { return ZhuanTelvarelUnit != null && ZhuanTelvarelUnitHasVal; }
		}
		private bool ZhuanTelvarelUnitHasVal = false;
	}
}
