/*
 * Updates the stored treasure value when present, and always fires the treasure value event.
 */
using Shark;

public class GC_SendHunJiangXunBaoValue_Handler
{
	public static void Execute(object msg)
	{
		GC_SendHunJiangXunBaoValue gC_SendHunJiangXunBaoValue = msg as GC_SendHunJiangXunBaoValue;

		if (gC_SendHunJiangXunBaoValue == null) { }
		else
		{
			// An unset value field keeps the stored value, yet the event below still fires.
			if (gC_SendHunJiangXunBaoValue.HunJiangXunBaoValueSpecified)
			{
				GameManager.gameManager.PlayerDataPool.StarSoulData.XunBaoValue =
					gC_SendHunJiangXunBaoValue.HunJiangXunBaoValue;
			}

			CEventManager.Instance.FireEvent(EEventType.Event_UpdateTreasureValue);
		}

	}
}
