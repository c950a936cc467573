/*
 * Protobuf contract under message number 1089 with a required int at tag 1 and a required bool at
 * tag 2.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1089))]
	[ProtoContract()]
	public class CG_AddJieSoulStone_Ask {
		public int _Id;
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			// Any assignment, even 0, raises IdHasVal, and nothing lowers it again.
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
		public bool _IsAll;
		[ProtoMember(2, IsRequired = true)]
		public bool IsAll
		{
			set{
				IsAllHasVal = true;
				_IsAll = value;
			}
			get{
				return _IsAll;
			}
		}
		public bool IsAllSpecified {
			get { return IsAllHasVal; }
		}
		private bool IsAllHasVal = false;
	}
}
