/*
 * Forwards the message's State value as an int event for listeners of this scene's stage; nothing
 * is stored.
 */
using Shark;
public class GC_HuanTianShengDianStageHandler
{
	public static void Execute(object msg)
	{
		GC_HuanTianShengDianStage gC_HuanTianShengDianStage = msg as GC_HuanTianShengDianStage;

		if (gC_HuanTianShengDianStage == null) {}
		else
		{
			CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateHuanTianShenDianStage,
				gC_HuanTianShengDianStage.State);
		}
	}
}
