/*
 * Forwards the message's Stage value as an int event for this scene's stage listeners; nothing is
 * stored.
 */
using Shark;

public class GC_XiLianFuBenStageHandler
{
	public static void Execute(object msg)
	{
		GC_XiLianFuBenStage gC_XiLianFuBenStage = msg as GC_XiLianFuBenStage;

		if (gC_XiLianFuBenStage == null) { }
		else
		{
			CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateXiLianFuBenStage, gC_XiLianFuBenStage.Stage);
		}
	}
}
