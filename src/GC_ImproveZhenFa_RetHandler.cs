/*
 * Handles the reply to a ZhenFa improvement. The returned data is passed to ZhenFaData and the
 * improve event fires; nothing happens when ZhenFaData is missing.
 */
using Shark;

internal class GC_ImproveZhenFa_RetHandler
{
	public static void Execute(object msg)
	{
		GC_ImproveZhenFa_Ret gC_ImproveZhenFa_Ret = msg as GC_ImproveZhenFa_Ret;
		if (gC_ImproveZhenFa_Ret == null)
		{
			return;
		}
		ZhenFaData zhenFaData = GameManager.gameManager.PlayerDataPool.ZhenFaData;
		if (zhenFaData == null)
		{
			return;
		}
		zhenFaData.ImproveZhenFa(gC_ImproveZhenFa_Ret.ZhenFaData);
		CEventManager.Instance.FireEvent(EEventType.Event_ImproveZhenFa);
	}
}
