/*
 * Stores the proposer list from the reply whatever the Result, then fires the show proposers event
 * with the Result.
 */
using Shark;

public class GC_GetGuildProposers_RetHandler
{
	public static void Execute(object msg)
	{
		GC_GetGuildProposers_Ret gc_GetGuildProposers_Ret = msg as GC_GetGuildProposers_Ret;
		if (gc_GetGuildProposers_Ret == null)
		{
			return;
		}
		GameManager.gameManager.GuildManager.SetGuildProposers(gc_GetGuildProposers_Ret.Proposers);
		CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowProposersList, gc_GetGuildProposers_Ret.Result, null);
	}
}
