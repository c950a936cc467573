/*
 * Protobuf message made of five repeated fields at fields 1 to 5, four int lists and one uint
 * list, each created empty and without presence flags; nothing here keeps their lengths equal.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[Message(67)]
	[ProtoContract]
	public class GC_MISSION_SYNC_MISSIONLIST
	{
		
		[ProtoMember(1, TypeName="Shark.int")]
		public List<int> missionID = new List<int>();
		[ProtoMember(2, TypeName="Shark.int")]
		public List<int> state = new List<int>();
		[ProtoMember(3, TypeName="Shark.int")]
		public List<int> nParam = new List<int>();
		[ProtoMember(4, TypeName="Shark.uint")]
		public List<uint> havedoneFlag = new List<uint>();
		[ProtoMember(5, TypeName="Shark.int")]
		public List<int> qualitytype = new List<int>();

		public GC_MISSION_SYNC_MISSIONLIST()
		{
		}
	}
}
