/*
 * Carries seven repeated protobuf fields of longs, strings, ints and bools, each initialized to an
 * empty list so that none is null on a new instance.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1129)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_InitChiJiPlayerList
	{
		/// <summary>
		/// Each list is filled and encoded on its own, and nothing here keeps the seven lengths
		/// equal, so code that pairs entries by index must compare the counts first.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, TypeName="Shark.long")]
		public List<long> PlayerGuid = new List<long>();
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, TypeName="Shark.string")]
		public List<string> PlayerName = new List<string>();
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, TypeName="Shark.long")]
		public List<long> PlayerCombatPower = new List<long>();
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, TypeName="Shark.string")]
		public List<string> PlayerWorldName = new List<string>();
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, TypeName="Shark.int")]
		public List<int> PlayerKillNum = new List<int>();
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, TypeName="Shark.bool")]
		public List<bool> PlayerIsDie = new List<bool>();
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, TypeName="Shark.bool")]
		public List<bool> PlayerIsRuMo = new List<bool>();
	}
}
