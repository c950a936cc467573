/*
 * Holds the old-god data the server sends and answers the windows' questions from it. SetData
 * stores the message and points the bag lists at the message's own lists. Lookups search the god
 * list by id and the tables by item id, and return null, 0, -1 or an empty list when the god is
 * locked or a row is missing. The red-point checks build on each other, from hole to component to
 * god, and CheckRedPoint covers the bag and every unlocked god. Attack values come from Power,
 * which truncates the summed combat weights to an int.
 */
using System.Collections.Generic;
using Shark;

/// <summary>
/// The old gods (GuShen): for each unlocked god its equipment by component, the diamonds inlaid
/// in each component's holes and each component's strengthen level and exp; the equipment and
/// diamonds in the god bag; the pieces waiting to be auto-equipped; and what the inlay and
/// level-up windows have selected (-1 for nothing). Power comes from the rows' base attributes
/// weighted by Tab_AttrPowerBase (Utils.GetAttrCombat).
/// </summary>
public class GuShenData
{
    public SMDOldGodData Data = null;
    public List<SMDOldGodItemUnit> BagItemList = new List<SMDOldGodItemUnit>();
    public List<SMDOldGodDiamondUnit> DiamondBagList = new List<SMDOldGodDiamondUnit>();
    public Queue<long> AutoEquipList = new Queue<long>();

    /// <summary>
    /// Callers set the selection fields and CleanUp resets them; none of the checks here read them.
    /// </summary>
    public int InlayGuShenId = -1;
    public int InlayComponent = -1;
    public int InlayDiamondIndex = -1;
    public int LevelUpSelectGuShenId = -1;
    public int LevelUpSelectComponent = -1;

    /// <summary>Components count from 0; a god has this many.</summary>
    public const int ComponentCount = 8;

    public void CleanUp()
    {
        Data = null;
        // New lists are made rather than cleared, because after SetData these lists are the
        // message's own lists and clearing them would empty the old data too.
        BagItemList = new List<SMDOldGodItemUnit>();
        DiamondBagList = new List<SMDOldGodDiamondUnit>();
        AutoEquipList.Clear();
        InlayGuShenId = InlayComponent = InlayDiamondIndex = -1;
        LevelUpSelectGuShenId = LevelUpSelectComponent = -1;
    }

    public void SetData(SMDOldGodData data)
    {
        Data = data;
        // No copy is made: the bag list is the message's list, so a change through either shows in
        // both.
        BagItemList = data != null ? data.BagList : new List<SMDOldGodItemUnit>();
        DiamondBagList = data != null ? data.DiamondList : new List<SMDOldGodDiamondUnit>();
    }

    private SMDOldGodUnit GetGod(int nGodId)
    {
        if (Data == null)
        {
            return null;
        }
        // A god counts as unlocked only by being in GodList; the first entry with the id wins.
        for (int i = 0; i < Data.GodList.Count; i++)
        {
            if (Data.GodList[i].Id == nGodId)
            {
                return Data.GodList[i];
            }
        }
        return null;
    }

    private static Tab_OldGodItemBase ItemTab(int nId)
    {
        return DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(nId);
    }

    private static int ComponentOf(SMDOldGodItemUnit unit)
    {
        Tab_OldGodItemBase tab = unit != null ? ItemTab(unit.Id) : null;
        // -1 never equals a real component, so a piece without a table row matches no slot.
        return tab != null ? tab.Component : -1;
    }

    public bool IsUnLockGuShenById(int nGodId) { return GetGod(nGodId) != null; }
    public bool IsEGuShenComponent(int nComponent) { return nComponent >= 0 && nComponent < ComponentCount; }

    public bool IsSameComponentById(int nId1, int nId2)
    {
        Tab_OldGodItemBase a = ItemTab(nId1);
        Tab_OldGodItemBase b = ItemTab(nId2);
        // Both rows must exist; a missing id makes the answer false.
        return a != null && b != null && a.GodId == b.GodId && a.Component == b.Component;
    }

    public List<SMDOldGodItemUnit> GetEquipListById(int nGodId)
    {
        SMDOldGodUnit god = GetGod(nGodId);
        // Returns a copy, so callers can sort or edit it without touching Data.
        return god != null ? new List<SMDOldGodItemUnit>(god.EquipList) : new List<SMDOldGodItemUnit>();
    }

    public SMDOldGodItemUnit GetEquipUnitByComponent(int nGodId, int nComponent)
    {
        SMDOldGodUnit god = GetGod(nGodId);
        if (god == null)
        {
            return null;
        }
        for (int i = 0; i < god.EquipList.Count; i++)
        {
            if (ComponentOf(god.EquipList[i]) == nComponent)
            {
                return god.EquipList[i];
            }
        }
        return null;
    }

    public SMDOldGodItemUnit GetItemUnitInBagByGuid(long lGuid)
    {
        for (int i = 0; i < BagItemList.Count; i++)
        {
            if (BagItemList[i].Guid == lGuid)
            {
                return BagItemList[i];
            }
        }
        return null;
    }

    public List<int> GetStrengthenLevelListById(int nGodId)
    {
        SMDOldGodUnit god = GetGod(nGodId);
        return god != null ? new List<int>(god.StrengthenLevel) : new List<int>();
    }

    public int GetStrengthenLevelByComponent(int nGodId, int nComponent)
    {
        SMDOldGodUnit god = GetGod(nGodId);
        // Levels are listed by component index; an index outside the list, or a locked god, gives
        // 0.
        return god != null && nComponent >= 0 && nComponent < god.StrengthenLevel.Count ? god.StrengthenLevel[nComponent] : 0;
    }

    public int GetStrengthenExpByComponent(int nGodId, int nComponent)
    {
        SMDOldGodUnit god = GetGod(nGodId);
        return god != null && nComponent >= 0 && nComponent < god.StrengthenExp.Count ? god.StrengthenExp[nComponent] : 0;
    }

    /// <summary>Level-up rows of a piece: god * 10000 + component * 1000 + level.</summary>
    public int GetLevelUpIdByBaseConfig(Tab_OldGodItemBase cfg)
    {
        // For example, god 3 and component 2 give 32000; a null row gives -1.
        return cfg == null ? -1 : cfg.GodId * 10000 + cfg.Component * 1000;
    }

    private SMDOldGodInlayUnit GetInlay(int nGodId, int nComponent)
    {
        SMDOldGodUnit god = GetGod(nGodId);
        if (god == null)
        {
            return null;
        }
        for (int i = 0; i < god.InlayList.Count; i++)
        {
            // Takes the first inlay entry for the component; a component with no entry has no
            // holes recorded.
            if (god.InlayList[i].Component == nComponent)
            {
                return god.InlayList[i];
            }
        }
        return null;
    }

    public List<SMDOldGodIndexUnit> GetDiamonIndexListByComponent(int nGodId, int nComponent)
    {
        SMDOldGodInlayUnit inlay = GetInlay(nGodId, nComponent);
        return inlay != null ? new List<SMDOldGodIndexUnit>(inlay.IndexList) : new List<SMDOldGodIndexUnit>();
    }

    public SMDOldGodDiamondUnit GetDiamondUnitByIndex(int nGodId, int nComponent, int nIndex)
    {
        List<SMDOldGodIndexUnit> list = GetDiamonIndexListByComponent(nGodId, nComponent);
        for (int i = 0; i < list.Count; i++)
        {
            // Matches the hole's Index field, not its place in the list; an empty or unrecorded
            // hole gives null.
            if (list[i].Index == nIndex)
            {
                return list[i].Diamond;
            }
        }
        return null;
    }

    public int GetDiamondBindCountById(int nId, bool bBind)
    {
        int count = 0;
        for (int i = 0; i < DiamondBagList.Count; i++)
        {
            if (DiamondBagList[i].Id == nId && DiamondBagList[i].IsBind == bBind)
            {
                // Each bag entry counts as one, whatever it holds.
                count++;
            }
        }
        return count;
    }

    private static int Power(List<int> ids, List<int> values)
    {
        float power = 0;
        // Stops at the shorter of the two lists, so extra ids or values are ignored.
        for (int i = 0; ids != null && values != null && i < ids.Count && i < values.Count; i++)
        {
            power += global::Utils.GetAttrCombat(ids[i], values[i]);
        }
        // Truncates once at the end: weights 10.6 and 20.7 sum to 31.3 and give 31.
        return (int)power;
    }

    public int GetGuShenAttack(SMDOldGodItemUnit unit)
    {
        Tab_OldGodItemBase tab = unit != null ? ItemTab(unit.Id) : null;
        // Each star adds one more copy of the base power: power 100 with 2 stars gives 300.
        return tab != null ? Power(tab.BaseAttrIdList, tab.BaseAttrValueList) * (1 + unit.StarCount) : 0;
    }

    public int GetDiamondItemAttack(int nItemId)
    {
        Tab_OldGodDiamondBase tab = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(nItemId);
        return tab != null ? Power(tab.BaseAttrIdList, tab.BaseAttrValueList) : 0;
    }

    /// <summary>Points a piece gives when decomposed: its quality, doubled per star.</summary>
    public int GetItemDecomposeCount(SMDOldGodItemUnit unit)
    {
        Tab_OldGodItemBase tab = unit != null ? ItemTab(unit.Id) : null;
        // Shifts quality left by the star count: quality 3 with 2 stars gives 12, and with no
        // stars gives 3.
        return tab != null ? tab.Quality << unit.StarCount : 0;
    }

    /// <summary>True when the bag piece beats what its god wears in its component.</summary>
    public bool CanShowCombatArrow(SMDOldGodItemUnit unit)
    {
        Tab_OldGodItemBase tab = unit != null ? ItemTab(unit.Id) : null;
        if (tab == null || !IsUnLockGuShenById(tab.GodId))
        {
            return false;
        }
        SMDOldGodItemUnit worn = GetEquipUnitByComponent(tab.GodId, tab.Component);
        // An empty slot always shows the arrow; an equal attack does not.
        return worn == null || GetGuShenAttack(unit) > GetGuShenAttack(worn);
    }

    /// <summary>After an auto-equip of nLastId, a piece of the same slot no longer shows the arrow.</summary>
    public bool CanShowAutoCombatArrow(int nLastId, int nId)
    {
        // Also true when either id has no row.
        return !IsSameComponentById(nLastId, nId);
    }

    public List<SMDOldGodItemUnit> GetDecomposeItemList()
    {
        List<SMDOldGodItemUnit> list = new List<SMDOldGodItemUnit>();
        for (int i = 0; i < BagItemList.Count; i++)
        {
            // Every piece that is not an upgrade is offered for decomposing, in bag order.
            if (!CanShowCombatArrow(BagItemList[i]))
            {
                list.Add(BagItemList[i]);
            }
        }
        return list;
    }

    public int CompareToByComponent(SMDOldGodItemUnit x, SMDOldGodItemUnit y)
    {
        // Pieces with no row sort first, as component -1.
        return ComponentOf(x).CompareTo(ComponentOf(y));
    }

    /// <summary>Weaker pieces first, then lower ids.</summary>
    public int CompareToDecompose(SMDOldGodItemUnit x, SMDOldGodItemUnit y)
    {
        int c = GetGuShenAttack(x).CompareTo(GetGuShenAttack(y));
        return c != 0 ? c : x.Id.CompareTo(y.Id);
    }

    /// <summary>Stronger diamonds first, then lower ids.</summary>
    public int CompareToDiamondBag(SMDOldGodDiamondUnit x, SMDOldGodDiamondUnit y)
    {
        // Comparing y before x makes this order descending, unlike CompareToDecompose.
        int c = GetDiamondItemAttack(y.Id).CompareTo(GetDiamondItemAttack(x.Id));
        return c != 0 ? c : x.Id.CompareTo(y.Id);
    }

    public string FormatStringAttrName(string name)
    {
        // Trims spaces, then any trailing ASCII or full-width colons: " Attack： " gives "Attack".
        return name == null ? string.Empty : name.Trim().TrimEnd(':', '：');
    }

    /// <summary>All attributes the gods' worn pieces give, by attribute id.</summary>
    public Dictionary<int, int> GetAttrDicByAll()
    {
        Dictionary<int, int> dict = new Dictionary<int, int>();
        if (Data == null)
        {
            return dict;
        }
        for (int g = 0; g < Data.GodList.Count; g++)
        {
            List<SMDOldGodItemUnit> equips = Data.GodList[g].EquipList;
            for (int i = 0; i < equips.Count; i++)
            {
                Tab_OldGodItemBase tab = ItemTab(equips[i].Id);
                for (int a = 0; tab != null && a < tab.BaseAttrIdList.Count && a < tab.BaseAttrValueList.Count; a++)
                {
                    int v;
                    dict.TryGetValue(tab.BaseAttrIdList[a], out v);
                    // Sums raw table values per attribute id, without star counts or combat
                    // weights: two worn pieces each giving 50 of one attribute add up to 100.
                    dict[tab.BaseAttrIdList[a]] = v + tab.BaseAttrValueList[a];
                }
            }
        }
        return dict;
    }

    private bool HasDiamondForGod(int nGodId)
    {
        for (int i = 0; i < DiamondBagList.Count; i++)
        {
            Tab_OldGodDiamondBase tab = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(DiamondBagList[i].Id);
            if (tab != null && tab.GodId == nGodId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Index in the diamond bag of the first diamond for the god, -1 when none.</summary>
    public int GetShowIndexByDiamondBag(int nGodId)
    {
        for (int i = 0; i < DiamondBagList.Count; i++)
        {
            Tab_OldGodDiamondBase tab = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(DiamondBagList[i].Id);
            if (tab != null && tab.GodId == nGodId)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>A hole can take a diamond when the piece is worn, the hole is empty and a diamond for the god is in the bag.</summary>
    public bool CheckCanInlayByIndex(int nGodId, int nComponent, int nIndex)
    {
        // All three tests must hold; a locked god fails the first one, since it wears nothing.
        return GetEquipUnitByComponent(nGodId, nComponent) != null && GetDiamondUnitByIndex(nGodId, nComponent, nIndex) == null && HasDiamondForGod(nGodId);
    }

    /// <summary>A filled hole can change to a stronger diamond from the bag.</summary>
    public bool CheckChangeInlayByIndex(int nGodId, int nComponent, int nIndex)
    {
        SMDOldGodDiamondUnit cur = GetDiamondUnitByIndex(nGodId, nComponent, nIndex);
        if (cur == null)
        {
            return false;
        }
        int curAttack = GetDiamondItemAttack(cur.Id);
        for (int i = 0; i < DiamondBagList.Count; i++)
        {
            Tab_OldGodDiamondBase tab = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(DiamondBagList[i].Id);
            // Only strictly stronger diamonds of the same god count.
            if (tab != null && tab.GodId == nGodId && GetDiamondItemAttack(DiamondBagList[i].Id) > curAttack)
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckShowInlayAddByIndex(int nGodId, int nComponent, int nIndex) { return CheckCanInlayByIndex(nGodId, nComponent, nIndex); }
    public bool CheckInlayIndexRedPointByIndex(int nGodId, int nComponent, int nIndex) { return CheckCanInlayByIndex(nGodId, nComponent, nIndex) || CheckChangeInlayByIndex(nGodId, nComponent, nIndex); }

    public bool CheckShowInlayIndexByComponent(int nGodId, int nComponent)
    {
        return GetEquipUnitByComponent(nGodId, nComponent) != null;
    }

    public bool CheckInlayRedPointByComponent(int nGodId, int nComponent)
    {
        List<SMDOldGodIndexUnit> holes = GetDiamonIndexListByComponent(nGodId, nComponent);
        // At least hole 0 is checked, so a worn piece with no recorded holes can still show the
        // point when a diamond for the god is in the bag. Positions 0 to count-1 are tried against
        // each hole's Index.
        int count = System.Math.Max(holes.Count, 1);
        for (int i = 0; i < count; i++)
        {
            if (CheckInlayIndexRedPointByIndex(nGodId, nComponent, i))
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckInlayRedPointById(int nGodId)
    {
        // Runs over components 0 to 7.
        for (int c = 0; c < ComponentCount; c++)
        {
            if (CheckInlayRedPointByComponent(nGodId, c))
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckShowSelectInfoRedPoint(int nGodId, int nComponent, int nIndex, int nItemId)
    {
        SMDOldGodDiamondUnit cur = GetDiamondUnitByIndex(nGodId, nComponent, nIndex);
        // An empty hole lights up when any diamond of this id, bound or not, is in the bag; a
        // filled hole lights up only for a stronger diamond.
        return cur == null ? GetDiamondBindCountById(nItemId, true) + GetDiamondBindCountById(nItemId, false) > 0
                           : GetDiamondItemAttack(nItemId) > GetDiamondItemAttack(cur.Id);
    }

    /// <summary>A god can level up while it wears a piece whose component is below the highest strengthen level reached.</summary>
    public bool CheckLevelUpRedPoint(int nGodId)
    {
        if (!IsUnLockGuShenById(nGodId))
        {
            return false;
        }
        List<int> levels = GetStrengthenLevelListById(nGodId);
        int max = 0;
        // Finds the highest level across components.
        for (int i = 0; i < levels.Count; i++) max = System.Math.Max(max, levels[i]);
        for (int c = 0; c < levels.Count; c++)
        {
            // The list position is used as the component: levels [3, 1, 3] with component 1 worn
            // give true.
            if (levels[c] < max && GetEquipUnitByComponent(nGodId, c) != null)
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckRedPoint()
    {
        for (int i = 0; i < BagItemList.Count; i++)
        {
            // Bag upgrades are checked first, then each god in GodList, which holds only unlocked
            // gods.
            if (CanShowCombatArrow(BagItemList[i]))
            {
                return true;
            }
        }
        if (Data != null)
        {
            for (int g = 0; g < Data.GodList.Count; g++)
            {
                if (CheckInlayRedPointById(Data.GodList[g].Id) || CheckLevelUpRedPoint(Data.GodList[g].Id))
                {
                    return true;
                }
            }
        }
        return false;
    }
}
