/*
 * Stores the next refresh time in GuildRefineForce and fires the stage update. It then calls
 * GroupPointsManager.OnBreak and fires the progress bar open and break events, in that order.
 */
using Shark;

public class GC_RefreshGuideCollectionHandler
{
	public static void Execute(object msg)
	{
		GC_RefreshGuideCollection gc_RefreshGuideCollection = msg as GC_RefreshGuideCollection;
		if (gc_RefreshGuideCollection == null)
		{
			return;
		}
		GameManager.gameManager.GuildManager.GuildRefineForce.SetNextTime(gc_RefreshGuideCollection.NextTime);
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildGasRefiningStage, null);
		GameManager.gameManager.GroupPointsManager.OnBreak();
		CEventManager.Instance.FireEvent(EEventType.Event_ProgressBarOpenNotify, null);
		CEventManager.Instance.FireEvent(EEventType.Event_BreakProgressBar, null);
	}
}
