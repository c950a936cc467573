/*
 * Message numbered 1490 holding an optional GuildName string; GuildNameSpecified needs both a
 * setter call and a non-null value, so assigning null leaves it false.
 */
using ProtoBuf;
using Shark;

namespace Shark
{
[global::MessageAttribute((ushort)1490)]
[global::ProtoBuf.ProtoContract()]
public class GC_AddGuild
	{
		public   string _GuildName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public string GuildName
		{
			get { return _GuildName; }
			set { _GuildName = value; GuildNameHasVal = true;}
		}
		public bool GuildNameSpecified { get { bool _x = GuildName != null; return _x && GuildNameHasVal; } }
		private   bool GuildNameHasVal = false;
}
}
