/*
 * Empty protobuf contract under message number 1111 carrying no fields.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1111))]
	[ProtoContract()]
	public class GC_ZhuanTelvarelCostUpdate {
	}
}
