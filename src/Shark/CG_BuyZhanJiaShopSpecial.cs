/*
 * Message numbered 1487 that declares no fields; its type and number are its whole content.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1487)]
[global::ProtoBuf.ProtoContract()]
public class CG_BuyZhanJiaShopSpecial
	{
}
}
