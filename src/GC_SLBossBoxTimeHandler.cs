/*
 * Starts the boss box timer when the server reports time left.
 */
using Shark;

public class GC_SLBossBoxTimeHandler
{
	public static void Execute(object msg)
	{
		GC_SLBossBoxTime gC_SLBossBoxTime = msg as GC_SLBossBoxTime;

		if (gC_SLBossBoxTime == null) { }
		else
		{
			// A remaining time of zero or less is ignored. Otherwise the evaluation is closed, the
			// total time stored and the start event fired with the time left.
			if (gC_SLBossBoxTime.RemainTime > 0)
			{
				CEventManager.Instance.FireEvent(EEventType.Event_CloseCSEvaluetion);
				GameManager.gameManager.PlayerDataPool.SLBossAllTime = gC_SLBossBoxTime.AllTime;
				CEventManager.Instance.FireEvent(EEventType.Event_StartSLBox, gC_SLBossBoxTime.RemainTime);
			}
		}
	}
}
