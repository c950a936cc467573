/*
 * Message whose single member is an int list, created empty.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Shark
{
	[MessageAttribute(901)]
	[ProtoContract()]
	public class GC_ShowScencGuidEffect
	{
		[ProtoMember(1, TypeName = "Shark.int")]
		public List<int> EffectIds = new List<int>();
	}
}
