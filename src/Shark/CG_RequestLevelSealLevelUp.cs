/*
 * Protobuf contract under message number 1097 with a required int Type at tag 1 and an optional
 * int CostType at tag 2.
 */
using System;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1097))]
	[ProtoContract()]
	public class CG_RequestLevelSealLevelUp {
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
		public int _CostType;
		[ProtoMember(2, IsRequired = false)]
		public int CostType
		{
			set{
				CostTypeHasVal = true;
				_CostType = value;
			}
			get{
				return _CostType;
			}
		}
		/// <summary>
		/// Lets a reader tell an unassigned CostType from an explicit 0, since both read back as 0.
		/// </summary>
		public bool CostTypeSpecified {
			get { return CostTypeHasVal; }
		}
		private bool CostTypeHasVal = false;
	}
}
