/*
 * Protobuf contract under message number 1110 whose sole member is a list of long values at tag 1.
 */
using System.Collections.Generic;
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1110))]
	[ProtoContract()]
	public class CG_ZhuanTelvarelFenJie {
		[ProtoMember(1, TypeName = "Shark.long")]
		public List<long> ItemGuids = new List<long>();
	}
}
