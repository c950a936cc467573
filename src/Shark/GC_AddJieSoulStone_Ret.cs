/*
 * Protobuf contract under message number 1090 returning two required ints, Id and Level, in the
 * same flag-tracked style as message 1089.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1090))]
	[ProtoContract()]
	public class GC_AddJieSoulStone_Ret {
		public int _Id;
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			set{
				IdHasVal = true;
				_Id = value;
			}
			get{
				return _Id;
			}
		}
		public bool IdSpecified {
			get { return IdHasVal; }
		}
		private bool IdHasVal = false;
		public int _Level;
		[ProtoMember(2, IsRequired = true)]
		public int Level
		{
			// Assigning Level raises LevelHasVal even when the value is 0.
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
	}
}
