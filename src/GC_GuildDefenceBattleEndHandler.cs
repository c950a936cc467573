/*
 * Queues the defence battle end message into the copy scene end data and tells GuildDefenceBattle
 * the battle is over. It then fires events to open the mini map boss scene and hide the left
 * mission panel.
 */
using Shark;

public class GC_GuildDefenceBattleEndHandler
{
	public static void Execute(object msg)
	{
		GC_GuildDefenceBattleEnd gc_GuildDefenceBattleEnd = msg as GC_GuildDefenceBattleEnd;
		if (gc_GuildDefenceBattleEnd == null)
		{
			return;
		}
		GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(gc_GuildDefenceBattleEnd);
		GameManager.gameManager.GuildManager.GuildDefenceBattle.OnEnd();
		CEventManager.Instance.FireEvent(EEventType.Event_OpenMiniMapBossScene, null);
		CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowHideLeftMissionPanel, false, null);
	}
}
