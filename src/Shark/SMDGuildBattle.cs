/*
 * Holds a list of SMDGuildBattleLeague entries, an int GuildBattleState and an
 * SMDGuildBattleChampion under protobuf-net tags 1 to 3. The state is a plain int, so any value is
 * accepted.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Shark
{
	[global::MessageAttribute((ushort)1932)]
	[global::ProtoBuf.ProtoContract()]
	public class SMDGuildBattle
	{
		[global::ProtoBuf.ProtoMember(1, TypeName = "Shark.SMDGuildBattleLeague")]
		public List<global::Shark.SMDGuildBattleLeague> LeagueList = new List<global::Shark.SMDGuildBattleLeague>();

		public int _GuildBattleState;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public int GuildBattleState
		{
			get { return _GuildBattleState; }
			set 
			{ 
				 _GuildBattleState = value;
				 GuildBattleStateHasVal = true;
			}
		}
		public bool GuildBattleStateSpecified
		 {
			 get { var tmp = GuildBattleState; return GuildBattleStateHasVal; }
		 }

		/// <summary>
		/// Stores the reference as given. ChampionSpecified needs both a setter call and a non-null
		/// value, so setting null reads false.
		/// </summary>
		public global::Shark.SMDGuildBattleChampion _Champion;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true)]
		public global::Shark.SMDGuildBattleChampion Champion
		{
			get { return _Champion; }
			set 
			{ 
				 _Champion = value;
				 ChampionHasVal = true;
			}
		}
		public bool ChampionSpecified
		 {
			 get { return Champion != null && ChampionHasVal; }
		 }

		private bool GuildBattleStateHasVal = false;
		private bool ChampionHasVal = false;
	}
}
