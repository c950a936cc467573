using System.Collections.Generic;
using System.Text;
using Games.Item;
using Shark;

/// <summary>
/// The player's war pets (ZhanChong): the owned pets with their skills, talents and worn gear,
/// the pet out fighting (SelectId), the pet gear bag and strengthen exp, the formation
/// (tactical array) slots, level and exp, the pet skill cooldown and the last melt (RongLian)
/// result. Filled from SMDWarPetBaseData and the GC_WarPet* replies; the rest are the checks the
/// pet screens and red points ask.
/// </summary>
public class WarPetData
{
    /// <summary>Item that raises the formation level by exp.</summary>
    public const int TACTICAL_EXP_ITEM = 109200004;
    /// <summary>Item that unlocks formation slot 1.</summary>
    public const int TACTICAL_UNLOCK_ITEM = 109200006;
    /// <summary>The pet list holds at most this many pets.</summary>
    public const int MAX_WARPET_COUNT = 50;
    /// <summary>Items of this quality or higher are asked about before decomposing.</summary>
    public const int GOOD_QUALITY = 4;

    // Tab_WarPetItemDecompose.Type values.
    public const int DECOMPOSE_FRAG = 3;
    public const int DECOMPOSE_EXP = 4;

    // Tab_WarPetSkill.Type values.
    public const int SKILL_ACTIVE = 1;
    public const int SKILL_PASSIVE = 2;

    public List<SMDWarPetData> WarPetList = new List<SMDWarPetData>();
    public List<SMDWarPetEquipData> BagEquipList = new List<SMDWarPetEquipData>();

    /// <summary>Guid of the pet out fighting; 0 when none.</summary>
    public long SelectId = 0;
    /// <summary>Guid of the pet picked on the left of the evolve/skill screens.</summary>
    public long SelectLeftId = 0;
    /// <summary>Which compound tab (0..4) to open next.</summary>
    public int CurrentItemId = 0;
    /// <summary>Pet gear strengthen exp the player holds.</summary>
    public int EquipStrengthenScore = 0;
    /// <summary>Gold one pet level-up costs.</summary>
    public long LevelUpdatGold = 0;

    public int TacticalLevel = 1;
    public int CurTacticalExp = 0;
    private List<long> m_TacticalState = new List<long>();

    /// <summary>Server time (ms) the pet skill cooldown ends.</summary>
    public long CDTime = 0;
    /// <summary>Length (ms) of the running pet skill cooldown.</summary>
    public float CDTimeDiff = 1;
    public bool WarpetSkillCding = false;

    /// <summary>Items the last melt gave; shown once, then cleared.</summary>
    public List<int> RongLianItemID = new List<int>();
    public bool UpdateRongLianData = false;

    #region 数据更新

    public void InitData(SMDWarPetBaseData data)
    {
        WarPetList.Clear();
        BagEquipList.Clear();
        if (data == null)
            return;
        WarPetList.AddRange(data.WarPetData);
        BagEquipList.AddRange(data.BagList);
        SelectId = data.CurrGoToWarId;
        EquipStrengthenScore = data.warPetEquipExp;
        UpdateTacticalData(data.WarPetArrayData);
        SetSkillCd(data.SkillCdEndTime);
    }

    /// <summary>Adds the pet, or replaces the one with the same guid.</summary>
    public void UpdateWarPet(SMDWarPetData data)
    {
        if (data == null)
            return;
        for (int i = 0; i < WarPetList.Count; i++)
        {
            if (WarPetList[i].Guid == data.Guid)
            {
                WarPetList[i] = data;
                return;
            }
        }
        WarPetList.Add(data);
    }

    public void RemoveWarPetData(long guid)
    {
        WarPetList.RemoveAll(x => x.Guid == guid);
        if (SelectId == guid)
            SelectId = 0;
        if (SelectLeftId == guid)
            SelectLeftId = 0;
        for (int i = 0; i < m_TacticalState.Count; i++)
        {
            if (m_TacticalState[i] == guid)
                m_TacticalState[i] = 0;
        }
    }

    public void UpdateTacticalData(SMDWarPetArrayData data)
    {
        if (data == null)
            return;
        m_TacticalState = new List<long>(data.warPetArrayList);
        TacticalLevel = data.warPetArrayLevel;
        CurTacticalExp = data.warPetArrayExp;
    }

    /// <summary>Starts the pet skill cooldown that ends at endTime (server ms).</summary>
    public void SetSkillCd(long endTime)
    {
        CDTime = endTime;
        long left = endTime - ServerTimeHelper.CurServerTime;
        WarpetSkillCding = left > 0;
        CDTimeDiff = left > 0 ? left : 1;
    }

    public void ClearRongLianData()
    {
        RongLianItemID.Clear();
    }

    #endregion

    #region 战宠查询

    public SMDWarPetData GetWarPetUnitByGuid(long guid)
    {
        for (int i = 0; i < WarPetList.Count; i++)
        {
            if (WarPetList[i].Guid == guid)
                return WarPetList[i];
        }
        return null;
    }

    public int GetWarPetTabIdByGuid(long guid)
    {
        SMDWarPetData data = GetWarPetUnitByGuid(guid);
        return data != null ? data.TabId : -1;
    }

    /// <summary>Level of the pet, -1 when the player does not own it.</summary>
    public int GetWarPetLevelByGuid(long guid)
    {
        SMDWarPetData data = GetWarPetUnitByGuid(guid);
        return data != null ? data.Level : -1;
    }

    public int GetWarPetStarCountByGuid(long guid)
    {
        SMDWarPetData data = GetWarPetUnitByGuid(guid);
        return data != null ? data.warPetStarLevel : 0;
    }

    public int GetWarPetStarExpByGuid(long guid)
    {
        SMDWarPetData data = GetWarPetUnitByGuid(guid);
        return data != null ? data.warPetStarExp : 0;
    }

    public List<SMDWarPetTalentData> GetTianFuList(long guid)
    {
        SMDWarPetData data = GetWarPetUnitByGuid(guid);
        return data != null ? data.WarPetTalentData : new List<SMDWarPetTalentData>();
    }

    public List<SMDWarPetSkillData> GetWarPetSkillData(long guid)
    {
        SMDWarPetData data = GetWarPetUnitByGuid(guid);
        return data != null ? data.WarPetSkillData : new List<SMDWarPetSkillData>();
    }

    private SMDWarPetSkillData GetSkillByIndex(long guid, int index)
    {
        List<SMDWarPetSkillData> skills = GetWarPetSkillData(guid);
        for (int i = 0; i < skills.Count; i++)
        {
            if (skills[i].Component == index)
                return skills[i];
        }
        return null;
    }

    /// <summary>Level of the skill in slot index, -1 when the slot is empty.</summary>
    public int GetWarPetSkillLevelByIndex(long guid, int index)
    {
        SMDWarPetSkillData skill = GetSkillByIndex(guid, index);
        return skill != null ? skill.Level : -1;
    }

    public int GetWarPetSkillTabIdByIndex(long guid, int index)
    {
        SMDWarPetSkillData skill = GetSkillByIndex(guid, index);
        return skill != null ? skill.SkillTabId : -1;
    }

    /// <summary>Level of the learnt skill, -1 when the pet has not learnt it.</summary>
    public int GetWarPetSkillLevelBySkillId(long guid, int skillId)
    {
        List<SMDWarPetSkillData> skills = GetWarPetSkillData(guid);
        for (int i = 0; i < skills.Count; i++)
        {
            if (skills[i].SkillTabId == skillId)
                return skills[i].Level;
        }
        return -1;
    }

    /// <summary>Whether the bag holds the book that teaches the skill (the cost of its level 1).</summary>
    public bool HaveSkillBook(int skillId)
    {
        Tab_WarPetSkillLevelUp tab = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(skillId * 1000 + 1);
        if (tab == null)
            return false;
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tab.CostItemId) >= tab.CostItemNum;
    }

    /// <summary>Whether the pet out fighting has a skill in the active slot.</summary>
    public bool IsHaveActiveSkill()
    {
        if (SelectId <= 0)
            return false;
        return GetSkillByIndex(SelectId, (int)EPetSkillComponent.Active) != null;
    }

    /// <summary>True while the player has never had a pet.</summary>
    public bool IsFirstGetWarPet()
    {
        return WarPetList.Count == 0;
    }

    /// <summary>First-generation pets are the ones gained by unlocking; later ones come by evolving.</summary>
    public bool WarPetCanUnLock(int tabId)
    {
        Tab_WarPetBase tab = DataInstance<Tab_WarPetBase>.Instance.GetDataById(tabId);
        return tab != null && tab.Generation == 1;
    }

    #endregion

    #region 排序

    private bool OwnsTab(int tabId)
    {
        for (int i = 0; i < WarPetList.Count; i++)
        {
            if (WarPetList[i].TabId == tabId)
                return true;
        }
        return false;
    }

    /// <summary>Owned before not owned, then higher quality, then table order.</summary>
    public int CompareUnlockUnit2(Tab_WarPetBase x, Tab_WarPetBase y)
    {
        bool xOwn = OwnsTab(x.ID);
        bool yOwn = OwnsTab(y.ID);
        if (xOwn != yOwn)
            return xOwn ? -1 : 1;
        if (x.Quality != y.Quality)
            return y.Quality.CompareTo(x.Quality);
        return x.ID.CompareTo(y.ID);
    }

    /// <summary>Higher quality, then higher level, then more stars, then older guid first.</summary>
    public int CompareUnlockUnit3(SMDWarPetData x, SMDWarPetData y)
    {
        Tab_WarPetBase xTab = DataInstance<Tab_WarPetBase>.Instance.GetDataById(x.TabId);
        Tab_WarPetBase yTab = DataInstance<Tab_WarPetBase>.Instance.GetDataById(y.TabId);
        int xQuality = xTab != null ? xTab.Quality : 0;
        int yQuality = yTab != null ? yTab.Quality : 0;
        if (xQuality != yQuality)
            return yQuality.CompareTo(xQuality);
        if (x.Level != y.Level)
            return y.Level.CompareTo(x.Level);
        if (x.warPetStarLevel != y.warPetStarLevel)
            return y.warPetStarLevel.CompareTo(x.warPetStarLevel);
        return x.Guid.CompareTo(y.Guid);
    }

    /// <summary>
    /// Pets that can take part in inheriting with curGuid: every other pet except the one out
    /// fighting, those in the formation and the one picked last time.
    /// </summary>
    public List<SMDWarPetData> GetChuanChengWarPetSeletList(long curGuid, long lastGuid)
    {
        List<SMDWarPetData> list = new List<SMDWarPetData>();
        for (int i = 0; i < WarPetList.Count; i++)
        {
            long guid = WarPetList[i].Guid;
            if (guid == curGuid || guid == lastGuid || guid == SelectId || InInTactical(guid))
                continue;
            list.Add(WarPetList[i]);
        }
        return list;
    }

    #endregion

    #region 战阵

    /// <summary>One entry per slot: -1 locked, 0 open and empty, otherwise the guid of the pet in it.</summary>
    public List<long> GetWarPetTacticalStateData()
    {
        return m_TacticalState;
    }

    public int GetTacticalLevel()
    {
        return TacticalLevel;
    }

    public bool InInTactical(long guid)
    {
        return guid > 0 && m_TacticalState.Contains(guid);
    }

    /// <summary>Pets neither out fighting nor in the formation; give the list back with RecycleTacticallLst.</summary>
    public List<long> GetNotTacticalList()
    {
        List<long> list = MyListPool<long>.Get();
        for (int i = 0; i < WarPetList.Count; i++)
        {
            long guid = WarPetList[i].Guid;
            if (guid != SelectId && !InInTactical(guid))
                list.Add(guid);
        }
        return list;
    }

    public void RecycleTacticallLst(List<long> list)
    {
        MyListPool<long>.Recycle(list);
    }

    /// <summary>The level takes exp (not a promotion) and the player holds the exp item.</summary>
    public bool CanShowTacticalLevelUpRedPoint()
    {
        Tab_WarPetArrayTechniqueLevelUp lv = DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.GetDataById(TacticalLevel);
        if (lv == null || lv.UnLockItem != -1 || lv.PetExp <= 0)
            return false;
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(TACTICAL_EXP_ITEM) > 0;
    }

    /// <summary>The level waits for a promotion and the player holds its items.</summary>
    public bool CanShowTacticalJinJieRedPoint()
    {
        Tab_WarPetArrayTechniqueLevelUp lv = DataInstance<Tab_WarPetArrayTechniqueLevelUp>.Instance.GetDataById(TacticalLevel);
        if (lv == null || lv.UnLockItem == -1)
            return false;
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(lv.UnLockItem) >= lv.UnLockItemNum;
    }

    /// <summary>Slot 1 (the only one unlocked by item) is locked and the player holds the unlock item.</summary>
    public bool CanShowTacticalItemUnLockRedPoint()
    {
        if (m_TacticalState.Count < 2 || m_TacticalState[1] != -1)
            return false;
        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(TACTICAL_UNLOCK_ITEM) > 0;
    }

    /// <summary>Some pet is free to be put into an open slot.</summary>
    public bool CanShowTacticalItemRedPoint()
    {
        List<long> free = GetNotTacticalList();
        bool has = free.Count > 0;
        RecycleTacticallLst(free);
        return has;
    }

    /// <summary>An open slot is empty while a pet is free to fill it.</summary>
    public bool CanShowTacticalTabRedPoint()
    {
        if (!m_TacticalState.Contains(0))
            return false;
        return CanShowTacticalItemRedPoint();
    }

    public bool CanShowTacticalItemTabRedPoint()
    {
        return CanShowTacticalItemUnLockRedPoint();
    }

    #endregion

    #region 升级与技能红点

    private static int CountBagItemsOfDecomposeType(int type)
    {
        int count = 0;
        List<CItem> items = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
        for (int i = 0; i < items.Count; i++)
        {
            CItem item = items[i];
            if (item == null || !item.IsValid())
                continue;
            Tab_WarPetItemDecompose tab = DataInstance<Tab_WarPetItemDecompose>.Instance.GetDataById(item.ItemId);
            if (tab != null && tab.Type == type)
                count += item.ItemCount;
        }
        return count;
    }

    /// <summary>The bag holds pet exp pills.</summary>
    public bool HasWarPetTelvarelYanDan()
    {
        return CountBagItemsOfDecomposeType(DECOMPOSE_EXP) > 0;
    }

    /// <summary>The bag holds pet fragments and the pet list has room.</summary>
    public bool CanUnLockWarPet()
    {
        return WarPetList.Count < MAX_WARPET_COUNT && CountBagItemsOfDecomposeType(DECOMPOSE_FRAG) > 0;
    }

    /// <summary>The pet is below its max level and there are exp pills to feed it.</summary>
    public bool CanWarPetUnitLevelUp(long guid)
    {
        SMDWarPetData data = GetWarPetUnitByGuid(guid);
        if (data == null)
            return false;
        Tab_WarPetBase tab = DataInstance<Tab_WarPetBase>.Instance.GetDataById(data.TabId);
        if (tab == null || data.Level >= tab.MaxLevel)
            return false;
        return HasWarPetTelvarelYanDan();
    }

    public bool WarPetLevelUpTabsCanShowRedPoint()
    {
        for (int i = 0; i < WarPetList.Count; i++)
        {
            if (CanWarPetUnitLevelUp(WarPetList[i].Guid))
                return true;
        }
        return false;
    }

    /// <summary>Some learnt skill is below its max level and the bag holds its next level's cost.</summary>
    public bool WarPetSkillCanLevelUp(long guid)
    {
        List<SMDWarPetSkillData> skills = GetWarPetSkillData(guid);
        for (int i = 0; i < skills.Count; i++)
        {
            Tab_WarPetSkill skillTab = DataInstance<Tab_WarPetSkill>.Instance.GetDataById(skills[i].SkillTabId);
            if (skillTab == null || skills[i].Level >= skillTab.MaxLevel)
                continue;
            Tab_WarPetSkillLevelUp next = DataInstance<Tab_WarPetSkillLevelUp>.Instance.GetDataById(skills[i].SkillTabId * 1000 + skills[i].Level + 1);
            if (next != null && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(next.CostItemId) >= next.CostItemNum)
                return true;
        }
        return false;
    }

    public bool WarPetSkillTabsCanShowRedPoint()
    {
        for (int i = 0; i < WarPetList.Count; i++)
        {
            if (WarPetSkillCanLevelUp(WarPetList[i].Guid))
                return true;
        }
        return false;
    }

    /// <summary>The pet out fighting has not learnt some skill of the type whose book the bag holds.</summary>
    private bool CanLearnSkillOfType(int type)
    {
        if (SelectId <= 0)
            return false;
        List<Tab_WarPetSkill> all = DataInstance<Tab_WarPetSkill>.Instance.ListData;
        for (int i = 0; i < all.Count; i++)
        {
            if (all[i].Type != type)
                continue;
            if (GetWarPetSkillLevelBySkillId(SelectId, all[i].ID) >= 0)
                continue;
            if (HaveSkillBook(all[i].ID))
                return true;
        }
        return false;
    }

    public bool CanShowLearnActiveSkiiRedPoint()
    {
        return CanLearnSkillOfType(SKILL_ACTIVE);
    }

    public bool CanShowLearnPassiveSkiiRedPoint()
    {
        return CanLearnSkillOfType(SKILL_PASSIVE);
    }

    /// <summary>
    /// The pet out fighting has an empty slot its level has opened (slot 0 active, the rest
    /// passive) and a book to fill it.
    /// </summary>
    public bool CanShowRedPointOfShowWarPetLearnSkill()
    {
        int level = GetWarPetLevelByGuid(SelectId);
        if (level < 0)
            return false;
        List<Tab_WarPetSkillLimit> limits = DataInstance<Tab_WarPetSkillLimit>.Instance.ListData;
        for (int i = 0; i < limits.Count; i++)
        {
            if (level < limits[i].LimitLevel || GetSkillByIndex(SelectId, i) != null)
                continue;
            if (i == (int)EPetSkillComponent.Active ? CanShowLearnActiveSkiiRedPoint() : CanShowLearnPassiveSkiiRedPoint())
                return true;
        }
        return false;
    }

    #endregion

    #region 战宠装备

    private static float AttrCombat(List<int> ids, List<int> values)
    {
        float combat = 0f;
        for (int i = 0; i < ids.Count && i < values.Count; i++)
        {
            if (values[i] == -1)
                continue;
            Tab_AttrPowerBase power = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(ids[i]);
            if (power != null)
                combat += values[i] * power.Ratio;
        }
        return combat;
    }

    /// <summary>Power of the gear: its base attributes plus those of its strengthen level and star level.</summary>
    public int GetEquipCombat(SMDWarPetEquipData equip)
    {
        if (equip == null)
            return 0;
        Tab_WarPetEquip tab = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(equip.TabId);
        if (tab == null)
            return 0;
        float combat = AttrCombat(tab.AttrIdList, tab.AttrValueList);
        if (equip.StrengthenLevel > 0)
        {
            Tab_WarPetEquipLevelUp lv = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById(tab.Component * 1000 + equip.StrengthenLevel);
            if (lv != null)
                combat += AttrCombat(lv.AttrIdList, lv.AttrValList);
        }
        if (equip.StarLevel > 0)
        {
            Tab_WarPetEquipStarLevelUp star = DataInstance<Tab_WarPetEquipStarLevelUp>.Instance.GetDataById(tab.Component * 1000 + equip.StarLevel);
            if (star != null)
                combat += AttrCombat(star.AttrIdList, star.AttrValList);
        }
        return (int)combat;
    }

    private bool CanStrengthen(SMDWarPetEquipData equip)
    {
        Tab_WarPetEquip tab = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(equip.TabId);
        if (tab == null)
            return false;
        Tab_WarPetEquipLevelUp next = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById(tab.Component * 1000 + equip.StrengthenLevel + 1);
        return next != null && EquipStrengthenScore >= next.CostExp;
    }

    private bool CanStarUpgrade(SMDWarPetEquipData equip)
    {
        Tab_WarPetEquip tab = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(equip.TabId);
        if (tab == null || equip.StarLevel >= tab.MaxStar)
            return false;
        Tab_WarPetEquipStarLevelUp next = DataInstance<Tab_WarPetEquipStarLevelUp>.Instance.GetDataById(tab.Component * 1000 + equip.StarLevel + 1);
        if (next == null)
            return false;
        for (int i = 0; i < next.CostItemIdList.Count && i < next.CostItemNumList.Count; i++)
        {
            // A negative id marks an unused cost column.
            if (next.CostItemIdList[i] < 0)
                continue;
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(next.CostItemIdList[i]) < next.CostItemNumList[i])
                return false;
        }
        return true;
    }

    /// <summary>Some gear worn by the pet out fighting can be strengthened.</summary>
    public bool CanShowWarPetEquipStrengthenRedPoint()
    {
        SMDWarPetData pet = GetWarPetUnitByGuid(SelectId);
        if (pet == null)
            return false;
        for (int i = 0; i < pet.EquipedList.Count; i++)
        {
            if (CanStrengthen(pet.EquipedList[i]))
                return true;
        }
        return false;
    }

    /// <summary>Some gear worn by the pet out fighting can gain a star.</summary>
    public bool CanShowWarPetEquipStarUpgradeRedPoint()
    {
        SMDWarPetData pet = GetWarPetUnitByGuid(SelectId);
        if (pet == null)
            return false;
        for (int i = 0; i < pet.EquipedList.Count; i++)
        {
            if (CanStarUpgrade(pet.EquipedList[i]))
                return true;
        }
        return false;
    }

    /// <summary>
    /// The gear bag holds a piece stronger than what the pet out fighting wears in that slot.
    /// With bIncludeEmptySlot, any piece for a slot the pet leaves empty counts as well.
    /// </summary>
    public bool CanShowWarPetEquipBagRedPoint(bool bIncludeEmptySlot)
    {
        SMDWarPetData pet = GetWarPetUnitByGuid(SelectId);
        if (pet == null)
            return false;
        for (int i = 0; i < BagEquipList.Count; i++)
        {
            SMDWarPetEquipData bagEquip = BagEquipList[i];
            if (bagEquip == null)
                continue;
            SMDWarPetEquipData worn = null;
            for (int j = 0; j < pet.EquipedList.Count; j++)
            {
                if (pet.EquipedList[j].Component == bagEquip.Component)
                {
                    worn = pet.EquipedList[j];
                    break;
                }
            }
            if (worn == null)
            {
                if (bIncludeEmptySlot)
                    return true;
            }
            else if (GetEquipCombat(bagEquip) > GetEquipCombat(worn))
            {
                return true;
            }
        }
        return false;
    }

    #endregion

    #region 分解

    /// <summary>Bag items that can be decomposed for pets; give the list back with RecycleDItemLst.</summary>
    public List<CItem> GetDecomposeItemList()
    {
        List<CItem> list = MyListPool<CItem>.Get();
        List<CItem> items = GameManager.gameManager.PlayerDataPool.BackPack.ItemList;
        for (int i = 0; i < items.Count; i++)
        {
            CItem item = items[i];
            if (item == null || !item.IsValid())
                continue;
            if (DataInstance<Tab_WarPetItemDecompose>.Instance.GetDataById(item.ItemId) != null)
                list.Add(item);
        }
        return list;
    }

    public void RecycleDItemLst(List<CItem> list)
    {
        MyListPool<CItem>.Recycle(list);
    }

    /// <summary>By decompose type, then higher quality first, then item id.</summary>
    public void SortFenJieItem(List<CItem> list)
    {
        list.Sort((x, y) =>
        {
            Tab_WarPetItemDecompose xTab = DataInstance<Tab_WarPetItemDecompose>.Instance.GetDataById(x.ItemId);
            Tab_WarPetItemDecompose yTab = DataInstance<Tab_WarPetItemDecompose>.Instance.GetDataById(y.ItemId);
            int xType = xTab != null ? xTab.Type : int.MaxValue;
            int yType = yTab != null ? yTab.Type : int.MaxValue;
            if (xType != yType)
                return xType.CompareTo(yType);
            int xq = x.GetQuality();
            int yq = y.GetQuality();
            if (xq != yq)
                return yq.CompareTo(xq);
            return x.ItemId.CompareTo(y.ItemId);
        });
    }

    public bool HaveGoodQuality(List<UIItemCtrl> selected)
    {
        for (int i = 0; i < selected.Count; i++)
        {
            if (selected[i] != null && selected[i].Item != null && selected[i].Item.GetQuality() >= GOOD_QUALITY)
                return true;
        }
        return false;
    }

    /// <summary>Names of the good-quality items among the selected ones, joined by commas.</summary>
    public string GetGoodItem(List<UIItemCtrl> selected)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < selected.Count; i++)
        {
            if (selected[i] == null || selected[i].Item == null || selected[i].Item.GetQuality() < GOOD_QUALITY)
                continue;
            if (sb.Length > 0)
                sb.Append(',');
            sb.Append(selected[i].Item.GetName());
        }
        return sb.ToString();
    }

    #endregion
}
