/*
 * Message holding a repeated list of int effect ids, initialized empty.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
	[MessageAttribute(902)]
	[ProtoContract()]
	public class GC_RemoveScencGuidEffect
	{
		[ProtoMember(1, TypeName = "Shark.int")]
		public List<int> EffectIds = new List<int>();
	}
}
