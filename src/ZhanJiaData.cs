/*
 * Keeps the client-side state of a seasonal armor system: per-season bag and equipped item lists,
 * make and practice levels, two integral balances, challenge chapter progress and painting reward
 * data. Init takes a server snapshot after CleanUp, and the equip, unequip, add, delete and level
 * methods then edit the season lists inside that snapshot in place. The red-point queries read
 * those lists back alongside config tables from DataInstance to decide which UI hints to show.
 * Across the class a type of 1 means the bag and 2 means equipped. Chapter state is stored in
 * PlayerPreferenceData and compared with mission progress, while the painting methods work on
 * painting data that stays null until Init or SysZhanJiaPaintingData sets it.
 */
using System;
using System.Collections.Generic;
using Shark;

/// <summary>
/// 神王战甲数据
/// </summary>
public class ZhanJiaData
{
    /// <summary>
    /// Painting progress and reward state; CleanUp sets it to null, so every painting method that
    /// reads it needs Init or SysZhanJiaPaintingData to have run first.
    /// </summary>
    private SMDZhanJiaPainting m_ZhanJiaPaintingData;
    /// <summary>
    /// The server snapshot whose BagList and EquipedList are the lists that most lookups and
    /// mutators actually read and change.
    /// </summary>
    private SMDShenWangZhanTelvarelData m_TotalData;
    public List<int> m_CSShopItems;
    /// <summary>
    /// Challenge chapter id, restored from player preferences in the constructor and written back
    /// through the CurCSChapterId setter.
    /// </summary>
    private int m_CurCSChapterId;
    public List<SMDZhanJiaPlayerData> m_RankList;
    /// <summary>
    /// Holds the same season objects as the snapshot's bag list at the time of Init; season entries
    /// appended to the snapshot later are not added here, so IsInBag and GetShenWangBagCount only
    /// see the seasons present at Init.
    /// </summary>
    private readonly List<SMDSeasonData> m_ZhanJiaBagList = new List<SMDSeasonData>();
    /// <summary>
    /// Holds the same season objects as the snapshot's equipped list at the time of Init;
    /// GetIsActivationCount counts over this list.
    /// </summary>
    private readonly List<SMDSeasonData> m_ZhanJiaEquipList = new List<SMDSeasonData>();
    /// <summary>
    /// The -1 defaults on these fields mean no snapshot has been loaded; CleanUp restores them and
    /// Init overwrites them.
    /// </summary>
    private long m_CurrGuid = -1L;
    private long m_CurrIntegral = -1L;
    private long m_PracticeIntegral = -1L;
    private int m_CurrSeasonId = -1;
    private bool m_isPlayedMov = false;
    public int m_CSShopId = -1;
    /// <summary>
    /// Set by the CurCSChapterId setter and by SetCanNext when the current chapter id is at least
    /// the passed chapter id recorded in mission data.
    /// </summary>
    public bool m_CanNext = false;
    private bool m_ShowNextBtn = false;
    public int m_SelfIndex = -1;
    public string m_SelfServerName = "";
    public bool m_ShowNextSelect = false;

    /// <summary>
    /// Clears the data first, then restores the chapter id and next-button flag from preferences;
    /// assigning the chapter field directly skips the property setter, so m_CanNext is not
    /// recomputed here.
    /// </summary>
    public ZhanJiaData()
    {
        CleanUp();
        m_CurCSChapterId = PlayerPreferenceData.ShenWangZhanJiaCurId;
        m_ShowNextBtn = PlayerPreferenceData.ShowShenWangZhanJiaCSNextBtn;
    }

    public List<SMDSeasonData> ZhanJiaBagList
    {
        get { return m_ZhanJiaBagList; }
    }

    public List<SMDSeasonData> ZhanJiaEquipList
    {
        get { return m_ZhanJiaEquipList; }
    }

    public bool IsPlayedMov
    {
        get { return m_isPlayedMov; }
        set { m_isPlayedMov = value; }
    }

    public long CurrGuid
    {
        get { return m_CurrGuid; }
        set { m_CurrGuid = value; }
    }

    public long CurrIntegral
    {
        get { return m_CurrIntegral; }
        set { m_CurrIntegral = value; }
    }

    public long PracticeIntegral
    {
        get { return m_PracticeIntegral; }
        set { m_PracticeIntegral = value; }
    }

    public int CurrSeasonId
    {
        get { return m_CurrSeasonId; }
        set { m_CurrSeasonId = value; }
    }

    public SMDZhanJiaPainting ZhanJiaPaintingData
    {
        get { return m_ZhanJiaPaintingData; }
    }

    /// <summary>
    /// Resets the snapshot, both list copies, the painting data and every -1 sentinel; it does not
    /// touch the chapter, shop or rank fields.
    /// </summary>
    public void CleanUp()
    {
        m_TotalData = null;
        m_ZhanJiaBagList.Clear();
        m_ZhanJiaEquipList.Clear();
        m_CurrGuid = -1L;
        m_CurrIntegral = -1L;
        m_PracticeIntegral = -1L;
        m_CurrSeasonId = -1;
        m_isPlayedMov = false;
        m_ZhanJiaPaintingData = null;
    }

    /// <summary>
    /// Returns the live EquipList of the first season entry matching nSeasonId in the chosen list,
    /// so callers that add or remove items change the stored data directly; null means that season
    /// has no entry.
    /// </summary>
    public List<SMDShenWangEquip> GetSMDShenWangEquip(int nSeasonId, int nType)
    {
        List<SMDSeasonData> seasonList = GetSeasonDataList(nType);
        for (int i = 0; i < seasonList.Count; i++)
        {
            if (seasonList[i].SeasonId == nSeasonId)
            {
                return seasonList[i].EquipList;
            }
        }
        return null;
    }

    /// <summary>
    /// Looks only in the equipped list (type 2) and returns the item occupying the given component
    /// slot, or null when the slot or season is empty.
    /// </summary>
    public SMDShenWangEquip GetEquipedZhanJiaByComponent(int seasonid, int component)
    {
        List<SMDShenWangEquip> equipList = GetSMDShenWangEquip(seasonid, 2);
        if (equipList == null)
        {
            return null;
        }
        for (int i = 0; i < equipList.Count; i++)
        {
            if (equipList[i].Component == component)
            {
                return equipList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Scans every season entry with the matching id and returns the first item whose Component
    /// matches, so duplicate season entries are searched in list order.
    /// </summary>
    public SMDShenWangEquip GetZhanJiaByComponent(int nSeasonId, int nType, int component)
    {
        List<SMDSeasonData> seasonList = GetSeasonDataList(nType);
        for (int i = 0; i < seasonList.Count; i++)
        {
            if (seasonList[i].SeasonId != nSeasonId)
            {
                continue;
            }
            for (int j = 0; j < seasonList[i].EquipList.Count; j++)
            {
                if (seasonList[i].EquipList[j].Component == component)
                {
                    return seasonList[i].EquipList[j];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Same search as GetZhanJiaByComponent but matches on Guid, returning null when the item is
    /// not in that season and list.
    /// </summary>
    public SMDShenWangEquip GetZhanJiaByGuid(int nSeasonId, int nType, long lGuid)
    {
        List<SMDSeasonData> seasonList = GetSeasonDataList(nType);
        for (int i = 0; i < seasonList.Count; i++)
        {
            if (seasonList[i].SeasonId != nSeasonId)
            {
                continue;
            }
            for (int j = 0; j < seasonList[i].EquipList.Count; j++)
            {
                if (seasonList[i].EquipList[j].Guid == lGuid)
                {
                    return seasonList[i].EquipList[j];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the season entry, not the item, so callers can reach its level lists; a season only
    /// qualifies if it already holds an item for that component.
    /// </summary>
    private SMDSeasonData GetSMDSeasonDataByComponent(int nSeasonId, int nType, int nComponent)
    {
        List<SMDSeasonData> seasonList = GetSeasonDataList(nType);
        for (int i = 0; i < seasonList.Count; i++)
        {
            if (seasonList[i].SeasonId != nSeasonId)
            {
                continue;
            }
            for (int j = 0; j < seasonList[i].EquipList.Count; j++)
            {
                if (seasonList[i].EquipList[j].Component == nComponent)
                {
                    return seasonList[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first season entry with this id in the chosen list, or null; AddZhanJiaItem
    /// relies on null to decide whether to create one.
    /// </summary>
    public SMDSeasonData GetSMDSeasonDataBySeasonId(int nSeasonId, int nType)
    {
        List<SMDSeasonData> seasonList = GetSeasonDataList(nType);
        for (int i = 0; i < seasonList.Count; i++)
        {
            if (seasonList[i].SeasonId == nSeasonId)
            {
                return seasonList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Searches the bag first and then the equipped list, so a guid present in both resolves to its
    /// bag season.
    /// </summary>
    public SMDSeasonData GetSMDSeasonDataByGuid(long lGuid)
    {
        List<SMDSeasonData> seasonList = GetSeasonDataList(1);
        for (int i = 0; i < seasonList.Count; i++)
        {
            for (int j = 0; j < seasonList[i].EquipList.Count; j++)
            {
                if (seasonList[i].EquipList[j].Guid == lGuid)
                {
                    return seasonList[i];
                }
            }
        }
        seasonList = GetSeasonDataList(2);
        for (int i = 0; i < seasonList.Count; i++)
        {
            for (int j = 0; j < seasonList[i].EquipList.Count; j++)
            {
                if (seasonList[i].EquipList[j].Guid == lGuid)
                {
                    return seasonList[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Searches only the given list type across all seasons and returns the season that holds the
    /// guid.
    /// </summary>
    public SMDSeasonData GetSMDSeasonDataByGuid(int nType, long lGuid)
    {
        List<SMDSeasonData> seasonList = GetSeasonDataList(nType);
        for (int i = 0; i < seasonList.Count; i++)
        {
            for (int j = 0; j < seasonList[i].EquipList.Count; j++)
            {
                if (seasonList[i].EquipList[j].Guid == lGuid)
                {
                    return seasonList[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Creates an empty container lazily, so list lookups made before Init have an object to read
    /// instead of a null snapshot.
    /// </summary>
    public SMDShenWangZhanTelvarelData GetSMDShenWangZhanTelvarelData()
    {
        if (m_TotalData == null)
        {
            m_TotalData = new SMDShenWangZhanTelvarelData();
        }
        return m_TotalData;
    }

    /// <summary>
    /// 1:背包 2:已装备
    /// </summary>
    public List<SMDSeasonData> GetSeasonDataList(int nType)
    {
        // Any nType other than 1 falls through to the equipped list.
        SMDShenWangZhanTelvarelData totalData = GetSMDShenWangZhanTelvarelData();
        return nType == 1 ? totalData.BagList : totalData.EquipedList;
    }

    /// <summary>
    /// Walks the Init-time copy of the bag list rather than the snapshot's list.
    /// </summary>
    public bool IsInBag(long lGuid)
    {
        for (int i = 0; i < m_ZhanJiaBagList.Count; i++)
        {
            for (int j = 0; j < m_ZhanJiaBagList[i].EquipList.Count; j++)
            {
                if (m_ZhanJiaBagList[i].EquipList[j].Guid == lGuid)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// CleanUp runs first so the list copies hold only this snapshot's seasons; AddRange copies the
    /// season references, so both views share the same season objects and their EquipLists.
    /// </summary>
    public void Init(SMDShenWangZhanTelvarelData vData)
    {
        CleanUp();
        m_TotalData = vData;
        m_ZhanJiaBagList.AddRange(vData.BagList);
        m_ZhanJiaEquipList.AddRange(vData.EquipedList);
        m_CurrGuid = vData.CurrGuid;
        m_CurrIntegral = vData.CurrIntegral;
        m_PracticeIntegral = vData.PracticeIntegral;
        m_CurrSeasonId = vData.CurrSeasonId;
        m_isPlayedMov = vData.IsMov;
        m_ZhanJiaPaintingData = vData.ZhanJiaPaintingData;
    }

    /// <summary>
    /// Adds server-granted items to the current season's bag entry, creating and appending that
    /// entry to the snapshot's bag list when it is missing.
    /// </summary>
    public void AddZhanJiaItem(List<SMDShenWangEquip> list)
    {
        List<SMDSeasonData> bagList = GetSeasonDataList(1);
        SMDSeasonData seasonData = GetSMDSeasonDataBySeasonId(m_CurrSeasonId, 1);
        if (seasonData == null)
        {
            seasonData = new SMDSeasonData();
            seasonData.SeasonId = m_CurrSeasonId;
            bagList.Add(seasonData);
        }
        //修炼道具叠加
        SMDShenWangEquip practiceItem = null;
        // Finds an existing stack with component 100, which holds a count in Num rather than being
        // one item per entry.
        for (int i = 0; i < seasonData.EquipList.Count; i++)
        {
            if (seasonData.EquipList[i].Component == 100)
            {
                practiceItem = seasonData.EquipList[i];
                break;
            }
        }
        // For a component-100 item the existing stack's Num is overwritten with the incoming count
        // instead of being summed, for example a stack of 5 receiving 8 ends at 8, not 13; any
        // other item is appended as a separate entry.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Component == 100)
            {
                if (practiceItem != null)
                {
                    practiceItem.Num = list[i].Num;
                }
                else
                {
                    seasonData.EquipList.Add(list[i]);
                }
            }
            else
            {
                seasonData.EquipList.Add(list[i]);
            }
        }
    }

    /// <summary>
    /// With 495 items and nCount 6 the total is 501, which exceeds the 500 limit and returns true;
    /// exactly 500 still counts as not full.
    /// </summary>
    public bool IsShenWangZhanJiaBagFull(int nCount = 0)
    {
        return GetShenWangBagCount() + nCount > 500;
    }

    /// <summary>
    /// Counts entries rather than stacked Num values, so a practice stack counts as one, and it
    /// sums over the Init-time bag copy.
    /// </summary>
    public int GetShenWangBagCount()
    {
        int count = 0;
        for (int i = 0; i < m_ZhanJiaBagList.Count; i++)
        {
            count += m_ZhanJiaBagList[i].EquipList.Count;
        }
        return count;
    }

    /// <summary>
    /// Moves an item between lists: nType names the source (1 bag, 2 equipped) and the other list
    /// is the target. If the target season has no entry the method returns before changing
    /// anything.
    /// </summary>
    public void UpdateShenWangEquipData(int nSeasonId, int nType, SMDShenWangEquip nEquipData)
    {
        List<SMDShenWangEquip> targetList = GetSMDShenWangEquip(nSeasonId, nType == 1 ? 2 : 1);
        if (targetList == null)
        {
            return;
        }
        // Only Guid, TabId and Component are copied onto the new entry, so other fields of the
        // source item are not carried across.
        SMDShenWangEquip newEquip = new SMDShenWangEquip();
        newEquip.Guid = nEquipData.Guid;
        newEquip.TabId = nEquipData.TabId;
        newEquip.Component = nEquipData.Component;
        targetList.Add(newEquip);

        List<SMDShenWangEquip> sourceList = GetSMDShenWangEquip(nSeasonId, nType);
        // Removal from the equipped list matches on Component, since one slot holds one item,
        // while removal from the bag matches on Guid; in both cases only the first match is
        // removed.
        if (nType == 2)
        {
            if (sourceList != null)
            {
                for (int i = 0; i < sourceList.Count; i++)
                {
                    if (sourceList[i].Component == nEquipData.Component)
                    {
                        sourceList.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        else if (nType == 1)
        {
            if (sourceList != null)
            {
                for (int i = 0; i < sourceList.Count; i++)
                {
                    if (sourceList[i].Guid == nEquipData.Guid)
                    {
                        sourceList.RemoveAt(i);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Equipping needs the item in this season's bag and a config row that gives its slot; if
    /// either is missing nothing changes.
    /// </summary>
    public void EquipZhanJiaItem(int nSeasonId, long lGuid)
    {
        SMDShenWangEquip bagEquip = GetZhanJiaByGuid(nSeasonId, 1, lGuid);
        if (bagEquip == null)
        {
            return;
        }
        Tab_ShenWangZhanJiaEquip equipTab = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(bagEquip.TabId);
        if (equipTab == null)
        {
            return;
        }
        // When the slot is already occupied, the old item is first moved to the bag, and only if
        // one more bag entry fits under the 500 limit; otherwise the whole equip is cancelled and
        // both lists stay as they were.
        SMDShenWangEquip equipedEquip = GetZhanJiaByComponent(nSeasonId, 2, equipTab.Component);
        if (equipedEquip != null)
        {
            if (IsShenWangZhanJiaBagFull(1))
            {
                return;
            }
            UpdateShenWangEquipData(nSeasonId, 2, equipedEquip);
        }
        // The bag item takes its slot from the config table before the move, because
        // UpdateShenWangEquipData copies Component onto the equipped entry and later slot lookups
        // match on it.
        bagEquip.Component = equipTab.Component;
        UpdateShenWangEquipData(nSeasonId, 1, bagEquip);
        GameManager.gameManager.SoundManager.PlaySoundEffect(23020, 1f);
    }

    /// <summary>
    /// Unequipping moves the item back to the bag after the same config and bag-capacity checks as
    /// equipping; a full bag leaves it equipped.
    /// </summary>
    public void UnEquipZhanJiaItem(int nSeasonId, long lGuid)
    {
        SMDShenWangEquip equipedEquip = GetZhanJiaByGuid(nSeasonId, 2, lGuid);
        if (equipedEquip == null)
        {
            return;
        }
        Tab_ShenWangZhanJiaEquip equipTab = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(equipedEquip.TabId);
        if (equipTab == null)
        {
            return;
        }
        if (IsShenWangZhanJiaBagFull(1))
        {
            return;
        }
        UpdateShenWangEquipData(nSeasonId, 2, equipedEquip);
        // For a season other than the current one, removing its last equipped item also clears
        // that season's activation flag, so an empty past season does not count toward the
        // activation limit.
        if (nSeasonId != m_CurrSeasonId)
        {
            SMDSeasonData seasonData = GetSMDSeasonDataBySeasonId(nSeasonId, 2);
            if (seasonData != null && seasonData.EquipList.Count <= 0)
            {
                seasonData.IsActivation = false;
            }
        }
    }

    /// <summary>
    /// 1:打造 其他:修炼
    /// </summary>
    public SMDLevelData GetLevelData(int nType, int nComponent)
    {
        // The season is found through the equipped list, so a component with nothing equipped in
        // the current season yields null even if level data exists for it.
        SMDSeasonData seasonData = GetSMDSeasonDataByComponent(m_CurrSeasonId, 2, nComponent);
        if (seasonData == null)
        {
            return null;
        }
        List<SMDLevelData> levelList;
        if (nType == 1)
        {
            levelList = seasonData.MakeLevelData;
        }
        else
        {
            levelList = seasonData.PracticeLevelData;
        }
        SMDLevelData levelData = null;
        // The first level record whose EquipPosition equals the component is returned; null means
        // no level has been recorded yet.
        for (int i = 0; i < levelList.Count; i++)
        {
            if (levelList[i].EquipPosition == nComponent)
            {
                levelData = levelList[i];
                break;
            }
        }
        return levelData;
    }

    /// <summary>
    /// Stores a make (nType 1) or practice level result for the current season and sets the
    /// matching integral to the balance left after the cost; the season is located through
    /// levelData.EquipPosition, which must be equipped.
    /// </summary>
    public void ZhanJiaMakeOrPractice(int nType, int leftIntegral, SMDLevelData levelData)
    {
        SMDSeasonData seasonData = GetSMDSeasonDataByComponent(m_CurrSeasonId, 2, levelData.EquipPosition);
        if (seasonData == null)
        {
            return;
        }
        List<SMDLevelData> levelList;
        if (nType == 1)
        {
            levelList = seasonData.MakeLevelData;
            m_CurrIntegral = leftIntegral;
        }
        else
        {
            levelList = seasonData.PracticeLevelData;
            m_PracticeIntegral = leftIntegral;
        }
        bool found = false;
        // Upsert: the record for the same position is replaced by the passed object, otherwise it
        // is appended.
        for (int i = 0; i < levelList.Count; i++)
        {
            if (levelList[i].EquipPosition == levelData.EquipPosition)
            {
                levelList[i] = levelData;
                found = true;
                break;
            }
        }
        if (!found)
        {
            levelList.Add(levelData);
        }
    }

    /// <summary>
    /// The first guid picks the bag season for the whole batch, so decomposeList must be non-empty
    /// and all guids are expected in that one season; an empty list throws on index 0.
    /// </summary>
    public void DeleteZhanJiaItem(List<long> decomposeList, long lCurrIntegral, long lPracticeIntegral)
    {
        SMDSeasonData seasonData = GetSMDSeasonDataByGuid(1, decomposeList[0]);
        if (seasonData == null)
        {
            return;
        }
        // Walking backward lets Remove take entries out without shifting the ones still to be
        // visited; entries with no config row are left in place.
        for (int i = seasonData.EquipList.Count - 1; i > 0; i--)
        {
            SMDShenWangEquip equip = seasonData.EquipList[i];
            if (equip == null)
            {
                continue;
            }
            Tab_ShenWangZhanJiaEquip equipTab = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(equip.TabId);
            if (equipTab == null)
            {
                continue;
            }
            if (decomposeList.Contains(equip.Guid))
            {
                seasonData.EquipList.Remove(equip);
            }
        }
        // A second pass deletes any listed guid still present in that season through
        // DelShenWangEquipData, again skipping entries without a config row.
        for (int i = 0; i < decomposeList.Count; i++)
        {
            SMDShenWangEquip equip = GetZhanJiaByGuid(seasonData.SeasonId, 1, decomposeList[i]);
            if (equip == null)
            {
                continue;
            }
            Tab_ShenWangZhanJiaEquip equipTab = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(equip.TabId);
            if (equipTab == null)
            {
                continue;
            }
            DelShenWangEquipData(seasonData.SeasonId, 1, decomposeList[i]);
        }
        // Both balances are set to the server-supplied values after the removals, replacing any
        // local amounts.
        m_CurrIntegral = lCurrIntegral;
        m_PracticeIntegral = lPracticeIntegral;
    }

    /// <summary>
    /// Removes the first entry with this guid in the matching season and returns the result of
    /// List.Remove, or false when no entry matches.
    /// </summary>
    public bool DelShenWangEquipData(int nSeasonId, int nType, long nGuid)
    {
        List<SMDSeasonData> seasonList = GetSeasonDataList(nType);
        for (int i = 0; i < seasonList.Count; i++)
        {
            if (seasonList[i].SeasonId != nSeasonId)
            {
                continue;
            }
            for (int j = 0; j < seasonList[i].EquipList.Count; j++)
            {
                if (seasonList[i].EquipList[j].Guid == nGuid)
                {
                    return seasonList[i].EquipList.Remove(seasonList[i].EquipList[j]);
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Combat is the sum over the item's attributes of value times season ratio times power ratio,
    /// with the season ratio stored in ten-thousandths. For example, AttrRatio 12000 gives 1.2, and
    /// an attribute of 500 with power ratio 2 adds 1200.
    /// </summary>
    public int GetEquipCombat(SMDShenWangEquip vItem)
    {
        SMDSeasonData seasonData = GetSMDSeasonDataByGuid(vItem.Guid);
        if (seasonData == null)
        {
            return 0;
        }
        Tab_ShenWangZhanJiaBase baseTab = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.GetDataById(seasonData.SeasonId);
        if (baseTab == null)
        {
            return 0;
        }
        float attrRatio = baseTab.AttrRatio / 10000f;
        Tab_ShenWangZhanJiaEquip equipTab = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem.TabId);
        if (equipTab == null)
        {
            return 0;
        }
        float combat = 0f;
        // Negative attribute ids are skipped, and a missing power row counts with a ratio of 1.
        for (int i = 0; i < equipTab.AttrIdList.Count; i++)
        {
            int attrId = equipTab.AttrIdList[i];
            if (attrId < 0)
            {
                continue;
            }
            float powerRatio = 1f;
            Tab_AttrPowerBase powerTab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId);
            if (powerTab != null)
            {
                powerRatio = powerTab.Ratio;
            }
            combat += equipTab.AttrValueList[i] * attrRatio * powerRatio;
        }
        // Convert.ToInt32 rounds the float to the nearest integer, sending halves to the even
        // value.
        return Convert.ToInt32(combat);
    }

    /// <summary>
    /// Returns 0 when nothing is equipped for the component or no level is recorded; type 1 reads
    /// the make list and any other type reads the practice list, and MakeLevel is the field read
    /// from either.
    /// </summary>
    public int GetLevelByComponent(int seasonId, int type, int nComponent)
    {
        int level = 0;
        SMDSeasonData seasonData = GetSMDSeasonDataByComponent(seasonId, 2, nComponent);
        if (seasonData == null)
        {
            return level;
        }
        List<SMDLevelData> levelList;
        if (type == 1)
        {
            levelList = seasonData.MakeLevelData;
        }
        else
        {
            levelList = seasonData.PracticeLevelData;
        }
        if (levelList == null || levelList.Count == 0)
        {
            return level;
        }
        for (int i = 0; i < levelList.Count; i++)
        {
            if (levelList[i].EquipPosition == nComponent)
            {
                level = levelList[i].MakeLevel;
                break;
            }
        }
        return level;
    }

    /// <summary>
    /// Same position lookup as the other overload, over a list the caller supplies.
    /// </summary>
    public int GetLevelByComponent(List<SMDLevelData> LevelDataLst, int nComponent)
    {
        int level = 0;
        if (LevelDataLst == null || LevelDataLst.Count <= 0)
        {
            return level;
        }
        for (int i = 0; i < LevelDataLst.Count; i++)
        {
            if (LevelDataLst[i].EquipPosition == nComponent)
            {
                return LevelDataLst[i].MakeLevel;
            }
        }
        return level;
    }

    /// <summary>
    /// Returns the Num of the component-100 stack in the current season's bag; if several such
    /// stacks exist the last one wins, and 0 means none.
    /// </summary>
    public int GetPracticeItemCount()
    {
        int count = 0;
        SMDSeasonData seasonData = GetSMDSeasonDataBySeasonId(m_CurrSeasonId, 1);
        if (seasonData != null && seasonData.EquipList.Count > 0)
        {
            for (int i = 0; i < seasonData.EquipList.Count; i++)
            {
                SMDShenWangEquip equip = seasonData.EquipList[i];
                if (equip != null && equip.Component == 100)
                {
                    count = equip.Num;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Counts flagged seasons in the Init-time equipped copy; OnActivation uses this count to cap
    /// activations at two.
    /// </summary>
    public int GetIsActivationCount()
    {
        int count = 0;
        for (int i = 0; i < m_ZhanJiaEquipList.Count; i++)
        {
            if (m_ZhanJiaEquipList[i].IsActivation)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Only seasons earlier than the current one can be toggled, and only when they still have
    /// equipped items. nType 1 activates, but not when two seasons are already active; any other
    /// nType deactivates.
    /// </summary>
    public void OnActivation(int nSeasonId, int nType)
    {
        if (CurrSeasonId <= nSeasonId)
        {
            return;
        }
        SMDSeasonData seasonData = GetSMDSeasonDataBySeasonId(nSeasonId, 2);
        if (seasonData == null || seasonData.EquipList.Count <= 0)
        {
            return;
        }
        if (nType == 1)
        {
            if (GetIsActivationCount() >= 2)
            {
                return;
            }
        }
        seasonData.IsActivation = nType == 1;
    }

    /// <summary>
    /// Counts current-season bag entries excluding component 100 and component 1; ten or more turns
    /// the hint on.
    /// </summary>
    public bool IsShowDecomposeRedPoint()
    {
        List<SMDShenWangEquip> bagList = GetSMDShenWangEquip(CurrSeasonId, 1);
        if (bagList == null)
        {
            return false;
        }
        int count = 0;
        for (int i = 0; i < bagList.Count; i++)
        {
            if (bagList[i].Component != 100 && bagList[i].Component != 1)
            {
                count++;
            }
        }
        return count >= 10;
    }

    /// <summary>
    /// Shows the hint when any of slots 1 to 7 is empty in the current season and the bag holds an
    /// item for that slot.
    /// </summary>
    public bool IsShowBagRedPoint()
    {
        List<SMDShenWangEquip> bagList = GetSMDShenWangEquip(CurrSeasonId, 1);
        if (bagList == null)
        {
            return false;
        }
        for (int component = 1; component <= 7; component++)
        {
            SMDShenWangEquip equiped = GetEquipedZhanJiaByComponent(CurrSeasonId, component);
            if (equiped != null)
            {
                continue;
            }
            for (int i = 0; i < bagList.Count; i++)
            {
                if (bagList[i].Component == component)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// tabId 1 checks whether the next make level of any equipped slot is affordable from the
    /// current integral; tabId 2 checks the next practice level.
    /// </summary>
    public bool IsShowTrainRedPointByType(int tabId)
    {
        List<SMDShenWangEquip> equipedList = GetSMDShenWangEquip(CurrSeasonId, 2);
        if (equipedList == null)
        {
            return false;
        }
        for (int i = 0; i < equipedList.Count; i++)
        {
            // The next make row id is component times 1000 plus current level plus 1; component 3
            // at make level 4 gives 3005.
            int makeId = equipedList[i].Component * 1000 + GetLevelByComponent(CurrSeasonId, 1, equipedList[i].Component) + 1;
            if (tabId == 1)
            {
                Tab_ShenWangZhanJiaMakeLevelUp makeTab = DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(makeId);
                if (makeTab != null && makeTab.CostMakeExp <= CurrIntegral)
                {
                    return true;
                }
            }
            if (tabId == 2)
            {
                // The practice row id also carries the season: season 2, component 3, practice
                // level 4 gives 2 * 100000 + 3000 + 5 = 203005.
                int practiceId = CurrSeasonId * 100000 + equipedList[i].Component * 1000 + GetLevelByComponent(CurrSeasonId, 2, equipedList[i].Component) + 1;
                Tab_ShenWangZhanJiaPracticeLevelUp practiceTab = DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(practiceId);
                if (practiceTab != null)
                {
                    // CostType 1 compares the practice integral with CostPractice; CostType 2
                    // compares the practice item stack count with the row's Exp. Any other cost
                    // type never shows the hint.
                    if (practiceTab.CostType == 1)
                    {
                        if (practiceTab.CostPractice <= PracticeIntegral)
                        {
                            return true;
                        }
                    }
                    else if (practiceTab.CostType == 2)
                    {
                        int itemCount = GetPracticeItemCount();
                        if (itemCount >= practiceTab.Exp)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Single-item version of the make and practice checks, using the same row id formulas for one
    /// equipped item; a null item returns false.
    /// </summary>
    public bool IsShowTrainItemRedPoint(int tabId, SMDShenWangEquip vItem)
    {
        if (vItem != null)
        {
            if (tabId == 1)
            {
                int makeId = vItem.Component * 1000 + GetLevelByComponent(CurrSeasonId, 1, vItem.Component) + 1;
                Tab_ShenWangZhanJiaMakeLevelUp makeTab = DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(makeId);
                if (makeTab != null && makeTab.CostMakeExp <= CurrIntegral)
                {
                    return true;
                }
            }
            else if (tabId == 2)
            {
                int practiceId = CurrSeasonId * 100000 + vItem.Component * 1000 + GetLevelByComponent(CurrSeasonId, 2, vItem.Component) + 1;
                Tab_ShenWangZhanJiaPracticeLevelUp practiceTab = DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(practiceId);
                if (practiceTab != null)
                {
                    if (practiceTab.CostType == 1)
                    {
                        if (practiceTab.CostPractice <= PracticeIntegral)
                        {
                            return true;
                        }
                    }
                    else if (practiceTab.CostType == 2)
                    {
                        int itemCount = GetPracticeItemCount();
                        if (itemCount >= practiceTab.Exp)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Combines both checks per equipped slot and returns true as soon as either the make or the
    /// practice level-up is affordable.
    /// </summary>
    public bool IsShowTrainRedPoint()
    {
        List<SMDShenWangEquip> equipedList = GetSMDShenWangEquip(CurrSeasonId, 2);
        if (equipedList == null)
        {
            return false;
        }
        for (int i = 0; i < equipedList.Count; i++)
        {
            int makeId = equipedList[i].Component * 1000 + GetLevelByComponent(CurrSeasonId, 1, equipedList[i].Component) + 1;
            Tab_ShenWangZhanJiaMakeLevelUp makeTab = DataInstance<Tab_ShenWangZhanJiaMakeLevelUp>.Instance.GetDataById(makeId);
            if (makeTab != null && makeTab.CostMakeExp <= CurrIntegral)
            {
                return true;
            }
            int practiceId = CurrSeasonId * 100000 + equipedList[i].Component * 1000 + GetLevelByComponent(CurrSeasonId, 2, equipedList[i].Component) + 1;
            Tab_ShenWangZhanJiaPracticeLevelUp practiceTab = DataInstance<Tab_ShenWangZhanJiaPracticeLevelUp>.Instance.GetDataById(practiceId);
            if (practiceTab != null)
            {
                if (practiceTab.CostType == 1)
                {
                    if (practiceTab.CostPractice <= PracticeIntegral)
                    {
                        return true;
                    }
                }
                else if (practiceTab.CostType == 2)
                {
                    int itemCount = GetPracticeItemCount();
                    if (itemCount >= practiceTab.Exp)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Walks the season config table and stops at the first id not below the current season, so
    /// only table entries listed before it are checked; a past season shows the hint when a free
    /// slot among 1 to 7 has a matching bag item.
    /// </summary>
    public bool IsShowAllHistoryTabRedPoint()
    {
        List<Tab_ShenWangZhanJiaBase> baseList = DataInstance<Tab_ShenWangZhanJiaBase>.Instance.ListData;
        for (int i = 0; i < baseList.Count; i++)
        {
            if (baseList[i].Id >= CurrSeasonId)
            {
                break;
            }
            List<SMDShenWangEquip> bagList = GetSMDShenWangEquip(baseList[i].Id, 1);
            if (bagList == null)
            {
                continue;
            }
            for (int component = 1; component <= 7; component++)
            {
                SMDShenWangEquip equiped = GetEquipedZhanJiaByComponent(baseList[i].Id, component);
                if (equiped != null)
                {
                    continue;
                }
                for (int j = 0; j < bagList.Count; j++)
                {
                    if (bagList[j].Component == component)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// The current season never shows the history hint; for other seasons the free-slot test is the
    /// same as IsShowBagRedPoint.
    /// </summary>
    public bool IsShowHistoryTabRedPoint(int seasonId)
    {
        if (seasonId == CurrSeasonId)
        {
            return false;
        }
        List<SMDShenWangEquip> bagList = GetSMDShenWangEquip(seasonId, 1);
        if (bagList == null)
        {
            return false;
        }
        for (int component = 1; component <= 7; component++)
        {
            SMDShenWangEquip equiped = GetEquipedZhanJiaByComponent(seasonId, component);
            if (equiped != null)
            {
                continue;
            }
            for (int i = 0; i < bagList.Count; i++)
            {
                if (bagList[i].Component == component)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Comparison for sorting bag items where a negative result places vItem1 first. Items without
    /// a config row or without a bag season sort last. Current-season items whose slot is still
    /// empty come before everything else.
    /// </summary>
    public int SortBagItem(SMDShenWangEquip vItem1, SMDShenWangEquip vItem2)
    {
        Tab_ShenWangZhanJiaEquip tab1 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem1.TabId);
        if (tab1 == null)
        {
            return 1;
        }
        Tab_ShenWangZhanJiaEquip tab2 = DataInstance<Tab_ShenWangZhanJiaEquip>.Instance.GetDataById(vItem2.TabId);
        if (tab2 == null)
        {
            return -1;
        }
        SMDSeasonData season1 = GetSMDSeasonDataByGuid(1, vItem1.Guid);
        if (season1 == null)
        {
            return 1;
        }
        SMDSeasonData season2 = GetSMDSeasonDataByGuid(1, vItem2.Guid);
        if (season2 == null)
        {
            return -1;
        }
        SMDShenWangEquip equiped1 = GetEquipedZhanJiaByComponent(CurrSeasonId, tab1.Component);
        SMDShenWangEquip equiped2 = GetEquipedZhanJiaByComponent(CurrSeasonId, tab2.Component);
        //当前赛季且对应部位未装备的排前面
        if (equiped1 == null && season1.SeasonId == CurrSeasonId)
        {
            if (equiped2 == null && season2.SeasonId == CurrSeasonId)
            {
                // Among those empty-slot items, components -1 and 100 sink below the others;
                // between -1 and 100 none of these checks fire, and the pair falls through to
                // quality.
                if (tab1.Component != tab2.Component)
                {
                    if (tab1.Component == -1 && tab2.Component != 100)
                    {
                        return 1;
                    }
                    if (tab1.Component == 100 && tab2.Component != -1)
                    {
                        return 1;
                    }
                    if (tab2.Component == -1 && tab1.Component != 100)
                    {
                        return -1;
                    }
                    if (tab2.Component == 100 && tab1.Component != -1)
                    {
                        return -1;
                    }
                }
                // Then higher quality first, lower component first, and higher stage first; for
                // example quality 5 sorts before quality 4 whatever the components.
                if (tab1.Quality != tab2.Quality)
                {
                    return tab1.Quality > tab2.Quality ? -1 : 1;
                }
                if (tab1.Component != tab2.Component)
                {
                    return tab1.Component > tab2.Component ? 1 : -1;
                }
                if (tab1.Stage != tab2.Stage)
                {
                    return tab1.Stage > tab2.Stage ? -1 : 1;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        }
        // Once vItem1 is not an empty-slot current-season item, an empty-slot current-season
        // vItem2 always wins.
        if (equiped2 == null && season2.SeasonId == CurrSeasonId)
        {
            return 1;
        }
        // For the remaining items newer seasons come first; within one season component 100 leads
        // and component -1 trails before the quality, component and stage ordering.
        if (season1.SeasonId != season2.SeasonId)
        {
            return season1.SeasonId > season2.SeasonId ? -1 : 1;
        }
        if (tab1.Component != tab2.Component)
        {
            if (tab1.Component == 100)
            {
                return -1;
            }
            if (tab1.Component == -1)
            {
                return 1;
            }
            if (tab2.Component == 100)
            {
                return 1;
            }
            if (tab2.Component == -1)
            {
                return -1;
            }
        }
        if (tab1.Quality != tab2.Quality)
        {
            return tab1.Quality > tab2.Quality ? -1 : 1;
        }
        if (tab1.Component != tab2.Component)
        {
            return tab1.Component < tab2.Component ? -1 : 1;
        }
        if (tab1.Stage != tab2.Stage)
        {
            return tab1.Stage > tab2.Stage ? -1 : 1;
        }
        return 0;
    }

    /// <summary>
    /// Subtracts nCount from the first practice stack that holds at least that many; if no stack is
    /// large enough, nothing is deducted, and a stack can reach 0 without being removed.
    /// </summary>
    public void DelPracticeItem(int nCount)
    {
        SMDSeasonData seasonData = GetSMDSeasonDataBySeasonId(CurrSeasonId, 1);
        if (seasonData != null && seasonData.EquipList.Count > 0)
        {
            for (int i = 0; i < seasonData.EquipList.Count; i++)
            {
                if (seasonData.EquipList[i].Component == 100 && nCount <= seasonData.EquipList[i].Num)
                {
                    seasonData.EquipList[i].Num -= nCount;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Overwrites both balances with server values.
    /// </summary>
    public void SynchronizeIntegral(long curIntegral, long practiceIntegral)
    {
        m_CurrIntegral = curIntegral;
        m_PracticeIntegral = practiceIntegral;
    }

    public int CurCSChapterId
    {
        get { return m_CurCSChapterId; }
        // Persists the chapter id to preferences before updating the field, then sets m_CanNext by
        // comparing it with the passed chapter id stored in mission data.
        set
        {
            PlayerPreferenceData.ShenWangZhanJiaCurId = value;
            m_CurCSChapterId = value;
            if (m_CurCSChapterId >= GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ShenWangZhanJiaCsChapter))
            {
                m_CanNext = true;
            }
            else
            {
                m_CanNext = false;
            }
        }
    }

    public bool ShowNextBtn
    {
        get { return m_ShowNextBtn; }
        // Persists the flag so the constructor restores it next time.
        set
        {
            PlayerPreferenceData.ShowShenWangZhanJiaCSNextBtn = value;
            m_ShowNextBtn = value;
        }
    }

    /// <summary>
    /// Returns true when the chapter exists in the config table and its id is not above the highest
    /// reachable chapter from GetMaxChapterId; unknown ids return false.
    /// </summary>
    public bool GetChapterLockState(int nId)
    {
        Tab_ShenWangZhanJiaCsBase csTab = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.GetDataById(nId);
        if (csTab == null)
        {
            return false;
        }
        int maxChapterId = GetMaxChapterId();
        return nId <= maxChapterId;
    }

    /// <summary>
    /// Derives the highest reachable chapter from the passed chapter in mission data. With no
    /// matching config row it returns 101001, and a passed id of 109360 is returned as is.
    /// Otherwise it takes the first table entry whose ID exceeds the passed id, or 0 if none does.
    /// </summary>
    public int GetMaxChapterId()
    {
        int chapterId = 0;
        int passedId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ShenWangZhanJiaCsChapter);
        Tab_ShenWangZhanJiaCsBase csTab = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.GetDataById(passedId);
        if (csTab == null)
        {
            return 101001;
        }
        if (passedId == 109360)
        {
            return 109360;
        }
        List<Tab_ShenWangZhanJiaCsBase> csList = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.ListData;
        for (int i = 0; i < csList.Count; i++)
        {
            if (csList[i].ID > passedId)
            {
                return csList[i].ID;
            }
        }
        return chapterId;
    }

    /// <summary>
    /// Scans the chapter table from its end toward the start and returns the first ID not above nId
    /// whose attack and defence requirements the player's stats meet; 101001 is the fallback and is
    /// also returned directly when nId is 101001.
    /// </summary>
    public int GetSelectChapterId(int nId)
    {
        if (nId == 101001)
        {
            return 101001;
        }
        int attack = GameManager.gameManager.PlayerDataPool.AttrData.m_ShenWangZhanJiaAttack;
        int defence = GameManager.gameManager.PlayerDataPool.AttrData.m_ShenWangZhanJiaDefence;
        List<Tab_ShenWangZhanJiaCsBase> csList = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.ListData;
        for (int i = csList.Count - 1; i >= 0; i--)
        {
            if (csList[i].ID > nId)
            {
                continue;
            }
            if (csList[i].ZhanJiaAttack > attack || csList[i].ZhanJiaDefence > defence)
            {
                continue;
            }
            return csList[i].ID;
        }
        return 101001;
    }

    /// <summary>
    /// Sends the ranking request; this method itself does not change any field.
    /// </summary>
    public void SendLookRankMessage()
    {
        CG_LookZhanJiaRankAsk msg = new CG_LookZhanJiaRankAsk();
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Recomputes m_CanNext with the same rule as the CurCSChapterId setter, without writing
    /// preferences.
    /// </summary>
    public void SetCanNext()
    {
        if (m_CurCSChapterId >= GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ShenWangZhanJiaCsChapter))
        {
            m_CanNext = true;
        }
        else
        {
            m_CanNext = false;
        }
    }

    /// <summary>
    /// Returns the stored reward record for the painting id or a fresh default with num 0 and
    /// status 0; the default is not added to the list, so changing it does not change stored state.
    /// </summary>
    public SMDPaintingRewData GetSMDPaintingRewData(int nPaintingId)
    {
        for (int i = 0; i < m_ZhanJiaPaintingData.PaintingRewDataList.Count; i++)
        {
            if (nPaintingId == m_ZhanJiaPaintingData.PaintingRewDataList[i].TabId)
            {
                return m_ZhanJiaPaintingData.PaintingRewDataList[i];
            }
        }
        SMDPaintingRewData rewData = new SMDPaintingRewData();
        rewData.TabId = nPaintingId;
        rewData.num = 0;
        rewData.RewStatus = 0;
        return rewData;
    }

    public void SetPaintingExp(int exp)
    {
        m_ZhanJiaPaintingData.PaintingExp = exp;
    }

    public void SetPaintingLevel(int level)
    {
        m_ZhanJiaPaintingData.PaintingLevel = level;
    }

    /// <summary>
    /// Replaces every stored record with the same TabId; a record not already stored is not added.
    /// </summary>
    public void SetPaintRewData(SMDPaintingRewData data)
    {
        for (int i = 0; i < m_ZhanJiaPaintingData.PaintingRewDataList.Count; i++)
        {
            if (data.TabId == m_ZhanJiaPaintingData.PaintingRewDataList[i].TabId)
            {
                m_ZhanJiaPaintingData.PaintingRewDataList[i] = data;
            }
        }
    }

    /// <summary>
    /// Upserts each incoming record by TabId, replacing all matches or appending when none exists.
    /// </summary>
    public void SysPaintingMission(List<SMDPaintingRewData> vList)
    {
        for (int i = 0; i < vList.Count; i++)
        {
            bool found = false;
            for (int j = 0; j < m_ZhanJiaPaintingData.PaintingRewDataList.Count; j++)
            {
                if (m_ZhanJiaPaintingData.PaintingRewDataList[j].TabId == vList[i].TabId)
                {
                    found = true;
                    m_ZhanJiaPaintingData.PaintingRewDataList[j] = vList[i];
                }
            }
            if (!found)
            {
                m_ZhanJiaPaintingData.PaintingRewDataList.Add(vList[i]);
            }
        }
    }

    /// <summary>
    /// Replaces both claimed-level lists with the server's lists.
    /// </summary>
    public void SysRewardLevelList(List<int> rewardLevelList, List<int> payRewardLevelList)
    {
        m_ZhanJiaPaintingData.RewardLevelList.Clear();
        m_ZhanJiaPaintingData.RewardLevelList.AddRange(rewardLevelList);
        m_ZhanJiaPaintingData.PayRewardLevelList.Clear();
        m_ZhanJiaPaintingData.PayRewardLevelList.AddRange(payRewardLevelList);
    }

    public void SysPaintingPayId(int RMBid)
    {
        m_ZhanJiaPaintingData.PaintingPayId = RMBid;
    }

    public void SysZhanJiaPaintingData(SMDZhanJiaPainting vData)
    {
        m_ZhanJiaPaintingData = vData;
    }

    /// <summary>
    /// No hint before season 2. Odd seasons use levels from 1 and even seasons from 1001; season 3
    /// at painting level 5 checks levels 1 to 5, and season 4 checks 1001 to 1005. A level missing
    /// from the free claimed list shows the hint, and so does a level missing from the paid claimed
    /// list once PaintingPayId is above 0.
    /// </summary>
    public bool CheckZhanJiaPaintingRewardRedPoint()
    {
        bool show = false;
        if (m_CurrSeasonId < 2)
        {
            return show;
        }
        int startLevel = m_CurrSeasonId % 2 == 1 ? 0 : 1000;
        int paintingLevel = m_ZhanJiaPaintingData.PaintingLevel;
        for (int level = startLevel + 1; level <= startLevel + paintingLevel; level++)
        {
            if (!m_ZhanJiaPaintingData.RewardLevelList.Contains(level))
            {
                show = true;
                break;
            }
            if (m_ZhanJiaPaintingData.PaintingPayId > 0)
            {
                if (!m_ZhanJiaPaintingData.PayRewardLevelList.Contains(level))
                {
                    show = true;
                    break;
                }
            }
        }
        return show;
    }

    /// <summary>
    /// missType -1 selects every mission row, otherwise only rows whose MissTimeType matches.
    /// </summary>
    public bool CheckZhanJiaPaintingMissionRedPoint(int missType = -1)
    {
        bool show = false;
        List<Tab_ShenWangZhanJiaPaintingMiss> missList = new List<Tab_ShenWangZhanJiaPaintingMiss>();
        List<Tab_ShenWangZhanJiaPaintingMiss> allMissList = DataInstance<Tab_ShenWangZhanJiaPaintingMiss>.Instance.ListData;
        for (int i = 0; i < allMissList.Count; i++)
        {
            Tab_ShenWangZhanJiaPaintingMiss missTab = allMissList[i];
            if (missTab.MissTimeType == missType || missType == -1)
            {
                missList.Add(missTab);
            }
        }
        // A mission shows the hint when its reward status is not 1 and its progress num has
        // reached MissNum; missions with no stored record use the default from
        // GetSMDPaintingRewData with progress 0.
        for (int i = 0; i < missList.Count; i++)
        {
            SMDPaintingRewData rewData = GetSMDPaintingRewData(missList[i].ID);
            bool rewarded = rewData.RewStatus == 1;
            bool reached = rewData.num >= missList[i].MissNum;
            if (!rewarded && reached)
            {
                show = true;
                break;
            }
        }
        return show;
    }
}
