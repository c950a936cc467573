/*
 * When Result is 0, empties the local proposer list, then fires both the show and clear proposer
 * events with the Result, so listeners of either event hear of it.
 */
using Shark;

public class GC_ClearGuildProposers_RetHandler
{
	public static void Execute(object msg)
	{
		GC_ClearGuildProposers_Ret gc_ClearGuildProposers_Ret = msg as GC_ClearGuildProposers_Ret;
		if (gc_ClearGuildProposers_Ret == null)
		{
			return;
		}
		if (gc_ClearGuildProposers_Ret.Result == 0)
		{
			GameManager.gameManager.GuildManager.SetGuildProposersClear();
		}
		CEventManager.Instance.FireEvent<int>(EEventType.Event_ShowProposersList, gc_ClearGuildProposers_Ret.Result, null);
		CEventManager.Instance.FireEvent<int>(EEventType.Event_ClearProposersList, gc_ClearGuildProposers_Ret.Result, null);
	}
}
