using Shark;
using UnityEngine;

/// <summary>
/// Logic of the RMB gift page of the VIP panel. CanShowItem says whether a gift row is on sale to
/// the player now (not in the cool-down after buying it).
/// </summary>
public class RMBGiftPanel : ComponentBase
{
    public static bool CanShowItem(Tab_RMB tab)
    {
        if (tab == null)
        {
            return false;
        }
        var cdList = GameManager.gameManager.PlayerDataPool.RMBGiftCDList;
        for (int i = 0; cdList != null && i < cdList.Count; i++)
        {
            if (cdList[i].RMBId == tab.ID && cdList[i].CDTime > ServerTimeHelper.CurServerTime)
            {
                return false;
            }
        }
        return true;
    }
}
