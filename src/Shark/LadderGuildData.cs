/*
 * Holds a small protobuf-net contract with an optional guild name and an optional int position,
 * used as field 12 of LG_SoloMatchStart. Each setter raises a private flag, and each Specified
 * property reports it, with a null check for the name.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)880)]
	[global::ProtoBuf.ProtoContract()]
	public  class LadderGuildData
	{
		public LadderGuildData() {}
		
		private bool GuildNameHasVal = false;
		public string _GuildName;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false)]
		public string GuildName
		{
			get { return _GuildName; }
			set { _GuildName = value; GuildNameHasVal = true;}
		}
		public bool GuildNameSpecified
		{
			get { object unused = this.GuildName; return (null!=GuildName) && GuildNameHasVal; }
		}
		private bool LaddermGuildPositionHasVal = false;
		public int _LaddermGuildPosition;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false)]
		public int LaddermGuildPosition
		{
			get { return _LaddermGuildPosition; }
			set { _LaddermGuildPosition = value; LaddermGuildPositionHasVal = true; }
		}
		public bool LaddermGuildPositionSpecified
		{
			// An assigned position of 0 reads true here, so it can still be told apart from one
			// that was never set.
			get { object unused = this.LaddermGuildPosition; return LaddermGuildPositionHasVal; }
		}
	}
}
