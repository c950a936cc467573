/*
 * Empty protobuf contract under message number 1116; it carries no fields.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1116))]
	[ProtoContract()]
	public class CG_BuyXHLevelUpCount {
	}
}
