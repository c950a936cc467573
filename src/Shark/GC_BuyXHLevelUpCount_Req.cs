/*
 * Empty protobuf contract registered under message number 1117 with no fields.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1117))]
	[ProtoContract()]
	public class GC_BuyXHLevelUpCount_Req {
	}
}
