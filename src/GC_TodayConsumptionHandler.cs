/*
 * Stores today's consumption value from the server in the player data pool; no event is fired.
 */
using Shark;

public class GC_TodayConsumptionHandler
{
	public static void Execute(object msg)
	{
		GC_TodayConsumption gC_TodayConsumption = msg as GC_TodayConsumption;

		if (gC_TodayConsumption == null) { }
		else
		{
			GameManager.gameManager.PlayerDataPool.TodayConsumption = gC_TodayConsumption.TodayConsumption;
		}
	}
}
