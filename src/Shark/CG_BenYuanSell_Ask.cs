/*
 * Holds one repeated protobuf field of long values; the list starts empty, so it is never null on
 * a new instance.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1139)]
	[global::ProtoBuf.ProtoContract()]
	public class CG_BenYuanSell_Ask
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, TypeName="Shark.long")]
		public List<long> SellList = new List<long>();
	}
}
