/*
 * Protobuf contract under message number 1114 with a required int OptType at tag 1 and an optional
 * int Exp at tag 2.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1114))]
	[ProtoContract()]
	public class CG_XingHunLevelUp {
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
		public int _Exp;
		[ProtoMember(2, IsRequired = false)]
		public int Exp
		{
			set{
				ExpHasVal = true;
				_Exp = value;
			}
			get{
				return _Exp;
			}
		}
		/// <summary>
		/// Stays false until Exp is assigned, which separates an absent value from 0.
		/// </summary>
		public bool ExpSpecified {
			get { return ExpHasVal; }
		}
		private bool ExpHasVal = false;
	}
}
