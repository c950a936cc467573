/*
 * Protobuf contract under message number 1106 whose only member is a list of long values, DelList.
 */
using System.Collections.Generic;
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1106))]
	[ProtoContract()]
	public class GC_Del_TeZhi {
		[ProtoMember(1, TypeName = "Shark.long")]
		public List<long> DelList = new List<long>();
	}
}
