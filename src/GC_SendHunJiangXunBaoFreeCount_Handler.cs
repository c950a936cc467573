/*
 * Copies the free draw count and last free time into the star soul data. It then fires the free
 * count event and two red point events so those views recompute.
 */
using Shark;

public class GC_SendHunJiangXunBaoFreeCount_Handler
{
	public static void Execute(object msg)
	{
		GC_SendHunJiangXunBaoFreeCount gC_SendHunJiangXunBaoFreeCount = msg as GC_SendHunJiangXunBaoFreeCount;

		if (gC_SendHunJiangXunBaoFreeCount == null) { }
		else
		{
			GameManager.gameManager.PlayerDataPool.StarSoulData.FreeCount = gC_SendHunJiangXunBaoFreeCount.FreeCount;

			GameManager.gameManager.PlayerDataPool.StarSoulData.LastFreeTime =
				gC_SendHunJiangXunBaoFreeCount.LastFreeTime;
			// The data is set before these events fire, so listeners read the updated count and
			// time.
			CEventManager.Instance.FireEvent(EEventType.Event_ShowHunJiangXunBaoFreeCount);
			CEventManager.Instance.FireEvent(EEventType.Event_RunesTreasureRedPoint);
			CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);

		}
	}
}
