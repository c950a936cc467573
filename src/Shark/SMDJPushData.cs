/*
 * Bundles five lists under protobuf-net tags 1 to 5: GuidJPushPair entries, two IntPushPair lists,
 * FriendPushPair entries and NoPushTimeChar entries. It has no scalar members and so no Specified
 * flags.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1926)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDJPushData
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.GuidJPushPair")]
		public List<global::Shark.GuidJPushPair> DataList = new List<global::Shark.GuidJPushPair>();
		/// <summary>
		/// WorldBossNoPush and OtherNoPush share the IntPushPair type, and only their tags, 2 and
		/// 3, keep them apart on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, TypeName = "Shark.IntPushPair")]
		public List<global::Shark.IntPushPair> WorldBossNoPush = new List<global::Shark.IntPushPair>();
		[global::ProtoBuf.ProtoMember(3, TypeName = "Shark.IntPushPair")]
		public List<global::Shark.IntPushPair> OtherNoPush = new List<global::Shark.IntPushPair>();
		[global::ProtoBuf.ProtoMember(4, TypeName = "Shark.FriendPushPair")]
		public List<global::Shark.FriendPushPair> FriendNoPush = new List<global::Shark.FriendPushPair>();
		[global::ProtoBuf.ProtoMember(5, TypeName = "Shark.NoPushTimeChar")]
		public List<global::Shark.NoPushTimeChar> NoPushChars = new List<global::Shark.NoPushTimeChar>();
	}
}
