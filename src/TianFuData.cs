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
        if (tab == null || UnusePoint <= 0)
        {
            return false;
        }
        SMDTianFuUnit unit = GetTianFuUnit(nId);
        if (unit != null && unit.Level >= tab.MaxLevel)
        {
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
                return false;
            }
        }
        return true;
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
