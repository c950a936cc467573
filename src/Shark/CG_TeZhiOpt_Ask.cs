/*
 * Protobuf contract under message number 1107 pairing a required int Type with a required long
 * ItemGuid, each tracked by its own assignment flag.
 */
using System;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1107))]
	[ProtoContract()]
	public class CG_TeZhiOpt_Ask {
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
		public long _ItemGuid;
		[ProtoMember(2, IsRequired = true)]
		public long ItemGuid
		{
			// The two flags are independent: setting only Type leaves ItemGuidSpecified false.
			set{
				ItemGuidHasVal = true;
				_ItemGuid = value;
			}
			get{
				return _ItemGuid;
			}
		}
		public bool ItemGuidSpecified {
			get { return ItemGuidHasVal; }
		}
		private bool ItemGuidHasVal = false;
	}
}
