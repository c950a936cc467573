/*
 * Protobuf contract under message number 1119 with one required int, Type, at tag 1.
 */
using System;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1119))]
	[ProtoContract()]
	public class CG_OpenMingGe_Ask {
		public int _Type;
		[ProtoMember(1, IsRequired = true)]
		public int Type
		{
			// Setting Type to 0 still marks TypeSpecified true.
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
	}
}
