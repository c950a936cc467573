/*
 * Message numbered 1491 that declares no fields; only its type and number identify it.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1491)]
[global::ProtoBuf.ProtoContract()]
public class CG_CloseZhanJiaTelvarelXiShop
	{
}
}
