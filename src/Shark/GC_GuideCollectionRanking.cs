/*
 * Defines message 1318 holding one repeated list of GuildTotalPointData entries at field 1, which
 * starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1318)]
	[global::ProtoBuf.ProtoContract]
	public class GC_GuideCollectionRanking
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.GuildTotalPointData")]
		public List<global::Shark.GuildTotalPointData> GuildCollectRankList = new List<global::Shark.GuildTotalPointData>();
	}
}
