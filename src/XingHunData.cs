using System.Collections.Generic;
using Shark;

/// <summary>
/// The player's XingHun (star soul beast): its level, exp and the one shown; its traits (TeZhi)
/// worn per component with the strengthen level of each component and the trait points; and the
/// ZhuanTelvarel (specialisation) skills with their levels and points. Wearing, taking off,
/// levelling and resetting are asked of the server (CG_TeZhiOpt_Ask, CG_ZhuanTelvarelOpt_Ask).
/// </summary>
public class XingHunData
{
    /// <summary>
    /// An attribute the worn traits give.
    /// </summary>
    public class TeZhiAttr
    {
        public int AttrId;
        public long AttrValue;
    }

    public int XingHunLvl = 0;
    public int XingHunExp = 0;
    public int XingHunSelectId = -1;
    public int TeZhiPoint = 0;
    public int ZhuanTelvarelPoint = 0;
    public List<SMDTeZhiItem> TeZhiEquipList = new List<SMDTeZhiItem>();
    public List<SMDTeZhiItem> TeZhiBagList = new List<SMDTeZhiItem>();
    public List<SMDZhuanTelvarelUnitData> ZhuanTelvarelList = new List<SMDZhuanTelvarelUnitData>();
    private List<SMDTeZhiStrengthenData> m_StrengthenList = new List<SMDTeZhiStrengthenData>();
    private HashSet<int> m_ActiveStarSouls = new HashSet<int>();

    public void FillXingHunData(SMDXingHunData data)
    {
        if (data == null)
        {
            return;
        }
        XingHunLvl = data.Level;
        XingHunExp = data.Exp;
        XingHunSelectId = data.SelectId;
        if (data.SelectId > 0)
        {
            m_ActiveStarSouls.Add(data.SelectId);
        }
    }

    public bool IsActivityStarSoul(int nId)
    {
        return m_ActiveStarSouls.Contains(nId);
    }

    #region traits

    private static Tab_XingHunItemBase TeZhiTab(SMDTeZhiItem item)
    {
        return item != null ? DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(item.Id) : null;
    }

    public void UpateTeZhiEquip(SMDTeZhiItem item, bool bEquip, SMDTeZhiItem removed)
    {
        if (item == null)
        {
            return;
        }
        TeZhiEquipList.RemoveAll(x => x.Guid == item.Guid);
        TeZhiBagList.RemoveAll(x => x.Guid == item.Guid);
        if (bEquip)
        {
            TeZhiEquipList.Add(item);
            if (removed != null)
            {
                TeZhiEquipList.RemoveAll(x => x.Guid == removed.Guid);
                TeZhiBagList.Add(removed);
            }
        }
        else
        {
            TeZhiBagList.Add(item);
        }
    }

    public void UpdateTeZhiStrengthData(SMDTeZhiStrengthenData data)
    {
        if (data == null)
        {
            return;
        }
        m_StrengthenList.RemoveAll(x => x.Component == data.Component);
        m_StrengthenList.Add(data);
    }

    public void UpdateTeZhiStrengthData(List<SMDTeZhiStrengthenData> list)
    {
        for (int i = 0; list != null && i < list.Count; i++)
        {
            UpdateTeZhiStrengthData(list[i]);
        }
    }

    public SMDTeZhiStrengthenData GetTeZhiStrengthenDataByComponent(int nComponent)
    {
        return m_StrengthenList.Find(x => x.Component == nComponent);
    }

    public int GetAllTeZhiStrengthLvl()
    {
        int level = 0;
        for (int i = 0; i < m_StrengthenList.Count; i++)
        {
            level += m_StrengthenList[i].Level;
        }
        return level;
    }

    public SMDTeZhiItem GetEquipedTeZhiBuComponent(int nComponent)
    {
        return TeZhiEquipList.Find(x => TeZhiTab(x) != null && TeZhiTab(x).Component == nComponent);
    }

    public bool IsEquiped(long guid)
    {
        return TeZhiEquipList.Exists(x => x.Guid == guid);
    }

    /// <summary>
    /// A trait of this kind is better than the one worn in its component (higher quality, or the
    /// component is empty).
    /// </summary>
    public bool IsBetter(int nTeZhiId)
    {
        Tab_XingHunItemBase tab = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(nTeZhiId);
        if (tab == null || tab.Component == 0)
        {
            return false;
        }
        Tab_XingHunItemBase worn = TeZhiTab(GetEquipedTeZhiBuComponent(tab.Component));
        return worn == null || tab.Quality > worn.Quality;
    }

    public void EquipTeZhiItem(long guid)
    {
        CG_TeZhiOpt_Ask msg = new CG_TeZhiOpt_Ask();
        msg.Type = (int)CC2GSOptXingHunDataType.CC2GSOptXingHunDataType_UpTeZhi;
        msg.ItemGuid = guid;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void UnEquipTeZhiItem(long guid)
    {
        CG_TeZhiOpt_Ask msg = new CG_TeZhiOpt_Ask();
        msg.Type = (int)CC2GSOptXingHunDataType.CC2GSOptXingHunDataType_DownTeZhi;
        msg.ItemGuid = guid;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>New traits from the server go to the bag.</summary>
    public void AddTeZhiEquip(List<SMDTeZhiItem> items)
    {
        for (int i = 0; i < items.Count; i++)
        {
            SMDTeZhiItem item = items[i];
            if (item == null || IsEquiped(item.Guid))
            {
                continue;
            }
            TeZhiBagList.RemoveAll(x => x.Guid == item.Guid);
            TeZhiBagList.Add(item);
        }
    }

    /// <summary>Traits the server removed, worn or in the bag.</summary>
    public void DelTeZhiEquip(List<long> guids)
    {
        for (int i = 0; i < guids.Count; i++)
        {
            long guid = guids[i];
            TeZhiBagList.RemoveAll(x => x.Guid == guid);
            TeZhiEquipList.RemoveAll(x => x.Guid == guid);
        }
    }

    public void UpdateTeZhiPoint(int nPoint)
    {
        TeZhiPoint = nPoint;
    }

    public void UpdateZhuanTelvarelPoint(int nPoint)
    {
        ZhuanTelvarelPoint = nPoint;
    }

    /// <summary>Asks the server to strengthen the worn trait.</summary>
    public void TeZhiStrengthen(long guid)
    {
        CG_TeZhiOpt_Ask msg = new CG_TeZhiOpt_Ask();
        msg.Type = (int)CC2GSOptXingHunDataType.CC2GSOptXingHunDataType_LevelUpTeZhi;
        msg.ItemGuid = guid;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>Asks the server to break down the traits.</summary>
    public void DecomposeTeZhiItem(List<long> guids)
    {
        if (guids == null || guids.Count == 0)
        {
            return;
        }
        CG_TeZhiFenJie msg = new CG_TeZhiFenJie();
        msg.ItemGuids.AddRange(guids);
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>The empty slot of this component can take a trait from the bag.</summary>
    public bool CheckTeZhiComponeRedPoint(int nComponent)
    {
        if (GetEquipedTeZhiBuComponent(nComponent) != null)
        {
            return false;
        }
        return TeZhiBagList.Exists(x => TeZhiTab(x) != null && TeZhiTab(x).Component == nComponent);
    }

    /// <summary>Any trait red point: a better or fitting trait in the bag, or one that can level up.</summary>
    public bool CheckTeZhiRedPoint()
    {
        return CheckTeZhiBagRedPoint() || JudgeLevelUpRedPoint();
    }

    /// <summary>
    /// The traits in the bag can be broken down.
    /// </summary>
    public bool CheckTeZhiFenJieRedPoint()
    {
        return TeZhiBagList.Count > 0;
    }

    /// <summary>
    /// A trait in the bag is better than the one worn.
    /// </summary>
    public bool CheckTeZhiBagRedPoint()
    {
        return TeZhiBagList.Exists(x => IsBetter(x.Id));
    }

    /// <summary>
    /// A component's strengthen level can go up with the trait points there are.
    /// </summary>
    public bool JudgeLevelUpRedPoint()
    {
        for (int i = 0; i < TeZhiEquipList.Count; i++)
        {
            Tab_XingHunItemBase tab = TeZhiTab(TeZhiEquipList[i]);
            SMDTeZhiStrengthenData data = tab != null ? GetTeZhiStrengthenDataByComponent(tab.Component) : null;
            int level = data != null ? data.Level : 0;
            if (tab != null && level < tab.MaxLevel && TeZhiPoint >= tab.Exp)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The worn traits' attributes: the Tab_XingHunItemBase exp of each worn trait times its
    /// component's strengthen level, as the trait value.
    /// </summary>
    public List<TeZhiAttr> GetTeZhiAllAttr()
    {
        List<TeZhiAttr> list = new List<TeZhiAttr>();
        for (int i = 0; i < TeZhiEquipList.Count; i++)
        {
            Tab_XingHunItemBase tab = TeZhiTab(TeZhiEquipList[i]);
            if (tab == null)
            {
                continue;
            }
            SMDTeZhiStrengthenData data = GetTeZhiStrengthenDataByComponent(tab.Component);
            TeZhiAttr attr = new TeZhiAttr();
            attr.AttrId = tab.Component;
            attr.AttrValue = (long)tab.Exp * ((data != null ? data.Level : 0) + 1);
            list.Add(attr);
        }
        return list;
    }

    #endregion

    #region specialisation (ZhuanTelvarel)

    public void UpdateZhuanTelvarelUnit(SMDZhuanTelvarelUnitData unit)
    {
        if (unit == null)
        {
            return;
        }
        ZhuanTelvarelList.RemoveAll(x => x.Id == unit.Id);
        ZhuanTelvarelList.Add(unit);
    }

    public SMDZhuanTelvarelUnitData GetZhuanTelvarelUnit(int nId)
    {
        return ZhuanTelvarelList.Find(x => x.Id == nId);
    }

    public int GetZhuanTelvarelLvl(int nId)
    {
        SMDZhuanTelvarelUnitData unit = GetZhuanTelvarelUnit(nId);
        return unit != null ? unit.Level : 0;
    }

    public SMDZhuanTelvarelUnitData GetZhuanTelvarelUnitByPosition(int nPosition)
    {
        return ZhuanTelvarelList.Find(x =>
        {
            Tab_XingHunZhuanTelvarelBase tab = DataInstance<Tab_XingHunZhuanTelvarelBase>.Instance.GetDataById(x.Id);
            return tab != null && tab.Position == nPosition;
        });
    }

    public int GetTotalZhuanTelvarelLevel()
    {
        int level = 0;
        for (int i = 0; i < ZhuanTelvarelList.Count; i++)
        {
            level += ZhuanTelvarelList[i].Level;
        }
        return level;
    }

    /// <summary>
    /// The skills a specialisation skill needs (UnLockIdList) have the levels it asks
    /// (UnLockValueList).
    /// </summary>
    public static bool CheckLastSkillLimit(Tab_XingHunZhuanTelvarelBase tab)
    {
        if (tab == null)
        {
            return false;
        }
        XingHunData data = GameManager.gameManager.PlayerDataPool.XingHunData;
        for (int i = 0; i < tab.UnLockIdList.Count && i < tab.UnLockValueList.Count; i++)
        {
            if (tab.UnLockIdList[i] > 0 && data.GetZhuanTelvarelLvl(tab.UnLockIdList[i]) < tab.UnLockValueList[i])
            {
                return false;
            }
        }
        return true;
    }

    public void ZhuanTelvarelLevelUp(int nId)
    {
        CG_ZhuanTelvarelOpt_Ask msg = new CG_ZhuanTelvarelOpt_Ask();
        msg.Type = (int)CC2GSOptXingHunDataType.CC2GSOptXingHunDataType_UpZhuanTelvarel;
        msg.ZhuanTelvarelId = nId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public void ResetZhuaning()
    {
        CG_ZhuanTelvarelOpt_Ask msg = new CG_ZhuanTelvarelOpt_Ask();
        msg.Type = (int)CC2GSOptXingHunDataType.CC2GSOptXingHunDataType_Reset;
        NetworkSystem.Instance.SendMessage(msg);
    }

    public bool IsStarSoulSkillLearn()
    {
        return ZhuanTelvarelList.Exists(x => x.Level > 0);
    }

    public bool CheckZhuanTelvarelLevelUpRedPoint()
    {
        if (ZhuanTelvarelPoint <= 0)
        {
            return false;
        }
        List<Tab_XingHunZhuanTelvarelBase> rows = DataInstance<Tab_XingHunZhuanTelvarelBase>.Instance.ListData;
        for (int i = 0; i < rows.Count; i++)
        {
            if (GetZhuanTelvarelLvl(rows[i].ID) < rows[i].MaxLevel && CheckLastSkillLimit(rows[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Any specialisation red point: a skill can level up.</summary>
    public bool CheckZhuanTelvarelRedPoint()
    {
        return CheckZhuanTelvarelLevelUpRedPoint();
    }

    public bool CheckZhuanTelvarelFenJieRedPoint()
    {
        return TeZhiBagList.Count > 0 && ZhuanTelvarelList.Count > 0;
    }

    /// <summary>
    /// A star soul not shown yet is active (can be switched to).
    /// </summary>
    public bool CheckHuanHuaRedPoint()
    {
        foreach (int id in m_ActiveStarSouls)
        {
            if (id != XingHunSelectId)
            {
                return true;
            }
        }
        return false;
    }

    #endregion
}
