/*
 * Copies the high, middle and low group point counts and the personal score from the message into
 * GuildRefineForce, then fires the stage update event.
 */
using Shark;

public class GC_GuideCollectionHandler
{
	public static void Execute(object msg)
	{
		GC_GuideCollection gc_GuideCollection = msg as GC_GuideCollection;
		if (gc_GuideCollection == null)
		{
			return;
		}
		GameManager.gameManager.GuildManager.GuildRefineForce.SetHighNum(gc_GuideCollection.HighGroupPointNum);
		GameManager.gameManager.GuildManager.GuildRefineForce.SetMidNum(gc_GuideCollection.MiddGroupPointNum);
		GameManager.gameManager.GuildManager.GuildRefineForce.SetLowNum(gc_GuideCollection.LowGroupPointNum);
		GameManager.gameManager.GuildManager.GuildRefineForce.SetPersonScore(gc_GuideCollection.Point);
		// Fires only after all four setters, so listeners read the four values from the same
		// message.
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateGuildGasRefiningStage, null);
	}
}
