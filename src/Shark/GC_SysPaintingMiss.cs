/*
 * Message numbered 1499 whose only content is a list of SMDPaintingRewData, created empty with the
 * object and filled in place.
 */
using ProtoBuf;
using System.Collections.Generic;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1499)]
[global::ProtoBuf.ProtoContract()]
public class GC_SysPaintingMiss
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDPaintingRewData")]
		public   System.Collections.Generic.List<SMDPaintingRewData> PaintingRewDataList = new System.Collections.Generic.List<SMDPaintingRewData>();
}
}
