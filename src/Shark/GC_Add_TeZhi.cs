/*
 * Protobuf contract under message number 1105 holding a list of SMDTeZhiItem entries at tag 1,
 * empty by default.
 */
using System.Collections.Generic;
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1105))]
	[ProtoContract()]
	public class GC_Add_TeZhi {
		[ProtoMember(1, TypeName = "Shark.SMDTeZhiItem")]
		public List<SMDTeZhiItem> TeZhiList = new List<SMDTeZhiItem>();
	}
}
