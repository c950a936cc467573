using System.Collections.Generic;
using Shark;

/// <summary>
/// The treasure activity: the hunt rewards and the all-people missions (with progress, target and
/// status: 1 = can be taken), the limited-time shop, and the hunts the player has left.
/// </summary>
public class TreasureActivityData
{
    public const int StatusCanGet = 1;

    public List<SMDBonusStatus> HuntList = new List<SMDBonusStatus>();
    public List<SMDBonusStatus> MissionList = new List<SMDBonusStatus>();
    public List<SMDShopStatus> ShopList = new List<SMDShopStatus>();
    public int TreasureTimes = 0;

    public List<SMDBonusStatus> GetHuntList() { return HuntList; }
    public List<SMDBonusStatus> GetMissionList() { return MissionList; }
    public List<SMDShopStatus> GetShopList() { return ShopList; }
    public int GetTreasureTimes() { return TreasureTimes; }

    public SMDBonusStatus GetHuntUnit(int nIndex)
    {
        return nIndex >= 0 && nIndex < HuntList.Count ? HuntList[nIndex] : null;
    }

    public SMDBonusStatus GetMissionUnit(int nIndex)
    {
        return nIndex >= 0 && nIndex < MissionList.Count ? MissionList[nIndex] : null;
    }

    public SMDShopStatus GetShopUnit(int nIndex)
    {
        return nIndex >= 0 && nIndex < ShopList.Count ? ShopList[nIndex] : null;
    }

    private static bool AnyCanGet(List<SMDBonusStatus> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Status == StatusCanGet || (list[i].Status == 0 && list[i].Target > 0 && list[i].Progress >= list[i].Target))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanShowTreasureHunterRedPoint()
    {
        return TreasureTimes > 0 || AnyCanGet(HuntList);
    }

    public bool CanShowAllPeopleTreasureRedPoint()
    {
        return AnyCanGet(MissionList);
    }

    /// <summary>
    /// Something in the limited-time shop is not sold out.
    /// </summary>
    public bool CanShowTimeLimitedTreasureRedPoint()
    {
        for (int i = 0; i < ShopList.Count; i++)
        {
            if (ShopList[i].Soldout == 0)
            {
                return true;
            }
        }
        return false;
    }
}
