/*
 * Syncs the scene evaluation for the boss challenge. A message that sets the end-copy field only
 * ends the countdown and closes the evaluation, and it also prepares the box when the copy has not
 * ended. Any other message stores the evaluation and time left, shows the evaluation, fires stage
 * events for flags that are set and true, and updates the countdown.
 */
using Shark;

public class GC_Sync_CSEvaluationHandler
{
	public static void Execute(object msg)
	{
		GC_Sync_CSEvaluation gC_Sync_CSEvaluation = msg as GC_Sync_CSEvaluation;
		if (gC_Sync_CSEvaluation == null) { }
		else
		{
			// Because of the early return, such a message never updates the stored evaluation or
			// time left.
			if (gC_Sync_CSEvaluation.IsEndCopySpecified)
			{
				if (gC_Sync_CSEvaluation.IsEndCopy)
				{
					CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
					CEventManager.Instance.FireEvent(EEventType.Event_CloseCSEvaluetion);
				}
				else
				{
					CEventManager.Instance.FireEvent(EEventType.Event_EndShiLianBossCountDown);
					CEventManager.Instance.FireEvent(EEventType.Event_CloseCSEvaluetion);
					CEventManager.Instance.FireEvent(EEventType.Event_PrepareSLBox);
				}
				return;
			}
			GameManager.gameManager.PlayerDataPool.CopySceneEvaluetion = gC_Sync_CSEvaluation.Evaluation;
			GameManager.gameManager.PlayerDataPool.CopySceneLeftMillSecs = gC_Sync_CSEvaluation.LeftMillSecs;
			CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowCSEvaluetion, true);
			if (gC_Sync_CSEvaluation.IsUpdateCopySceneStageSpecified)
			{
				if (gC_Sync_CSEvaluation.IsUpdateCopySceneStage)
				{
					CEventManager.Instance.FireEvent(EEventType.Event_ShiLianBossTips);
				}
			}
			if (gC_Sync_CSEvaluation.IsChangeStageSpecified)
			{
				if (gC_Sync_CSEvaluation.IsChangeStage)
				{
					CEventManager.Instance.FireEvent(EEventType.Event_ChangeStageShiLianBoss);
				}
			}
			// The countdown event fires last, after any stage tip or stage change event.
			CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateShiLianBossCountDown, gC_Sync_CSEvaluation.LeftMillSecs);
		}
	}
}
