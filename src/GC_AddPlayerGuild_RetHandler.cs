/*
 * Handles the server reply to adding a player to the guild: only when Result is 0 does it replace
 * the member data and show a tip naming the added player.
 */
using Shark;

public class GC_AddPlayerGuild_RetHandler
{
	public static void Execute(object msg)
	{
		GC_AddPlayerGuild_Ret gc_AddPlayerGuild_Ret = msg as GC_AddPlayerGuild_Ret;
		if (gc_AddPlayerGuild_Ret == null)
		{
			return;
		}
		if (gc_AddPlayerGuild_Ret.Result == 0)
		{
			GameManager.gameManager.GuildManager.SetGuildMemberData(gc_AddPlayerGuild_Ret.GuildData);
			// Runs after SetGuildMemberData, so the name lookup sees the member list from this
			// reply.
			string namesByPlayerId = GameManager.gameManager.GuildManager.GetNamesByPlayerId(gc_AddPlayerGuild_Ret.AddedPlayerId);
			MessageTipManager.ShowTips(3224, new object[]
			{
				namesByPlayerId
			});
		}
		// Listeners get the Result whatever its value, not only 0.
		CEventManager.Instance.FireEvent<int>(EEventType.Event_AddPlayerToGuild, gc_AddPlayerGuild_Ret.Result, null);
	}
}
