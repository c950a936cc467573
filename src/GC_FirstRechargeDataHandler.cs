/*
 * Stores the first-recharge list from the message in the player data pool. It then fires an event
 * so listeners can read the new list.
 */
using Shark;

public class GC_FirstRechargeDataHandler
{
	public static void Execute(object msg)
	{
		GC_FirstRechargeData gC_FirstRechargeData = msg as GC_FirstRechargeData;

		if (gC_FirstRechargeData == null) { }
		else
		{
			GameManager.gameManager.PlayerDataPool.FirstRechargeData = gC_FirstRechargeData.FirstRechargeList;
			CEventManager.Instance.FireEvent(EEventType.Event_FirstRechargeData);
		}
	}
}
