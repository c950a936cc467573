/*
 * Holds the player's owned lingbao units and answers the red-point and combat-power questions the
 * UI asks about them. Every check starts from GetLingBaoUnitById, a linear scan of LingBaoList,
 * then joins the unit with its table rows: the base row by id, the level row by Id * 1000 + level,
 * and the qiling row by the base row's Type. The per-unit checks feed the list-wide CanLevelUp,
 * CanQiLing and CheckDecomposeRedPoint, which CanShowLingBaoTabRedPoint combines with an unlock
 * scan of the whole base table.
 */
using System.Collections.Generic;
using Shark;

/// <summary>
/// 灵宝（界灵）：玩家拥有的灵宝（LingBaoList，服务器的 SMDLingBaoData 经 Init 填入）与界面跳转时
/// 要选中的项。规则取自表与界面：
/// - 解锁（Tab_LingBaoBase.UnlockType）：1 为另一个灵宝 UnlockParam 达到 UnlockParamSec 级，2 为
///   背包里有 UnlockParamSec 个道具 UnlockParam。
/// - 强化：等级行 Tab_LingBaoLevelUp(Id * 1000 + 等级) 给出属性和这一级的消耗（MoneyType、
///   MoneyCost），下一行不存在即满级。
/// - 升灵：消耗 Tab_LingBaoQiLing(灵宝的 Type) 的道具 ItemId × ItemCount；每条灵气属性的值是灵宝
///   基础属性值 × Rate / 10000。
/// - 吞噬（分解）：已拥有的灵宝的解锁道具可以吞噬。
/// </summary>
public class LingBaoData
{
    public List<SMDLingBaoUnit> LingBaoList = new List<SMDLingBaoUnit>();
    public int ItemSelectId = -1;
    public bool AutoSelectLevelUp = false;
    public bool AutoSelectQiLing = false;

    public void Init(SMDLingBaoData vData)
    {
        // Replaces rather than merges: the list is cleared first, so a null argument leaves no
        // lingbao owned.
        LingBaoList.Clear();
        if (vData != null)
        {
            LingBaoList.AddRange(vData.LingBaoList);
        }
    }

    public SMDLingBaoUnit GetLingBaoUnitById(int nId)
    {
        // Null entries are skipped, and the first unit with a matching Id wins.
        for (int i = 0; i < LingBaoList.Count; i++)
        {
            if (LingBaoList[i] != null && LingBaoList[i].Id == nId)
            {
                return LingBaoList[i];
            }
        }
        return null;
    }

    private static int GetItemCount(int nItemId)
    {
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nItemId);
    }

    #region 解锁
    public bool CanUnLockLingBao(int nId, bool showTips = false)
    {
        // An owned lingbao cannot be unlocked again.
        if (GetLingBaoUnitById(nId) != null)
        {
            return false;
        }
        Tab_LingBaoBase dataBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (dataBase == null)
        {
            return false;
        }
        bool bCan = false;
        if (dataBase.UnlockType == 1)
        {
            SMDLingBaoUnit unit = GetLingBaoUnitById(dataBase.UnlockParam);
            // Example: UnlockParam 7 with UnlockParamSec 10 needs lingbao 7 owned at level 10 or
            // higher.
            bCan = unit != null && unit.Level >= dataBase.UnlockParamSec;
        }
        else if (dataBase.UnlockType == 2)
        {
            // A negative item id never qualifies. With UnlockParamSec 3 and 2 in the bag, the
            // check fails. Any other UnlockType leaves bCan false.
            bCan = dataBase.UnlockParam >= 0 && GetItemCount(dataBase.UnlockParam) >= dataBase.UnlockParamSec;
        }
        if (!bCan && showTips)
        {
            MessageTipManager.ShowTips("未满足解锁条件");
        }
        return bCan;
    }

    public bool CheckUnLockRedPoint(int nId)
    {
        return CanUnLockLingBao(nId, false);
    }

    // nItemId 是 nId 的解锁道具，且已够数
    public bool CheckUnLockItem(int nId, int nItemId)
    {
        Tab_LingBaoBase dataBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        return dataBase != null && dataBase.UnlockType == 2 && dataBase.UnlockParam == nItemId && CheckUnLockRedPoint(nId);
    }
    #endregion

    #region 强化与升灵
    public bool CheckLevelUpRedPoint(int nId)
    {
        SMDLingBaoUnit unit = GetLingBaoUnitById(nId);
        if (unit == null)
        {
            return false;
        }
        // For Id 12 at level 5, this reads rows 12005 and 12006. A missing next row means max
        // level, so there is no red point even with enough money. The cost comes from the current
        // level's row.
        Tab_LingBaoLevelUp cur = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level);
        Tab_LingBaoLevelUp next = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(unit.Id * 1000 + unit.Level + 1);
        if (cur == null || next == null)
        {
            return false;
        }
        return GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(cur.MoneyType) >= cur.MoneyCost;
    }

    public bool CheckQiLingRedPoint(int nId)
    {
        SMDLingBaoUnit unit = GetLingBaoUnitById(nId);
        Tab_LingBaoBase dataBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (unit == null || dataBase == null)
        {
            return false;
        }
        Tab_LingBaoQiLing qiLing = DataInstance<Tab_LingBaoQiLing>.Instance.GetDataById(dataBase.Type);
        // The cost depends only on the lingbao's Type, so lingbao of one Type share a qiling row;
        // an ItemId of 0 or less never lights the point.
        return qiLing != null && qiLing.ItemId > 0 && GetItemCount(qiLing.ItemId) >= qiLing.ItemCount;
    }

    public bool CanLevelUp()
    {
        for (int i = 0; i < LingBaoList.Count; i++)
        {
            if (LingBaoList[i] != null && CheckLevelUpRedPoint(LingBaoList[i].Id))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanQiLing()
    {
        for (int i = 0; i < LingBaoList.Count; i++)
        {
            if (LingBaoList[i] != null && CheckQiLingRedPoint(LingBaoList[i].Id))
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckDecomposeRedPoint()
    {
        for (int i = 0; i < LingBaoList.Count; i++)
        {
            Tab_LingBaoBase dataBase = LingBaoList[i] != null ? DataInstance<Tab_LingBaoBase>.Instance.GetDataById(LingBaoList[i].Id) : null;
            // Lights when the bag holds at least one unlock item of a lingbao already owned; only
            // UnlockType 2 lingbao have such an item.
            if (dataBase != null && dataBase.UnlockType == 2 && dataBase.UnlockParam >= 0 && GetItemCount(dataBase.UnlockParam) > 0)
            {
                return true;
            }
        }
        return false;
    }

    public bool CanShowLingBaoTabRedPoint()
    {
        if (CanLevelUp() || CanQiLing() || CheckDecomposeRedPoint())
        {
            return true;
        }
        // Unowned lingbao are found by scanning every base row, since CanUnLockLingBao returns
        // false for owned ones.
        List<Tab_LingBaoBase> lst = DataInstance<Tab_LingBaoBase>.Instance.ListData;
        for (int i = 0; i < lst.Count; i++)
        {
            if (CheckUnLockRedPoint(lst[i].Id))
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    #region 战力
    // 灵气属性的战力；bFull 为灵气全满（Rate 10000）时的战力
    public int GetQiLingCombatPower(int nId, bool bFull)
    {
        SMDLingBaoUnit unit = GetLingBaoUnitById(nId);
        Tab_LingBaoBase dataBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (unit == null || dataBase == null)
        {
            return 0;
        }
        float power = 0f;
        for (int i = 0; i < unit.AttrList.Count; i++)
        {
            int attrId = unit.AttrList[i].AttrId;
            // rate is in units of 1/10000, so 10000 means the full base value.
            int rate = bFull ? 10000 : unit.AttrList[i].Rate;
            int index = dataBase.AttrIdList.IndexOf(attrId);
            // Attributes missing from the base row's AttrIdList, or at an index past its
            // AttrValueList, add nothing.
            if (attrId < 0 || rate < 0 || index < 0 || index >= dataBase.AttrValueList.Count)
            {
                continue;
            }
            // The product is computed as long so a large value times a rate of up to 10000 does
            // not overflow int. For example, 500 * 3000 / 10000 gives 150, with any remainder
            // dropped.
            power += Utils.GetAttrCombat(attrId, (long)dataBase.AttrValueList[index] * rate / 10000);
        }
        return (int)power;
    }

    // 基础属性、当前等级属性与灵气属性的战力之和；未拥有时按 1 级算，不含灵气
    public int GetLingBaoCombatPower(int nId)
    {
        Tab_LingBaoBase dataBase = DataInstance<Tab_LingBaoBase>.Instance.GetDataById(nId);
        if (dataBase == null)
        {
            return 0;
        }
        SMDLingBaoUnit unit = GetLingBaoUnitById(nId);
        int level = unit != null ? unit.Level : 1;
        float power = 0f;
        // The loop stops at the shorter of the two lists, so an unpaired id or value is ignored;
        // negative ids are skipped.
        for (int i = 0; i < dataBase.AttrIdList.Count && i < dataBase.AttrValueList.Count; i++)
        {
            if (dataBase.AttrIdList[i] >= 0)
            {
                power += Utils.GetAttrCombat(dataBase.AttrIdList[i], dataBase.AttrValueList[i]);
            }
        }
        Tab_LingBaoLevelUp levelUp = DataInstance<Tab_LingBaoLevelUp>.Instance.GetDataById(nId * 1000 + level);
        if (levelUp != null)
        {
            for (int i = 0; i < levelUp.AttrIdList.Count && i < levelUp.AttrValueList.Count; i++)
            {
                if (levelUp.AttrIdList[i] >= 0)
                {
                    power += Utils.GetAttrCombat(levelUp.AttrIdList[i], levelUp.AttrValueList[i]);
                }
            }
        }
        // The float sum is truncated before the qiling part is added. That part is 0 for an
        // unowned lingbao, because GetQiLingCombatPower finds no unit.
        return (int)power + GetQiLingCombatPower(nId, false);
    }
    #endregion
}
