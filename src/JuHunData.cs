/*
 * Init must run before any query, because every method reads only the three unit fields plus the
 * tables. GetLevelUpCost is the single source of per-level cost, and the compose, decompose,
 * level-by-exp and level-up checks all build on it. Guid lookups search equipped units first, then
 * the bag. The equip checks combine slot state with attribute clashes, and CanShowRedPoint joins
 * them with the level-up checks into one flag.
 */
using System.Collections.Generic;
using Shark;

/// <summary>
/// 聚魂：玩家已装备的聚魂（普通孔位 EquipedJuHunList 与核心孔 JuHunCoreUnit）和背包里的聚魂
/// （JuHunBagList），由服务器的 SMDJuHunData 填入（Init）。孔位：null 为未解锁，Guid &lt;= 0 为已解锁
/// 的空孔。规则取自表与界面：
/// - 种类（Tab_JuHunAttr.Type）：0、3 聚魂散/聚魂丹，可分解；1、4 魂幡/魂为，2、5 聚魂幡，6、7
///   战魂/三魂，这些可拆分；聚魂幡（2、5）装在核心孔，其余装在普通孔；LevelupType &lt;= 0 的不能装备。
/// - 升级：等级 L 升到 L+1 消耗聚魂经验 Tab_JuHunLevelUp(L).QualityList[LevelupType - 1]，没有这一行
///   或已到 MaxLevel 即满级；一件聚魂（id，等级 L）含有的经验是它从 1 级升到 L 级的消耗之和，
///   合成与分解都按这个经验算。
/// - 同一属性的聚魂不能同时装在普通孔里；品质 4（橙）及以上的算稀有，分解前要确认。
/// </summary>
public class JuHunData
{
    /// <summary>
    /// Slots keep the order the server sent them in. Null entries are skipped by every loop in this
    /// class.
    /// </summary>
    public List<SMDJuHunDataUnit> EquipedJuHunList = new List<SMDJuHunDataUnit>();
    /// <summary>
    /// Stays null unless the server message marks EquipCore as present.
    /// </summary>
    public SMDJuHunDataUnit JuHunCoreUnit = null;
    public List<SMDJuHunDataUnit> JuHunBagList = new List<SMDJuHunDataUnit>();

    /// <summary>
    /// Compared with &gt;= against Tab_CommonItem.Quality, so quality 4 itself counts as rare.
    /// </summary>
    public const int RareQuality = 4;

    public void Init(SMDJuHunData vData)
    {
        // Clearing first makes each Init replace the old state instead of appending to it.
        EquipedJuHunList.Clear();
        JuHunBagList.Clear();
        JuHunCoreUnit = null;
        // A null message leaves no slots, an empty bag and a locked core.
        if (vData == null)
        {
            return;
        }
        EquipedJuHunList.AddRange(vData.EquipList);
        JuHunBagList.AddRange(vData.JuHunBagList);
        JuHunCoreUnit = vData.EquipCoreSpecified ? vData.EquipCore : null;
    }

    #region 查询
    public SMDJuHunDataUnit GetEquipedJuHunByGuid(long lGuid)
    {
        // A Guid of 0 or less marks an empty slot, so rejecting such values keeps empty slots from
        // ever matching.
        if (lGuid <= 0)
        {
            return null;
        }
        for (int i = 0; i < EquipedJuHunList.Count; i++)
        {
            if (EquipedJuHunList[i] != null && EquipedJuHunList[i].Guid == lGuid)
            {
                return EquipedJuHunList[i];
            }
        }
        if (JuHunCoreUnit != null && JuHunCoreUnit.Guid == lGuid)
        {
            return JuHunCoreUnit;
        }
        return null;
    }

    public SMDJuHunDataUnit GetJuHunInBagByGuid(long lGuid)
    {
        // Unlike the equipped lookup, this has no Guid guard; the bag is searched as is.
        for (int i = 0; i < JuHunBagList.Count; i++)
        {
            if (JuHunBagList[i] != null && JuHunBagList[i].Guid == lGuid)
            {
                return JuHunBagList[i];
            }
        }
        return null;
    }

    private SMDJuHunDataUnit GetJuHunByGuid(long lGuid)
    {
        SMDJuHunDataUnit unit = GetEquipedJuHunByGuid(lGuid);
        // Equipped units win when the same Guid shows up in both places.
        return unit != null ? unit : GetJuHunInBagByGuid(lGuid);
    }

    // 背包里这种（物品编号）聚魂的件数
    public int GetJuHunCount(int nItemId)
    {
        int count = 0;
        // Counts only bag units, by item id, ignoring level.
        for (int i = 0; i < JuHunBagList.Count; i++)
        {
            if (JuHunBagList[i] != null && JuHunBagList[i].Id == nItemId)
            {
                count++;
            }
        }
        return count;
    }

    // 背包里这种聚魂中等级最高的一件
    public SMDJuHunDataUnit GetHighestLevelJuHunUnit(int nItemId)
    {
        SMDJuHunDataUnit best = null;
        for (int i = 0; i < JuHunBagList.Count; i++)
        {
            SMDJuHunDataUnit unit = JuHunBagList[i];
            // The strict > keeps the first unit found when levels tie.
            if (unit != null && unit.Id == nItemId && (best == null || unit.Level > best.Level))
            {
                best = unit;
            }
        }
        return best;
    }

    public bool IsCore(Tab_JuHunAttr attrData)
    {
        // A null row is never core, so callers can pass a failed table lookup straight in.
        return attrData != null && (attrData.Type == 2 || attrData.Type == 5);
    }

    public bool IsRareJuHun(long lGuid)
    {
        SMDJuHunDataUnit unit = GetJuHunByGuid(lGuid);
        if (unit == null)
        {
            return false;
        }
        Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(unit.Id);
        return item != null && item.Quality >= RareQuality;
    }

    public bool CanDecomposeJuHun(int nItemId)
    {
        Tab_JuHunAttr attr = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(nItemId);
        return attr != null && (attr.Type == 0 || attr.Type == 3);
    }

    public bool CanSplitJuHun(int nItemId)
    {
        Tab_JuHunAttr attr = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(nItemId);
        // A null row makes this false, and CanDecomposeJuHun false as well.
        return attr != null && attr.Type != 0 && attr.Type != 3;
    }
    #endregion

    #region 经验与等级
    // 从 nLevel 升一级的消耗；-1 为满级
    private int GetLevelUpCost(Tab_JuHunAttr attr, int nLevel)
    {
        // LevelupType 0 or less, or nLevel at or above MaxLevel, counts as max level.
        if (attr == null || attr.LevelupType <= 0 || nLevel >= attr.MaxLevel)
        {
            return -1;
        }
        Tab_JuHunLevelUp levelUp = DataInstance<Tab_JuHunLevelUp>.Instance.GetDataById(nLevel);
        // LevelupType 2 at level 3 reads QualityList[1] of Tab_JuHunLevelUp row 3. The earlier
        // check keeps index from going negative.
        int index = attr.LevelupType - 1;
        if (levelUp == null || index >= levelUp.QualityList.Count)
        {
            return -1;
        }
        return levelUp.QualityList[index];
    }

    public int GetJuHunComposeExp(int nItemId, int nLevel)
    {
        Tab_JuHunAttr attr = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(nItemId);
        int exp = 0;
        // Sums the cost of levels 1 through nLevel - 1. With costs 10, 20 and 30 for levels 1 to
        // 3, nLevel 4 gives 60, and nLevel 1 or less gives 0.
        for (int level = 1; level < nLevel; level++)
        {
            int cost = GetLevelUpCost(attr, level);
            if (cost < 0)
            {
                // Stops at the first max-level step, so a level past the cost rows adds nothing
                // more.
                break;
            }
            exp += cost;
        }
        return exp;
    }

    public int GetJuHunDecomposeExp(long lGuid)
    {
        // Looks only in the bag; an equipped or unknown Guid gives 0.
        SMDJuHunDataUnit unit = GetJuHunInBagByGuid(lGuid);
        return unit != null ? GetJuHunComposeExp(unit.Id, unit.Level) : 0;
    }

    // 1 级的 nItemId 聚魂吃下 nExp 经验后的等级
    public int GetJuHunLevelByExp(int nItemId, int nExp)
    {
        Tab_JuHunAttr attr = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(nItemId);
        int level = 1;
        // With costs 10, 20 and 30 and nExp 35: 10 leaves 25 (level 2), 20 leaves 5 (level 3), and
        // 30 is more than 5, so the result is 3. Leftover exp is dropped. The loop ends because
        // the cost turns -1 at MaxLevel or when a row is missing.
        while (true)
        {
            int cost = GetLevelUpCost(attr, level);
            if (cost < 0 || cost > nExp)
            {
                break;
            }
            nExp -= cost;
            level++;
        }
        return level;
    }

    public bool CanLevelUp(long lGuid)
    {
        // Covers both equipped and bag units.
        SMDJuHunDataUnit unit = GetJuHunByGuid(lGuid);
        if (unit == null)
        {
            return false;
        }
        int cost = GetLevelUpCost(DataInstance<Tab_JuHunAttr>.Instance.GetDataById(unit.Id), unit.Level);
        // A maxed unit fails even when there is enough JuHunExp.
        return cost >= 0 && GameManager.gameManager.PlayerDataPool.Money.GetMoney_JuHunExp() >= cost;
    }
    #endregion

    #region 装备
    private bool HaveSameAttr(Tab_JuHunAttr vData1, Tab_JuHunAttr vData2)
    {
        // Any shared non-negative id counts as a clash, and negative ids on either side are
        // ignored.
        for (int i = 0; i < vData1.AttrIDList.Count; i++)
        {
            if (vData1.AttrIDList[i] < 0)
            {
                continue;
            }
            for (int j = 0; j < vData2.AttrIDList.Count; j++)
            {
                if (vData2.AttrIDList[j] >= 0 && vData1.AttrIDList[i] == vData2.AttrIDList[j])
                {
                    return true;
                }
            }
        }
        return false;
    }

    private bool HasEmptyNormalSlot()
    {
        for (int i = 0; i < EquipedJuHunList.Count; i++)
        {
            // Only unlocked slots count, because locked slots are null.
            if (EquipedJuHunList[i] != null && EquipedJuHunList[i].Guid <= 0)
            {
                return true;
            }
        }
        return false;
    }

    private bool HasEquipedSameAttr(Tab_JuHunAttr attr)
    {
        for (int i = 0; i < EquipedJuHunList.Count; i++)
        {
            SMDJuHunDataUnit unit = EquipedJuHunList[i];
            // Only occupied normal slots are compared; the core unit is never checked for clashes.
            if (unit == null || unit.Guid <= 0)
            {
                continue;
            }
            Tab_JuHunAttr other = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(unit.Id);
            if (other != null && HaveSameAttr(attr, other))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanEquipJuHunData(long lGuid, bool showTips = false)
    {
        // Only bag units can be equipped, and LevelupType 0 or less fails without a tip.
        SMDJuHunDataUnit unit = GetJuHunInBagByGuid(lGuid);
        Tab_JuHunAttr attr = unit != null ? DataInstance<Tab_JuHunAttr>.Instance.GetDataById(unit.Id) : null;
        if (attr == null || attr.LevelupType <= 0)
        {
            return false;
        }
        if (IsCore(attr))
        {
            // A core type only needs an unlocked core slot, so this returns true even when the
            // slot is occupied.
            if (JuHunCoreUnit == null)
            {
                if (showTips) MessageTipManager.ShowTips("核心孔未解锁");
                return false;
            }
            return true;
        }
        // The free-slot check comes before the clash check, so when both fail the player sees the
        // no-slot tip.
        if (!HasEmptyNormalSlot())
        {
            if (showTips) MessageTipManager.ShowTips("没有空的聚魂孔");
            return false;
        }
        if (HasEquipedSameAttr(attr))
        {
            if (showTips) MessageTipManager.ShowTips("已装备相同属性的聚魂");
            return false;
        }
        return true;
    }

    public bool CanUnEquipJuHun(long lGuid)
    {
        return GetEquipedJuHunByGuid(lGuid) != null;
    }

    public bool CanEquipJuHunCore()
    {
        // Unlike CanEquipJuHunData, this needs the core slot to be both unlocked and empty.
        if (JuHunCoreUnit == null || JuHunCoreUnit.Guid > 0)
        {
            return false;
        }
        for (int i = 0; i < JuHunBagList.Count; i++)
        {
            Tab_JuHunAttr attr = JuHunBagList[i] != null ? DataInstance<Tab_JuHunAttr>.Instance.GetDataById(JuHunBagList[i].Id) : null;
            if (attr != null && attr.LevelupType > 0 && IsCore(attr))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanEquipJuHunNormal()
    {
        if (!HasEmptyNormalSlot())
        {
            return false;
        }
        for (int i = 0; i < JuHunBagList.Count; i++)
        {
            Tab_JuHunAttr attr = JuHunBagList[i] != null ? DataInstance<Tab_JuHunAttr>.Instance.GetDataById(JuHunBagList[i].Id) : null;
            // Clashes are checked per candidate, so one clashing unit does not hide another that
            // would fit.
            if (attr != null && attr.LevelupType > 0 && !IsCore(attr) && !HasEquipedSameAttr(attr))
            {
                return true;
            }
        }
        return false;
    }

    public bool CanEquipJuHunAny()
    {
        return CanEquipJuHunCore() || CanEquipJuHunNormal();
    }

    // 配方 nCompoundId（Tab_ItemCompoundBase 行）所需的每种聚魂在背包里都够数
    public bool CanComposeJuHun(int nCompoundId, bool showTips = false)
    {
        Tab_ItemCompoundBase data = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(nCompoundId);
        if (data == null)
        {
            return false;
        }
        // Ids and counts pair by position, and the shorter list bounds the loop. Negative ids are
        // skipped, and counts ignore level.
        for (int i = 0; i < data.RequireIDList.Count && i < data.RequireNumList.Count; i++)
        {
            int nNeedId = data.RequireIDList[i];
            if (nNeedId < 0)
            {
                continue;
            }
            if (GetJuHunCount(nNeedId) < data.RequireNumList[i])
            {
                if (showTips) MessageTipManager.ShowTips("合成所需的聚魂不足");
                return false;
            }
        }
        return true;
    }

    public bool CanShowRedPoint()
    {
        // Checked first, so the level-up checks below run only when nothing can be equipped.
        if (CanEquipJuHunAny())
        {
            return true;
        }
        for (int i = 0; i < EquipedJuHunList.Count; i++)
        {
            if (EquipedJuHunList[i] != null && EquipedJuHunList[i].Guid > 0 && CanLevelUp(EquipedJuHunList[i].Guid))
            {
                return true;
            }
        }
        // The core is checked last, and only when it holds a unit.
        return JuHunCoreUnit != null && JuHunCoreUnit.Guid > 0 && CanLevelUp(JuHunCoreUnit.Guid);
    }
    #endregion
}
