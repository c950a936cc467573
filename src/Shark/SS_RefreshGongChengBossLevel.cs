/*
 * Carries one required int, Level, in field 1; LevelSpecified becomes true only after the Level
 * setter runs.
 */
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute(1126)]
	[global::ProtoBuf.ProtoContract()]
	public class SS_RefreshGongChengBossLevel
	{
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public int Level
		{
			get { return _Level; }
			set{ _Level = value; LevelHasVal = true;}
		}
		public bool LevelSpecified
		{
			get { return Level != null && LevelHasVal; }
		}
		private bool LevelHasVal = false;
		public int _Level;
	}
}
