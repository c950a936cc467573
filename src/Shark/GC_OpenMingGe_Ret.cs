/*
 * Protobuf contract under message number 1120 with one required int Type at tag 1, the same layout
 * as message 1119.
 */
using System;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1120))]
	[ProtoContract()]
	public class GC_OpenMingGe_Ret {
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
		/// <summary>
		/// Reports whether Type was ever assigned.
		/// </summary>
		public bool TypeSpecified {
			get { return TypeHasVal; }
		}
		private bool TypeHasVal = false;
	}
}
