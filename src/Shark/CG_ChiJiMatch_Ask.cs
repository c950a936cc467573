/*
 * Empty protobuf contract registered under message number 1121, with no fields.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1121))]
	[ProtoContract()]
	public class CG_ChiJiMatch_Ask {
	}
}
