/*
 * Stores the level limit list through SetLvlGiftLimit, then fires the open level gift panel event
 * carrying the same list.
 */
using Shark;

public class GC_OpenLevelGiftPanelHandler
{
	public static void Execute(object msg)
	{
		GC_OpenLevelGiftPanel_Ret gC_OpenLevelGiftPanel_Ret = msg as GC_OpenLevelGiftPanel_Ret;

		if (gC_OpenLevelGiftPanel_Ret == null) { }
		else
		{
			GameManager.gameManager.PlayerDataPool.SetLvlGiftLimit(gC_OpenLevelGiftPanel_Ret.LevelLimit);
			CEventManager.Instance.FireEvent<System.Collections.Generic.List<int>>(
				EEventType.Event_OpenLevelGiftPanel,
				gC_OpenLevelGiftPanel_Ret.LevelLimit);
		}
	}
}
