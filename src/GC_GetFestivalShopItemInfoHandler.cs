/*
 * Copies shop and roll data from the server message into the player data pool, choosing the target
 * lists by shop type and activity type. Shop type 3 fills one shop list and the high and low roll
 * lists. Any other shop type picks one of six festival shop lists by activity type. Each target is
 * cleared and refilled, so it holds only the latest server data, and no event is fired.
 */
using Shark;

public class GC_GetFestivalShopItemInfoHandler
{
	public static void Execute(object msg)
	{
		GC_GetFestivalShopItemInfo gC_GetFestivalShopItemInfo = msg as GC_GetFestivalShopItemInfo;

		if (gC_GetFestivalShopItemInfo == null) { }
		else
		{
			if (gC_GetFestivalShopItemInfo.ShopType == 3)
			{
				// An absent or empty item list leaves the stored shop list as it was rather than
				// clearing it.
				if (gC_GetFestivalShopItemInfo.ItemList != null && gC_GetFestivalShopItemInfo.ItemList.Count > 0)
				{
					GameManager.gameManager.PlayerDataPool.XingWenShopInfo.Clear();
					GameManager.gameManager.PlayerDataPool.XingWenShopInfo.AddRange(gC_GetFestivalShopItemInfo
						.ItemList);
				}

				// If either roll list has entries, both stored roll lists are replaced together.
				// For example, three high rolls and an empty low list leave three high entries and
				// no low entries.
				if (gC_GetFestivalShopItemInfo.HighRollList != null &&
				    gC_GetFestivalShopItemInfo.HighRollList.Count > 0 ||
				    gC_GetFestivalShopItemInfo.LowRollList != null &&
				    gC_GetFestivalShopItemInfo.LowRollList.Count > 0)
				{
					GameManager.gameManager.PlayerDataPool.HighLuckyRollInfo.Clear();
					GameManager.gameManager.PlayerDataPool.HighLuckyRollInfo.AddRange(gC_GetFestivalShopItemInfo
						.HighRollList);
					GameManager.gameManager.PlayerDataPool.LowLuckyRollInfo.Clear();
					GameManager.gameManager.PlayerDataPool.LowLuckyRollInfo.AddRange(gC_GetFestivalShopItemInfo
						.LowRollList);
				}
			}
			else
			{
				// The activity type is logged only in the editor or in a development build.
				if (EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD())
				{
					LogModule.DebugLog("GC_GetFestivalShopItemInfoHandler " + gC_GetFestivalShopItemInfo.ActType);
				}

				// Activity types other than the six listed change nothing. Unlike the shop type 3
				// branch, the item list is not checked here, so an empty list clears the chosen
				// festival list.
				switch (gC_GetFestivalShopItemInfo.ActType)
				{
					case 8:
						GameManager.gameManager.PlayerDataPool.FestivalShopInfo.Clear();
						GameManager.gameManager.PlayerDataPool.FestivalShopInfo.AddRange(gC_GetFestivalShopItemInfo
							.ItemList);
						break;
					case 41:
						GameManager.gameManager.PlayerDataPool.FestivalShopInfo2.Clear();
						GameManager.gameManager.PlayerDataPool.FestivalShopInfo2.AddRange(gC_GetFestivalShopItemInfo
							.ItemList);
						break;
					case 44:
						GameManager.gameManager.PlayerDataPool.FestivalShopInfo3.Clear();
						GameManager.gameManager.PlayerDataPool.FestivalShopInfo3.AddRange(gC_GetFestivalShopItemInfo
							.ItemList);
						break;
					case 61:
						GameManager.gameManager.PlayerDataPool.FestivalShopInfo4.Clear();
						GameManager.gameManager.PlayerDataPool.FestivalShopInfo4.AddRange(gC_GetFestivalShopItemInfo
							.ItemList);
						break;
					case 62:
						GameManager.gameManager.PlayerDataPool.FestivalShopInfo5.Clear();
						GameManager.gameManager.PlayerDataPool.FestivalShopInfo5.AddRange(gC_GetFestivalShopItemInfo
							.ItemList);
						break;
					case 63:
						GameManager.gameManager.PlayerDataPool.FestivalShopInfo6.Clear();
						GameManager.gameManager.PlayerDataPool.FestivalShopInfo6.AddRange(gC_GetFestivalShopItemInfo
							.ItemList);
						break;
				}
			}
		}
	}
}
