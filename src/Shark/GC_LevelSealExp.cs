/*
 * Protobuf contract under message number 1098 whose three members, a long Exp, an int Level and a
 * long StoreExp, are all optional, so a sender may fill any subset.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1098))]
	[ProtoContract()]
	public class GC_LevelSealExp {
		public long _Exp;
		[ProtoMember(1, IsRequired = false)]
		public long Exp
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
		/// Each of the three flags is separate; for example, setting only Level leaves ExpSpecified
		/// and StoreExpSpecified false.
		/// </summary>
		public bool ExpSpecified {
			get { return ExpHasVal; }
		}
		private bool ExpHasVal = false;
		public int _Level;
		[ProtoMember(2, IsRequired = false)]
		public int Level
		{
			set{
				LevelHasVal = true;
				_Level = value;
			}
			get{
				return _Level;
			}
		}
		public bool LevelSpecified {
			get { return LevelHasVal; }
		}
		private bool LevelHasVal = false;
		public long _StoreExp;
		[ProtoMember(3, IsRequired = false)]
		public long StoreExp
		{
			set{
				StoreExpHasVal = true;
				_StoreExp = value;
			}
			get{
				return _StoreExp;
			}
		}
		public bool StoreExpSpecified {
			get { return StoreExpHasVal; }
		}
		private bool StoreExpHasVal = false;
	}
}
