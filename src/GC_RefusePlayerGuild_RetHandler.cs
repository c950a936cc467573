/*
 * When Result is 0, replaces the local proposer list with the one in the reply, then passes the
 * Result to Event_RefusePlayerToGuild listeners for any value.
 */
using Shark;

public class GC_RefusePlayerGuild_RetHandler
{
	public static void Execute(object msg)
	{
		GC_RefusePlayerGuild_Ret gc_RefusePlayerGuild_Ret = msg as GC_RefusePlayerGuild_Ret;
		if (gc_RefusePlayerGuild_Ret == null)
		{
			return;
		}
		if (gc_RefusePlayerGuild_Ret.Result == 0)
		{
			GameManager.gameManager.GuildManager.SetGuildProposers(gc_RefusePlayerGuild_Ret.Proposers);
		}
		CEventManager.Instance.FireEvent<int>(EEventType.Event_RefusePlayerToGuild, gc_RefusePlayerGuild_Ret.Result, null);
	}
}
