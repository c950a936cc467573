using System.Collections.Generic;
using Shark;

/// <summary>
/// The player's talents (TianFu): the learnt ones with their levels and the points not spent yet.
/// A talent (Tab_TianFuBase) can go up while points are left, it is below its MaxLevel and each of
/// its unlocks is met, as TianFuUI shows them: an UnLockTypeList kind 1 needs UnLockValueList points
/// spent in the talent type UnLockIdList, another kind that level of the talent UnLockIdList.
/// </summary>
public class TianFuData
{
    public List<SMDTianFuUnit> TianFuList = new List<SMDTianFuUnit>();
    public int UnusePoint = 0;

    public SMDTianFuUnit GetTianFuUnit(int nId)
    {
        for (int i = 0; i < TianFuList.Count; i++)
        {
            if (TianFuList[i].Id == nId)
            {
                return TianFuList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// The points spent in talents of this type.
    /// </summary>
    public int GetTypePoint(int nType)
    {
        int point = 0;
        for (int i = 0; i < TianFuList.Count; i++)
        {
            Tab_TianFuBase tab = DataInstance<Tab_TianFuBase>.Instance.GetDataById(TianFuList[i].Id);
            if (tab != null && tab.Type == nType)
            {
                point += TianFuList[i].Level;
            }
        }
        return point;
    }

    public bool CanLevelUp(int nId, bool bShowTips)
    {
        Tab_TianFuBase tab = DataInstance<Tab_TianFuBase>.Instance.GetDataById(nId);
        if (tab == null)
        {
            return false;
        }
        if (UnusePoint <= 0)
        {
            ShowRefusal(bShowTips, 4105); // the tip ids 4105 and 4106 are ours
            return false;
        }
        SMDTianFuUnit unit = GetTianFuUnit(nId);
        if (unit != null && unit.Level >= tab.MaxLevel)
        {
            ShowRefusal(bShowTips, 1672058);
            return false;
        }
        for (int i = 0; i < tab.UnLockTypeList.Count && i < tab.UnLockIdList.Count && i < tab.UnLockValueList.Count; i++)
        {
            int type = tab.UnLockTypeList[i];
            if (type <= 0)
            {
                continue;
            }
            SMDTianFuUnit other = GetTianFuUnit(tab.UnLockIdList[i]);
            int have = type == 1 ? GetTypePoint(tab.UnLockIdList[i]) : (other != null ? other.Level : 0);
            if (have < tab.UnLockValueList[i])
            {
                ShowRefusal(bShowTips, 4106); // ours, as 4105 is
                return false;
            }
        }
        return true;
    }

    /// <summary>The refusal's tip (已满级, no point left, an unlock not met), where it is asked for.</summary>
    private static void ShowRefusal(bool bShowTips, int nDicId)
    {
        if (bShowTips)
        {
            MessageTipManager.ShowTips(nDicId);
        }
    }

    public bool CanAnyLevelUp()
    {
        if (UnusePoint <= 0)
        {
            return false;
        }
        int menPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        List<Tab_TianFuBase> rows = DataInstance<Tab_TianFuBase>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (rows[i].MenPai == menPai && CanLevelUp(rows[i].ID, false))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanShowCombatUpBtn()
    {
        return UnusePoint > 0;
    }
}
