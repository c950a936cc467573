/*
 * Empty protobuf contract under message number 1093; it carries no fields.
 */
using System.IO.Compression;
using System.Security.Cryptography;

using ProtoBuf;

namespace Shark {
	[global::MessageAttribute(((ushort)1093))]
	[ProtoContract()]
	public class CG_ResetYiLuoZhanTelvarelScenePoint {
	}
}
