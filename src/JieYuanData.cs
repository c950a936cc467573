/*
 * Holds the client-side JieYuan state: a bag list, an equipped list, per-component strengthen
 * level and exp, and the equipped items grouped by suit id. FillJieYuanData loads a full server
 * snapshot, and the Refresh*, Add* and Delete* methods then apply single changes to the same
 * lists. Each query looks rows up in Tab_JieYuanBase by item Id, where Component is a 1-based slot
 * also used as an index into the strengthen lists and the unlock-level list. On top of these lists
 * sit sort comparers, red-point checks, compound checks and combat-power totals. m_JieYuanSuitDict
 * is derived from EquipList, so any change to EquipList must be followed by UpdateJieYuanSuitDict.
 */
using System.Collections.Generic;
using Shark;

public class JieYuanData
{

    /// <summary>
    /// Last snapshot passed to FillJieYuanData; the public lists are filled from it but then change
    /// on their own through the Refresh and Add methods.
    /// </summary>
    private SMDJieYuanData m_Data;
    /// <summary>
    /// Backed by m_CurrentItemId, which starts at -1.
    /// </summary>
    public int CurrentItemId { get { return m_CurrentItemId; } set { m_CurrentItemId = value; } }

    public Dictionary<int, List<SMDJieYuanItemUnit>> JieYuanSuitDict { get { return m_JieYuanSuitDict; } }


    /// <summary>
    /// The lists below are created once in the constructor and refilled in place, so a reference
    /// taken from a property stays the live list.
    /// </summary>
    private List<SMDJieYuanItemUnit> m_BagList;
    public List<SMDJieYuanItemUnit> BagList { get { return m_BagList; } }

    private List<SMDJieYuanItemUnit> m_EquipList;
    public List<SMDJieYuanItemUnit> EquipList { get { return m_EquipList; } }
    
    /// <summary>
    /// Indexed by Component - 1: the entry at index 0 belongs to component 1. StrengthenExp uses
    /// the same indexing.
    /// </summary>
    private List<int> m_StrengthenLevel;
    public List<int> StrengthenLevel { get { return m_StrengthenLevel; } }

    private List<int> m_StrengthenExp;
    public List<int> StrengthenExp { get { return m_StrengthenExp; } }


    private int m_CurrentItemId = -1;
    // 强化弹窗指定ID
    public int LevelUpSelectComponent = -1;

    // 等级解锁
    public List<int> m_UnLockLevel = new List<int> { 450,440,430,420,410,400,390,380,380,380 };

    /// <summary>
    /// Maps a suit id to the equipped units whose Tab_JieYuanBase row carries that SuitId. Rebuilt
    /// from EquipList by UpdateJieYuanSuitDict.
    /// </summary>
    private Dictionary<int, List<SMDJieYuanItemUnit>> m_JieYuanSuitDict;

    public JieYuanData()
    {
        // Gives m_Data and every list a non-null starting value, so queries called before the
        // first FillJieYuanData see empty collections.
        m_Data = new SMDJieYuanData();
        m_BagList = new List<SMDJieYuanItemUnit>();
        m_EquipList = new List<SMDJieYuanItemUnit>();
        m_StrengthenLevel = new List<int>();
        m_StrengthenExp = new List<int>();
        m_JieYuanSuitDict = new Dictionary<int, List<SMDJieYuanItemUnit>>();
    }

    public void FillJieYuanData(SMDJieYuanData nData)
    {
        // Clear then AddRange copies the snapshot's entries into the existing lists rather than
        // swapping in the snapshot's own lists.
        m_Data = nData;
        // 背包数据
        m_BagList.Clear();
        m_BagList.AddRange(m_Data.BagList);
        // 装备数据
        m_EquipList.Clear();
        m_EquipList.AddRange(m_Data.EquipList);
        // 强化数据
        m_StrengthenLevel.Clear();
        m_StrengthenLevel.AddRange(m_Data.JieYuanStrengthenLevel);

        m_StrengthenExp.Clear();
        m_StrengthenExp.AddRange(m_Data.JieYuanStrengthenExp);

        // The suit grouping depends on EquipList, so it is rebuilt last, after the equip list is
        // filled.
        UpdateJieYuanSuitDict();
    }

    /// <summary>
    /// Clears the IsNew flag on every non-null unit in both the bag and the equipped list.
    /// </summary>
    public void RefreshNewState()
    {
        for (int i = 0; i < BagList.Count; i++)
        {
            var tmp = BagList[i];
            if (tmp == null)
                continue;
            tmp.IsNew = false;
        }

        for (int i = 0; i < EquipList.Count; i++)
        {
            var tmp = EquipList[i];
            if (tmp == null)
                continue;
            tmp.IsNew = false;
        }
    }

    // 刷新装备
    public void RefreshEquip(long vGuid)
    {
        // Equips the bag unit with this Guid. If another unit already holds the same Component,
        // that unit goes back to the bag before the new one is appended to EquipList. An unknown
        // Guid changes nothing.
        for (int i = 0; i < BagList.Count; i++)
        {
            var unit = BagList[i];
            if (unit.Guid == vGuid)
            {
                //装备
                BagList.RemoveAt(i);

                // 1 从背包中取装备和装备槽的装备 
                var tabData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unit.Id);
                if (tabData == null)
                    return;

                for (int j = 0; j < EquipList.Count; j++)
                {
                    var unitEquip = EquipList[j];
                    var tabEquip = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unitEquip.Id);
                    if (tabEquip == null)
                        return;
                    // Only the first equipped unit with the same component is swapped out; the
                    // break keeps the scan from touching the list after RemoveAt.
                    if (tabEquip.Component == tabData.Component)
                    {
                        EquipList.RemoveAt(j);
                        BagList.Add(unitEquip);
                        break;
                    }
                }
                EquipList.Add(unit);

                UpdateJieYuanSuitDict();
                // Returning here also prevents the outer loop from going on with indices shifted
                // by the RemoveAt.
                return;
            }
        }
    }

    //  刷新卸下装备
    public void RefreshUnEquip(long vGuid)
    {
        // Moves the equipped unit with this Guid to the end of the bag and then regroups suits.
        // Null entries are skipped, and an unknown Guid leaves both lists as they are.
        for (int i = 0; i < EquipList.Count; i++)
        {
            var unit = EquipList[i];
            if (unit == null) continue;
            if (unit.Guid == vGuid)
            {
                EquipList.RemoveAt(i);
                BagList.Add(unit);

                UpdateJieYuanSuitDict();
                return;
            }
        }
    }

    // 刷新升级
    public void RefreshLevelUp(GC_JieYuanLevelUp_Ret vMsg)
    {
        // Component is 1-based: Component 3 writes index 2. A component outside the list's range
        // is ignored instead of throwing.
        var index = vMsg.Component - 1;
        if (index < 0 || index >= m_StrengthenLevel.Count)
            return;
        m_StrengthenLevel[index] = vMsg.EquipLevel;
        m_StrengthenExp[index] = vMsg.EquipExp;
    }

    // 通过Guid获取物品
    public SMDJieYuanItemUnit GetJieYuanItemInBagByGuid(long lGuid)
    {
        // Linear scan that returns the first bag unit with a matching Guid, or null. The
        // equip-list version below works the same way.
        for (int i = 0; i < m_BagList.Count; i++)
        {
            if (m_BagList[i].Guid == lGuid)
            {
                return m_BagList[i];
            }
        }
        return null;
    }
    
    // 通过Guid获取物品
    public SMDJieYuanItemUnit GetJieYuanItemInEquipByGuid(long lGuid)
    {
        for (int i = 0; i < m_EquipList.Count; i++)
        {
            if (m_EquipList[i].Guid == lGuid)
            {
                return m_EquipList[i];
            }
        }
        return null;
    }

    public SMDJieYuanItemUnit GetJieYuanItemInEquipByComponent(EJieYuanComponent nComponent)
    {
        // CheckEquip(component) scans the same list first, so a component with nothing equipped
        // returns null without reading the loop below.
        if (CheckEquip(nComponent))
        {
            for (int i = 0; i < EquipList.Count; i++)
            {
                var unit = EquipList[i];
                if (unit == null)
                    continue;
                var tabData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unit.Id);
                if (tabData == null)
                    continue;
                if (tabData.Component == (int)nComponent)
                {
                    return unit;
                }
            }
            return null;
        }
        return null;
    }

    /// <summary>
    /// Accepts components 1 to 10 only; anything outside that, or beyond what the server sent,
    /// reads as level 0.
    /// </summary>
    public int GetJieYuanStrengthenLevel(int nComponent)
    {
        if (nComponent < 1 || nComponent > 10)
            return 0;
        else if(nComponent-1 < this.m_StrengthenLevel.Count)
        {
            return this.m_StrengthenLevel[nComponent - 1];
        }
        return 0;
    }

    public int GetJieYuanStrengthenExp(int nComponent)
    {
        if (nComponent < 1 || nComponent > 10)
            return 0;
        else if (nComponent-1 < this.m_StrengthenLevel.Count)
        {
            return this.m_StrengthenExp[nComponent - 1];
        }
        return 0;
    }

    public int GetActiveSuitCount(int nSuitId)
    {
        int nCount = 0;
        if (this.m_JieYuanSuitDict.ContainsKey(nSuitId))
        {
            // Integer division by two: 5 equipped pieces of one suit give 2, and 1 piece gives 0.
            nCount = (int)(this.m_JieYuanSuitDict[nSuitId].Count / 2);
        }
        return nCount;
    }

    public int GetSuitEquipCount(int nSuitId)
    {
        int nCount = 0;
        if (this.m_JieYuanSuitDict.ContainsKey(nSuitId))
        {
            nCount = this.m_JieYuanSuitDict[nSuitId].Count;
        }
        return nCount;
    }

    /// <summary>
    /// Returns the table Component for the unit, or -1 when the unit is null or its Id has no
    /// Tab_JieYuanBase row.
    /// </summary>
    public int GetJieYuanComponent(SMDJieYuanItemUnit vUnit)
    {
        if (vUnit != null)
        {
            var data = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
            if (data != null)
                return data.Component;
        }
        return -1;
    }

    // 节元属性图标名称
    public static string GetJieYuanComponentName(EJieYuanComponent nComponent)
    {
        // Each component maps to its own client dictionary string; any value without a case, such
        // as EJYC_NULL, returns an empty string.
        string ss = string.Empty;
        switch (nComponent)
        {
            case EJieYuanComponent.EJYC_BODY:
                ss = StrDictionary.GetClientDictionaryString(25607);
                break;
            case EJieYuanComponent.EJYC_ARMS:
                ss = StrDictionary.GetClientDictionaryString(25608);
                break;
            case EJieYuanComponent.EJYC_LEG:
                ss = StrDictionary.GetClientDictionaryString(25609);
                break;
            case EJieYuanComponent.EJYC_HEAD:
                ss = StrDictionary.GetClientDictionaryString(25610);
                break;
            case EJieYuanComponent.EJYC_ACCESSORY:
                ss = StrDictionary.GetClientDictionaryString(25611);
                break;
            case EJieYuanComponent.EJYC_ATTACK:
                ss = StrDictionary.GetClientDictionaryString(25612);
                break;
            case EJieYuanComponent.EJYC_DEFENCE:
                ss = StrDictionary.GetClientDictionaryString(25613);
                break;
            case EJieYuanComponent.EJYC_HIT:
                ss = StrDictionary.GetClientDictionaryString(25614);
                break;
            case EJieYuanComponent.EJYC_DODGE:
                ss = StrDictionary.GetClientDictionaryString(25615);
                break;
            case EJieYuanComponent.EJYC_CRIT:
                ss = StrDictionary.GetClientDictionaryString(25616);
                break;
        }
        return ss;
    }
    /// <summary>
    /// Groups components into three labels: BODY alone; ARMS, LEG and HEAD together; and the six
    /// remaining components together. Unlisted values return an empty string.
    /// </summary>
    public static string GetJieYuanComponentTypeName(EJieYuanComponent nComponent)
    {
        string ss = string.Empty;
        switch (nComponent)
        {
            case EJieYuanComponent.EJYC_BODY:
                ss = StrDictionary.GetClientDictionaryString(25555);
                break;
            case EJieYuanComponent.EJYC_ARMS:
            case EJieYuanComponent.EJYC_LEG:
            case EJieYuanComponent.EJYC_HEAD:
                ss = StrDictionary.GetClientDictionaryString(25554);
                break;
            case EJieYuanComponent.EJYC_ACCESSORY:
            case EJieYuanComponent.EJYC_ATTACK:
            case EJieYuanComponent.EJYC_DEFENCE:
            case EJieYuanComponent.EJYC_HIT:
            case EJieYuanComponent.EJYC_DODGE:
            case EJieYuanComponent.EJYC_CRIT:
                ss = StrDictionary.GetClientDictionaryString(25553);
                break;
        }
        return ss;
    }

    /// <summary>
    /// Counts bag units with this table Id; equipped units are not counted.
    /// </summary>
    public int GetJieYuanItemCountById(int nId)
    {
        int nCount = 0;
        for (int i = 0; i < BagList.Count; i++)
        {
            var ss = BagList[i];
            if (ss == null)
                continue;
            if (ss.Id == nId)
            {
                nCount++;
            }
        }
        return nCount;
    }

    /// <summary>
    /// Collects bag Guids for this Id in bag order and stops once nNeedCount are gathered. If the
    /// bag has fewer, the list comes back short, and nNeedCount 0 gives an empty list.
    /// </summary>
    public List<long> GetJieYuanCompoundMaterialsGuidById(int nId, int nNeedCount)
    {
        List<long> list = new List<long>();
        for (int i = 0; i < BagList.Count; i++)
        {
            var ss = BagList[i];
            if (ss == null)
                continue;
            // The limit is tested before the Id match, so the list never grows past nNeedCount
            // when that value is zero or more.
            if (list.Count == nNeedCount)
            {
                break;
            }
            if (ss.Id == nId)
            {
                list.Add(ss.Guid);
            }
        }
        return list;
    }

    // 模块1  查找指定部位的节元单位
    public bool FindItemByComponetInBag(EJieYuanComponent vComponent)
    {
        // True when the bag holds a unit for this component and the player's level reaches
        // m_UnLockLevel[Component - 1]. For example, component 1 needs level 450 or more.
        if (vComponent < EJieYuanComponent.EJYC_BODY || vComponent >= EJieYuanComponent.EJYC_MAX)
        {
            return false;
        }
        for (int i = 0; i < BagList.Count; i++)
        {
            var tmpUnit = BagList[i];
            // A bag unit whose Id has no table row stops the whole search with false, even if a
            // later unit would match.
            var tmpTab = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(tmpUnit.Id);
            // 是null 表格错误
            if (tmpTab == null)
                return false;

            if (tmpTab.Component == (int)vComponent)
            {
                var tmpEb = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                if (tmpEb >= m_UnLockLevel[tmpTab.Component - 1])
                {
                    return true;
                }
            }
        }
        return false;
    }

    // 添加背包 列表
    public void AddJieYuanItem(List<SMDJieYuanItemUnit> itemList)
    {
        // Both overloads append to the bag without any size check against IsBagFull and then fire
        // Event_UpdateJieYuanBagList.
        m_BagList.AddRange(itemList);
        //加载完成之后更新红点 
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJieYuanBagList);
    }

    public void AddJieYuanItem(SMDJieYuanItemUnit item)
    {
        m_BagList.Add(item);
        //加载完成之后更新红点 
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJieYuanBagList);
    }

    /// <summary>
    /// For each Guid, removes only the first bag unit that matches and then moves on to the next
    /// Guid. A Guid with no match is skipped. The update event fires once at the end, and not at
    /// all for a null or empty list.
    /// </summary>
    public void DeleteJieYuanUnit(List<long> list)
    {
        if(list == null || list.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < list.Count; i++)
        {
            long tmpGuid = list[i];
            for (int j = 0; j < m_BagList.Count; j++)
            {
                var tmpUnit = m_BagList[j];
                if (tmpUnit == null)
                    continue;
                if (tmpUnit.Guid == tmpGuid)
                {
                    m_BagList.RemoveAt(j);
                    break;
                }
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJieYuanBagList);

    }


    public void UpdateJieYuanSuitDict()
    {
        // Rebuilt from scratch, so units that were unequipped since the last call drop out. Units
        // whose Id has no table row are left out of every suit.
        m_JieYuanSuitDict.Clear();

        for (int index = 0; index < m_EquipList.Count; index++)
        {
            SMDJieYuanItemUnit itemUnit = m_EquipList[index];
            Tab_JieYuanBase tabData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(itemUnit.Id);
            if (tabData == null)
            {
                continue;
            }

            if (m_JieYuanSuitDict.ContainsKey(tabData.SuitId))
            {
                m_JieYuanSuitDict[tabData.SuitId].Add(itemUnit);
            }
            else
            {
                List<SMDJieYuanItemUnit> list = new List<SMDJieYuanItemUnit>();
                list.Add(itemUnit);
                m_JieYuanSuitDict.Add(tabData.SuitId, list);
            }
        }
    }

    // 是否可以分解
    public bool CanDecomposeUnit(SMDJieYuanItemUnit vUnit)
    {
       // Returns true only for units whose table Component is EJYC_NULL. Every other path,
       // including a missing row, returns false.
       Shark.Tab_JieYuanBase jieBase =  DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
       if(jieBase == null)
        {
            return false;
        }
       else if(jieBase.Component == (int)EJieYuanComponent.EJYC_NULL)
        {
            return true;
        }
       else if(jieBase.Component < (int)EJieYuanComponent.EJYC_BODY || jieBase.Component >= (int)EJieYuanComponent.EJYC_MAX)
        {
            return false;
        }
       else if(jieBase.Quality >= (int)EJieYuanQuality.EJYQ_YELLOW)
        {
            return false;
        }

       return false;
    }

    /// <summary>
    /// Comparer for sorting. Units with no table row go last. Next, units the player can equip by
    /// level come first. Then units whose slot is not yet filled come before those with an equipped
    /// match. Non-NULL components come before EJYC_NULL ones. Within non-NULL, order is quality
    /// high to low, then component ascending, then suit id descending.
    /// </summary>
    public int CompareTo(SMDJieYuanItemUnit vUnit1, SMDJieYuanItemUnit vUnit2)
    {
        Tab_JieYuanBase t1 = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit1.Id);
        if (t1 == null)
        {
            return 1;
        }

        Tab_JieYuanBase t2 = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit2.Id);
        if (t2 == null)
        {
            return -1;
        }

        bool bCanEquip1 = CanEquip(vUnit1);
        bool bCanEquip2 = CanEquip(vUnit2);
        if (bCanEquip1 != bCanEquip2)
        {
            return bCanEquip1 ? -1 : 1;
        }

        // CheckEquip also returns true for EJYC_NULL units, so those count as equipped at this
        // step.
        bool bEquiped1 = CheckEquip(vUnit1);
        bool bEquiped2 = CheckEquip(vUnit2);
        if (bEquiped1 != bEquiped2)
        {
            return bEquiped1 ? 1 : -1;
        }

        // 非套装 排序
        if (t1.Component != (int)EJieYuanComponent.EJYC_NULL && t2.Component != (int)EJieYuanComponent.EJYC_NULL)
        {
            if (t1.Quality != t2.Quality)
                return t1.Quality > t2.Quality ? -1 : 1;
            if (t1.Component != t2.Component)
            {
                return t1.Component < t2.Component ? -1 : 1;
            }
            if (t1.SuitId != t2.SuitId)
            {
                return t1.SuitId > t2.SuitId ? -1 : 1;
            }
            return 0;
        }
        // 套装排序
        else if (t1.Component == (int)EJieYuanComponent.EJYC_NULL && t2.Component != (int)EJieYuanComponent.EJYC_NULL)
        {
            return 1;
        }
        else if (t1.Component != (int)EJieYuanComponent.EJYC_NULL && t2.Component == (int)EJieYuanComponent.EJYC_NULL)
        {
            return -1;
        }

        // Two EJYC_NULL pieces sort by higher quality; equal quality compares as equal.
        if (t1.Quality != t2.Quality)
            return t1.Quality > t2.Quality ? -1 : 1;
        return 0;
    }

    /// <summary>
    /// Orders by table Component ascending. A unit with a missing row is placed after the other,
    /// and the first unit is checked first.
    /// </summary>
    public int CompareByComponent(SMDJieYuanItemUnit vUnit1, SMDJieYuanItemUnit vUnit2)
    {
        Tab_JieYuanBase t1 = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit1.Id);
        if (t1 == null)
        {
            return 1;
        }

        Tab_JieYuanBase t2 = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit2.Id);
        if (t2 == null)
        {
            return -1;
        }

        if (t1.Component != t2.Component)
        {
            return t1.Component < t2.Component ? -1 : 1;
        }
        return 0;
    }
    
    /// <summary>
    /// True when an equipped unit shares this unit's Component, and always true for EJYC_NULL. A
    /// null equipped entry or a missing row ends the scan with false instead of being skipped.
    /// </summary>
    public bool CheckEquip(SMDJieYuanItemUnit vUnit)
    {
        if (vUnit == null)
            return false;

        var tabData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
        if (tabData == null)
            return false;
        if (tabData.Component == (int)EJieYuanComponent.EJYC_NULL)
            return true;

        for (int i = 0; i < EquipList.Count; i++)
        {
            var tmp = EquipList[i];
            if (tmp == null)
                return false;
            var tabEquip = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(tmp.Id);
            if (tabEquip == null)
                return false;
            if (tabEquip.Component == tabData.Component)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Unlike the unit overload, this one skips null entries and missing rows and keeps scanning.
    /// </summary>
    public bool CheckEquip(EJieYuanComponent nComponent)
    {
        for (int i = 0; i < EquipList.Count; i++)
        {
            var tmp = EquipList[i];
            if (tmp == null)
                continue;
            var tabEquip = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(tmp.Id);
            if (tabEquip == null)
                continue;
            if (tabEquip.Component == (int)nComponent)
            {
                return true;
            }
        }
        return false;
    }

	/// <summary>
	/// Requires a real component and a player level at or above m_UnLockLevel[Component - 1].
	/// Component 3 reads index 2, which is 430.
	/// </summary>
	private bool CanEquip(SMDJieYuanItemUnit vUnit)
	{
        if (vUnit == null)
            return false;

        var tabData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
        if (tabData == null)
            return false;
        if (tabData.Component == (int)EJieYuanComponent.EJYC_NULL)
            return false;
        var level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        if (level >= m_UnLockLevel[tabData.Component- 1])
        {
            return true;
        }
        return false;
    }

    // 检测碎片是否已经满足 合成条件
    public bool CanCompoundJieYuan(int nId, bool bShowTips = false)
    {
        // Checks a Tab_ItemCompoundBase recipe. The first two requirement ids must be
        // non-negative. RequireIDList[0] is counted in the JieYuan bag, RequireIDList[1] in the
        // general BackPack, and RequireIDList[2] in the JieYuan bag only when it is positive.
        Tab_ItemCompoundBase itemInfo = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(nId);
        if (itemInfo == null)
            return false;

        // Type is divided by 100 with integer division, so a Type of 305 compares as 3 against the
        // piece value.
        if (itemInfo.Type / 100 != (int)EJieYuanItemType.EJYIT_PIECE)
        {
            return false;
        }
        if (itemInfo.RequireIDList[0] < 0)
        {
            return false;
        }
        if (itemInfo.RequireIDList[1] < 0)
        {
            return false;
        }


        int count = GetJieYuanItemCountById(itemInfo.RequireIDList[0]);
        if (count < itemInfo.RequireNumList[0])
        {
            if (bShowTips)
            {
                // Every shortage shows the same tip, and only when bShowTips is set.
                MessageTipManager.ShowTips(25550);
            }
            return false;
        }
        int requestCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemInfo.RequireIDList[1]);
        if (requestCount < itemInfo.RequireNumList[1])
        {
            if (bShowTips)
            {
                MessageTipManager.ShowTips(25550);
            }
            return false;
        }
        // 添加进阶石
        if(itemInfo.RequireIDList[2] > 0)
        {
            int stoneCount = GetJieYuanItemCountById(itemInfo.RequireIDList[2]);
            if (stoneCount < itemInfo.RequireNumList[2])
            {
                if (bShowTips)
                {
                    MessageTipManager.ShowTips(25550);
                }
                return false;
            }
        }

        return true;
    }

    //------红点相关
    public bool FindEquipItemById(int nId)
    {
        // True when any non-null equipped unit has this table Id.
        for (int i = 0; i < EquipList.Count; i++)
        {
            var ss = EquipList[i];
            if (ss == null)
                continue;
            if (ss.Id == nId)
            {
                return true;
            }
        }
        return false;
    }
    // 总红点
    public bool CheckRedPoint()
    {
        // Evaluated in order with short-circuit ||, so the later checks run only when the earlier
        // ones are false.
        if (CheckLevelUpBtnRedPoint() || CheckEquipRedPoint() || CheckDecomposeRedPoint())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True as soon as any equipped unit passes CheckLevelUpUnitRedPoint.
    /// </summary>
    public bool CheckLevelUpBtnRedPoint()
    {
        for (int i = 0; i < EquipList.Count; i++)
        {
            var tmp = EquipList[i];
            if (tmp == null)
                continue;

            bool tag = CheckLevelUpUnitRedPoint(tmp.Id);
            if (tag)
            {
                return tag;
            }
        }
        return false;
    }
    public bool CheckLevelUpUnitRedPoint(int baseId)
    {
        // Needs both enough JieYuan points for the current level's ExpByTime and an existing next
        // level row, checked through CanJieYuanLevelUpNext.
        Tab_JieYuanBase baseTable = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(baseId);
        if (baseTable == null)
        {
            return false;
        }

        int index = baseTable.Component - 1;
        // Level-up rows are keyed Component * 1000 + level: component 3 at level 12 reads row
        // 3012.
        Tab_JieYuanLevelUp levelupTable = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(baseTable.Component * 1000 + StrengthenLevel[index]);
        if (levelupTable == null)
        {
            return false;
        }

        long curMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoney_JieYuanPoint();
        int costMoney = levelupTable.ExpByTime;

        bool b1 = curMoney >= costMoney;
        bool b2 = CanJieYuanLevelUpNext(baseId);

        if (b1 && b2)
        {
            return true;
        }

        return false;
    }

    public bool CheckEquipRedPoint()
    {
        // Both lists come from MyListPool and go back in the finally block, including on the early
        // returns inside the try.
        List<EJieYuanComponent> exitList = MyListPool<EJieYuanComponent>.Get(); //已装备部位
        List<EJieYuanComponent> noEquipList = MyListPool<EJieYuanComponent>.Get(); //未装备部位

        try
        {
            //遍历装备列表 收集已装备节元的部位列表
            for(int i=0; i<EquipList.Count; i++)
            {
                SMDJieYuanItemUnit unit = EquipList[i];
                if (unit == null)
                    continue;            
                Tab_JieYuanBase tbl = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unit.Id);
                if ( tbl == null )
                {
                    continue;
                }
                // Records the slot of each equipped unit so the next loop can find the empty ones.
                exitList.Add((EJieYuanComponent)tbl.Component);
            }

            //所有非空部位
            EJieYuanComponent start = EJieYuanComponent.EJYC_BODY;
            EJieYuanComponent end = EJieYuanComponent.EJYC_MAX;

            //收集未装备部位列表
            for (int i = (int)start; i < (int)end; i++)
            {
                EJieYuanComponent com = (EJieYuanComponent)i;
                // Skips EJYC_NULL and anything below it, in case the start value is not above it.
                if(com <= EJieYuanComponent.EJYC_NULL)
                    continue;

                if( !exitList.Contains(com) )
                {
                    noEquipList.Add(com);
                }
            }

            // Every slot is filled, so there is nothing to suggest.
            if(noEquipList.Count == 0)
            {
                return false;
            }

            //遍历背包节元 存在 满足未穿戴部位的节元 且玩家等级满足  节元解锁等级

            for(int i=0; i<noEquipList.Count; i++)
            {
                EJieYuanComponent com = noEquipList[i];
                for(int j=0; j<BagList.Count; j++)
                {
                    SMDJieYuanItemUnit unit = BagList[j];
                    if (unit == null)
                        continue;


                    Tab_JieYuanBase tbl = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(unit.Id);
                    if ( tbl == null )
                    {
                        continue;
                    }
                    // A bag unit fits an empty slot only if the player's level reaches the
                    // UnLockLevel on its own table row. This check does not use m_UnLockLevel.
                    if (tbl.Component == (int)com)
                    {
                        var level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                        if (level >= tbl.UnLockLevel)
                        {
                            return true;
                        }
                    }
                }
            }

        }
        catch (System.Exception e)
        {
            // Any exception is logged and the method falls through to return false.
            LogModule.ErrorLog(e.ToString());
        }
        finally
        {
            MyListPool<EJieYuanComponent>.Recycle(exitList);
            MyListPool<EJieYuanComponent>.Recycle(noEquipList);
        }

        return false;
    }

    // 判断当前操作列表里是否有分解项
    public bool CheckDecomposeRedPoint()
    {
        // True when the bag holds any unit with an EJYC_NULL component, the same case
        // CanDecomposeUnit accepts.
        for(int i = 0; i < m_BagList.Count; i++)
        {
            Tab_JieYuanBase tableUnit = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_BagList[i].Id);
            if (tableUnit.Component == (int)EJieYuanComponent.EJYC_NULL)
            {
                return true;
            }
        }

        return false;
    }

    //-----------------------

    // 总计战力-已装备
    public int GetTotalCombatPowerByEquip()
    {
        // Sum of the per-unit base attribute power of every equipped unit and the power of the
        // suit tiers reached.
        int nCombatPowerByBasic = GetBasicCombatPowerByAllEquip();
        int nCombatPowerBySuit = GetSuitCombatPowerByAllEquip();
        return nCombatPowerByBasic + nCombatPowerBySuit;
    }

    // 基础战力-已装备
    private int GetBasicCombatPowerByAllEquip()
    {
        // Adds GetBasicCombatPowerByUnit for each non-null equipped unit.
        int nCombatPower = 0;
        for (int i = 0; i < EquipList.Count; i++)
        {
            SMDJieYuanItemUnit vUnit = EquipList[i];
            if (vUnit == null)
                continue;
            nCombatPower += GetBasicCombatPowerByUnit(vUnit);
        }
        return nCombatPower;
    }

    // 套装战力-已装备
    private int GetSuitCombatPowerByAllEquip()
    {
        // 统计套装加成属性战力数值
        float nCombatPower = 0;
        // Only suits with equipped units are keys here, so this depends on UpdateJieYuanSuitDict
        // having run after the last equip change.
        foreach (int suitId in this.m_JieYuanSuitDict.Keys)
        {
            int nNewSuitId = suitId;
            Tab_JieYuanSuitInfo tabSuitInfo = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(nNewSuitId);
            if (tabSuitInfo == null)
            {
                continue;
            }

            // 某一套装的激活件数
            int nActiveCount = tabSuitInfo.ActiveCount * 2;
            // 某一套装的OwnerList
            List<SMDJieYuanItemUnit> ownerList = this.m_JieYuanSuitDict[suitId];
            // 某一套装的已装备的节元数目
            int VecIndex = ownerList.Count;

            // 计算属性表中各件套对应的战斗力
            if (VecIndex > nActiveCount)
            {
                continue;
            }

            // Each band of two pieces unlocks one more SuitIDList entry, and the tiers add up. For
            // example, 5 pieces fall in the 4 to 5 band and add entries 0 and 1. One piece adds
            // nothing.
            if (VecIndex >= 2 && VecIndex < 4)
            {
                // 加两件套属性
                int nSuitAttrId = tabSuitInfo.SuitIDList[0];
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId);
            }
            else if (VecIndex >= 4 && VecIndex < 6)
            {
                // 加两件套属性 加四件套属性
                int nSuitAttrId01 = tabSuitInfo.SuitIDList[0];
                int nSuitAttrId02 = tabSuitInfo.SuitIDList[1];
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId01);
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId02);
            }
            else if (VecIndex >= 6 && VecIndex < 8)
            {
                // 加两件套属性 加四件套属性 加六件套属性
                int nSuitAttrId01 = tabSuitInfo.SuitIDList[0];
                int nSuitAttrId02 = tabSuitInfo.SuitIDList[1];
                int nSuitAttrId03 = tabSuitInfo.SuitIDList[2];
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId01);
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId02);
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId03);
            }
            else if (VecIndex >= 8 && VecIndex < 10)
            {
                // 加两件套属性 加四件套属性 加六件套 加八件套 
                int nSuitAttrId01 = tabSuitInfo.SuitIDList[0];
                int nSuitAttrId02 = tabSuitInfo.SuitIDList[1];
                int nSuitAttrId03 = tabSuitInfo.SuitIDList[2];
                int nSuitAttrId04 = tabSuitInfo.SuitIDList[3];
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId01);
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId02);
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId03);
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId04);
            }
            else if (VecIndex == 10)
            {
                int nSuitAttrId01 = tabSuitInfo.SuitIDList[0];
                int nSuitAttrId02 = tabSuitInfo.SuitIDList[1];
                int nSuitAttrId03 = tabSuitInfo.SuitIDList[2];
                int nSuitAttrId04 = tabSuitInfo.SuitIDList[3];
                int nSuitAttrId05 = tabSuitInfo.SuitIDList[4];
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId01);
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId02);
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId03);
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId04);
                nCombatPower += this.GetSuitAttrCombatPower(nSuitAttrId05);
            }
        }
        // Truncated to int once, after all suits have been summed as float.
        return (int)nCombatPower;
    }

    // 计算单个节元的基础战力
    public int GetBasicCombatPowerByUnit(SMDJieYuanItemUnit vUnit)
    {
        // For each base attribute with a non-negative id and value, adds value times the
        // attribute's Ratio, truncated per attribute. For example, a value of 100 with Ratio 1.5
        // adds 150.
        Tab_JieYuanBase Info = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vUnit.Id);
        if (Info == null)
            return 0;

        int nCombatPower = 0;
        for (int i = 0; i < Info.BaseAttrIdList.Count; i++)
        {
            int nAttrId = Info.BaseAttrIdList[i];
            if (nAttrId < 0)
                continue;
            int nAttrValue = Info.BaseAttrValueList[i];
            if (nAttrValue < 0)
                continue;
            // 乘以属性表中的战力系数
            Tab_AttrPowerBase attrTab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(nAttrId);
            int nCombatPowerUnit = (int)(nAttrValue * attrTab.Ratio);
            nCombatPower += nCombatPowerUnit;
        }
        return nCombatPower;
    }

    private int GetSuitAttrCombatPower(int nSuitAttrId)
    {
        float nCombatPower = 0;
        // Adds CalcCombatPowerByAdd for every attribute with a non-negative id in this suit tier,
        // summed as float and truncated at the end. A missing tier row gives 0.
        Tab_JieYuanSuit Info = DataInstance<Tab_JieYuanSuit>.Instance.GetDataById(nSuitAttrId);
        if (Info == null)
        {
            return 0;
        }
        for (int i = 0; i < Info.AttrIdList.Count; i++)
        {
            int nAttrId = Info.AttrIdList[i];
            int nAttrValue = Info.AttrValueList[i];
            if (nAttrId < 0)
            {
                continue;
            }
            // 计算战力 
            nCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(nAttrValue, nAttrId);
        }
        return (int)nCombatPower;
    }

    /// <summary>
    /// Sums every tier listed for the suit, skipping negative tier ids and missing rows, no matter
    /// how many pieces are equipped. This gives a suit's full power for display.
    /// </summary>
    public int GetCombatPowerBySuit(int nSuitId)
    {
        float nCombatPower = 0;
        int nNewSuitId = nSuitId;
        Tab_JieYuanSuitInfo tabSuitInfo = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(nNewSuitId);
        if (tabSuitInfo == null)
        {
            return 0;
        }
        for (int i = 0; i < tabSuitInfo.SuitIDList.Count; i++)
        {
            int nAttrSuitId = tabSuitInfo.SuitIDList[i];
            if (nAttrSuitId < 0)
            {
                continue;
            }
            Tab_JieYuanSuit Info = DataInstance<Tab_JieYuanSuit>.Instance.GetDataById(nAttrSuitId);
            if (Info == null)
            {
                continue;
            }

            for (int j = 0; j < Info.AttrIdList.Count; j++)
            {
                int nAttrId = Info.AttrIdList[j];
                if (nAttrId < 0)
                {
                    continue;
                }
                int nAttrValue = Info.AttrValueList[j];
                // 计算战力
                nCombatPower += Shark.MyUtility.CalcCombatPowerByAdd(nAttrValue, Info.AttrIdList[j]);
            }

        }
        return (int)nCombatPower;
    }

    public bool IsBagFull()
    {
        // The bag counts as full at 240 units or more.
        if (m_BagList.Count >= 240)
        {
            return true;
        }
        return false;
    }

    public string SetMoneyCount()
    {
        // Scales the EMT_JEWEL amount down by powers of ten and formats the quotient with the
        // matching Utils format string.
        long gm = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MoneyType.EMT_JEWEL);
        if (gm / 10000000000000000 > 0)
        {
            return string.Format(Utils.YiYi, gm / 10000000000000000);
        }
        else if (gm / 1000000000000 > 0)
        {
            return string.Format(Utils.WanYi, gm / 1000000000000);
        }
        else if ( (gm / 100000000) > 0)
        {
            return string.Format(Utils.Yi, gm / 100000000);
        }
        else if ((gm / 1000000) > 0)
        {
            // This branch is reached at 1,000,000 or more but divides by 10,000: 2,500,000 gives
            // 250. Amounts below 1,000,000 are shown in full.
            return string.Format(Utils.Wan, gm / 10000);
        }
        else
        {
            return gm.ToString();
        }
    }

    /// <summary>
    /// 节元是否能强化下一级
    /// </summary>
    /// <param name="baseId"></param>
    /// <returns></returns>
    public bool CanJieYuanLevelUpNext(int baseId)
    {
        Tab_JieYuanBase baseUnit = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(baseId);
        if (baseUnit == null)
            return false;

        // The current level comes from the strengthen list for the unit's slot, and the next row
        // is looked up as Component * 1000 + level + 1. Component 2 at level 5 reads row 2006.
        int curLevel = StrengthenLevel[baseUnit.Component - 1];
        Tab_JieYuanLevelUp levelupNextTable = DataInstance<Tab_JieYuanLevelUp>.Instance.GetDataById(baseUnit.Component * 1000 + curLevel+1);
        if(levelupNextTable == null)
        {
            return false;
        }

        // A MaxLevelUp of 0 or less sets no cap, and then only the existence of the next row
        // decides.
        if(baseUnit.MaxLevelUp > 0)
        {
            if (baseUnit.MaxLevelUp <= curLevel)
                return false;
        }

        return true;
    }
}
