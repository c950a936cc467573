/*
 * Keeps the player's owned accessories, split by table category into head and chat kinds, plus the
 * ID worn in each slot. It also sends accessory requests to the server and answers questions about
 * them by looking up Tab_PeiShiCompoundBase rows and backpack item counts. The request methods
 * only send a CG_Peishi_Ask. Local state changes when FillPeiShiData or the On... handlers are
 * called, and those handlers raise events through CEventManager. The category is always the row's
 * Type divided by 100. For example, a Type of 203 gives category 2. The static icon helpers apply
 * a row's Icon to an NGUI UISprite.
 */
using System.Collections.Generic;
using UnityEngine;

public class PeiShiDatacs {

    /// <summary>
    /// Holds -1 when nothing is worn in the slot. The constructor sets it to -1, and
    /// OnDischargePeiShiUnit resets it to -1.
    /// </summary>
    int m_CurHeadPeiShiID;
    int m_CurChatPeiShiID;

    public int CurHeadPeiShiID { get { return m_CurHeadPeiShiID; } }
    public int CurChatPeiShiID { get { return m_CurChatPeiShiID; } }

    /// <summary>
    /// Owned units. FillPeiShiData replaces the whole list, OnAddPeiShiUnit appends to it, and
    /// UpdatePeiShiLevel overwrites entries in place.
    /// </summary>
    List<Shark.SMDPeiShiUnitData> m_PeiShiList;
    /// <summary>
    /// Single buffer shared by GetHeadList and GetChatList. It is created on first use and then
    /// reused.
    /// </summary>
    List<Shark.SMDPeiShiUnitData> vSMDPeiShiDataLst = null;


    public PeiShiDatacs() {
        m_CurHeadPeiShiID = -1;
        m_CurChatPeiShiID = -1;
        m_PeiShiList = new List<Shark.SMDPeiShiUnitData>();
    }

    //*********************************************************************
    #region Data Method
    //*********************************************************************

    /// <summary>
    /// 更新配饰信息
    /// </summary>
    public void FillPeiShiData(int nHeadId, int nChatId, List<Shark.SMDPeiShiUnitData> vList) {
        // Sets both worn IDs and copies the entries of vList into the owned list. A null or empty
        // vList leaves the list empty.
        m_CurHeadPeiShiID = nHeadId;
        m_CurChatPeiShiID = nChatId;
        m_PeiShiList.Clear();
        if (vList != null && vList.Count > 0) {
            m_PeiShiList.AddRange(vList);
        }
    }

    /// <summary>
    /// 获取配饰列表
    /// </summary>
    public List<Shark.SMDPeiShiUnitData> GetPeiShiList() {
        // Returns the internal list itself, so any change a caller makes alters the stored state.
        return m_PeiShiList;
    }

    /// <summary>
    /// 获取头饰列表
    /// </summary>
    public List<Shark.SMDPeiShiUnitData> GetHeadList() {
        // Both filters clear and refill this same buffer. A list got from GetHeadList is emptied
        // and refilled by the next call to either filter, including the calls inside
        // GetPeiShiLevel and PeiShiHasActivity. Copy it if it must survive.
        if(vSMDPeiShiDataLst == null) {
            vSMDPeiShiDataLst = new List<Shark.SMDPeiShiUnitData>();
        }
        vSMDPeiShiDataLst.Clear();

        for(int i = 0; i < m_PeiShiList.Count; i++) {
            Shark.SMDPeiShiUnitData data = m_PeiShiList[i];
            var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(data.Id);
            // Owned units whose Id has no table row are left out of the result.
            if (vData == null) continue;
            // Keeps units whose row category equals the head enum value. For example, a Type of
            // 105 gives category 1.
            if((vData.Type / 100) == (int)Shark.EPeiShiType.EPST_HEAD) {
                vSMDPeiShiDataLst.Add(data);
            }
        }
        return vSMDPeiShiDataLst;
    }

    /// <summary>
    /// 获取气泡列表
    /// </summary>
    public List<Shark.SMDPeiShiUnitData> GetChatList() {
        if (vSMDPeiShiDataLst == null) {
            vSMDPeiShiDataLst = new List<Shark.SMDPeiShiUnitData>();
        }
        vSMDPeiShiDataLst.Clear();

        for (int i = 0; i < m_PeiShiList.Count; i++) {
            Shark.SMDPeiShiUnitData data = m_PeiShiList[i];
            var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(data.Id);
            if (vData == null) continue;
            // Same filter as GetHeadList, using the chat category. It writes into the same shared
            // buffer.
            if ((vData.Type / 100) == (int)Shark.EPeiShiType.EPST_CHAT) {
                vSMDPeiShiDataLst.Add(data);
            }
        }
        return vSMDPeiShiDataLst;
    }

    /// <summary>
    /// 请求激活配饰
    /// </summary>
    public void AddNewPeiShiUnit(int nId, long lItemGuid) {
        // An ID with no table row sends nothing and returns without notice.
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vData == null) return;

        Shark.CG_Peishi_Ask vAskMessage = new Shark.CG_Peishi_Ask();
        // OptType tells the four requests apart. This request uses 0, change uses 1, remove uses 2
        // and level-up uses 3.
        vAskMessage.OptType = 0;
        vAskMessage.ID = nId;
        vAskMessage.ItemGuid = lItemGuid;
        Shark.NetworkSystem.Instance.SendMessage(vAskMessage);
    }

    /// <summary>
    /// 请求更换配饰
    /// </summary>
    public void ChangePeiShiUnit(int nId) {
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vData == null) return;

        Shark.CG_Peishi_Ask vAskMessage = new Shark.CG_Peishi_Ask();
        // The change request carries no ItemGuid, unlike the activate and level-up requests.
        vAskMessage.OptType = 1;
        vAskMessage.ID = nId;
        Shark.NetworkSystem.Instance.SendMessage(vAskMessage);
    }

    /// <summary>
    /// 请求脱下配饰
    /// </summary>
    public void DischargePeiShiUnit(int nId) {
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vData == null) return;

        Shark.CG_Peishi_Ask vAskMessage = new Shark.CG_Peishi_Ask();
        // Only the ID is sent. Clearing the slot locally waits for OnDischargePeiShiUnit.
        vAskMessage.OptType = 2;
        vAskMessage.ID = nId;
        Shark.NetworkSystem.Instance.SendMessage(vAskMessage);
    }


    /// <summary>
    /// 请求升级配饰
    /// </summary>
    public void PeiShiLvUp(int nId, long lItemGuid) {
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vData == null) return;

        Shark.CG_Peishi_Ask vAskMessage = new Shark.CG_Peishi_Ask();
        // Carries the item GUID the same way the activate request does.
        vAskMessage.OptType = 3;
        vAskMessage.ID = nId;
        vAskMessage.ItemGuid = lItemGuid;
        Shark.NetworkSystem.Instance.SendMessage(vAskMessage);
    }

    /// <summary>
    /// 获取配饰物品Guid
    /// </summary>
    public long GetPeiShiItemGuidById(int nId) {
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        // Returns -1 when there is no row. Otherwise it asks the backpack for the GUID of the item
        // whose data ID is the row's LimitValue.
        if (vData == null) return -1;

        return GameManager.gameManager.PlayerDataPool.BackPack.GetItemGuidByDataID(vData.LimitValue);
    }

    /// <summary>
    /// 配饰激活条件 可升级
    /// </summary>
    public bool PeiShiCanLvUp(int nId) {
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vData == null) return false;

        // LimitValue is used as the backpack item data ID that this accessory consumes.
        int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vData.LimitValue);
        // An accessory that is not owned gets a level of -1, which is below 999. So the result is
        // true whenever one or more items are held. An owned unit at level 999 gives false.
        return (nCount > 0) && (GetPeiShiLevel(nId) < 999);
    }

    /// <summary>
    /// 获取当前配饰等级
    /// </summary>
    public int GetPeiShiLevel(int nId) {

        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vData == null) return -1;

        List<Shark.SMDPeiShiUnitData> vData1 = null;
        // Picks the filtered owned list for the row's category, then searches it in order for a
        // matching Id. The first match gives the level.
        switch ((Shark.EPeiShiType)(vData.Type/100)) {
            case Shark.EPeiShiType.EPST_HEAD:
                vData1 = GetHeadList();
                break;
            case Shark.EPeiShiType.EPST_CHAT:
                vData1 = GetChatList();
                break;
        }
        for (int i = 0; i < vData1.Count; i++) {
            if (vData1[i].Id == nId)
                return vData1[i].Level;
        }

        return -1;
    }

    /// <summary>
    /// 个人属性红点
    /// </summary>
    public bool PeiShiRedPoint()
    {
        int nPlayerLv = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        // Players below level 100 never get the red point.
        if (nPlayerLv < 100) return false;

        var vTabPeieShiData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.ListData;
        int nCount = 0;
        // Returns true at the first table row whose LimitValue is found in Tab_CommonItem and
        // whose item count in the backpack is above zero.
        for (int i = 0; i < vTabPeieShiData.Count; i++)
        {
            var vComData = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(vTabPeieShiData[i].LimitValue);
            if(vComData != null)
            {
                nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vComData.Id);
            }
            if (nCount>0)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 配饰是否有激活
    /// </summary>
    public bool PeiShiHasActivity(int nId) {
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vData == null) return false;

        List<Shark.SMDPeiShiUnitData> vData1 = null;
        switch ((Shark.EPeiShiType)(vData.Type / 100)) {
            case Shark.EPeiShiType.EPST_HEAD:
                vData1 = GetHeadList();
                break;
            case Shark.EPeiShiType.EPST_CHAT:
                vData1 = GetChatList();
                break;
        }

        // vData.ID belongs to the row found by nId, so this checks whether that accessory is among
        // the owned units of its category.
        for (int i = 0; i < vData1.Count; i++) {
            if (vData1[i].Id == vData.ID)
                return true;
        }

        return false;
    }


    /// <summary>
    /// 当前配饰是否有装备
    /// </summary>
    public bool CurrentHasEquip(int nId)
    {
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vData == null) return false;

        bool bValue = false;
        // Compares against the PeiShiData instance held by GameManager's player data pool, not
        // against this object's fields. Category 1 checks the head slot, 2 checks the chat slot,
        // and any other category gives false.
        switch(vData.Type/100)
        {
            case 1:
                if(GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID == vData.ID)
                {
                    bValue = true;
                }
                break;
            case 2:
                if (GameManager.gameManager.PlayerDataPool.PeiShiData.CurChatPeiShiID == vData.ID)
                {
                    bValue = true;
                }
                break;
        }

        return bValue;
    }

    /// <summary>
    /// 更新配饰等级
    /// </summary>
    public void UpdatePeiShiLevel(int nId, Shark.SMDPeiShiUnitData peishiUnit) {
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vData == null) return;

        // Overwrites every entry with a matching Id. If none matches, nothing is added, but the
        // event below still fires.
        for (int i = 0; i < m_PeiShiList.Count; i++) {
            if (m_PeiShiList[i].Id == vData.ID) {
                m_PeiShiList[i] = peishiUnit;
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiLvUpUpstae);
    }

    /// <summary>
    /// 获取排序后的物品可激活ID
    /// </summary>
    public Shark.Tab_PeiShiCompoundBase GetSortCanID(Shark.EPeiShiType eType)
    {
        var vTabPeieShiData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.ListData;
        // Sorts the table's ListData in place by ascending Sort, so the new order stays for every
        // other reader of that list. For example, Sort values 7 and 3 give 7-3=4, so the row with
        // 3 comes first.
        vTabPeieShiData.Sort((tab1, tab2) => { return tab1.Sort - tab2.Sort; });

        for(int i=0;i<vTabPeieShiData.Count;i++)
        {
            if ((vTabPeieShiData[i].Type / 100) != (int)eType)
                continue;
            // Returns the first row in Sort order that is in the requested category and whose
            // LimitValue item count in the backpack is above zero. Returns null when none matches.
            if (GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vTabPeieShiData[i].LimitValue) > 0)
                return vTabPeieShiData[i];
        }
        return null;
    }

    /// <summary>
    /// 获取配饰排序第一个
    /// </summary>
    public Shark.Tab_PeiShiCompoundBase GetFirstTab(Shark.EPeiShiType eType)
    {
        var vTabPeieShiData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.ListData;
        // Same in-place sort as GetSortCanID, but it returns the first row of the category
        // whatever the backpack holds.
        vTabPeieShiData.Sort((tab1, tab2) => { return tab1.Sort - tab2.Sort; });

        for (int i = 0; i < vTabPeieShiData.Count; i++)
        {
            if ((vTabPeieShiData[i].Type / 100) != (int)eType)
                continue;
            return vTabPeieShiData[i];
        }
        return null;
    }

    /// <summary>
    /// 激活配饰物品成功
    /// </summary>
    public void OnAddPeiShiUnit(int nId, Shark.SMDPeiShiUnitData vUnit) {
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vData == null) return;

        // A successful activation also puts the accessory on. The slot matching the category takes
        // nId and that slot's change event fires.
        switch (vData.Type/100) {
            case 1:
                m_CurHeadPeiShiID = nId;
                OnHeadUpdateEvent();
                break;
            case 2:
                m_CurChatPeiShiID = nId;
                OnChatUpdateEvent();
                break;
        }

        // Prevents duplicate entries. If nId is already owned, vUnit is dropped and the stored
        // unit stays as it was.
        if (!IsContains(nId)) {
            m_PeiShiList.Add(vUnit);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiLvUpUpstae);
    }

    /// <summary>
    /// 更换配饰成功
    /// </summary>
    public void OnChangePeiShiUnit(int nId) {
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vData == null) return;

        // The slot changes only for an owned accessory. Otherwise only the general event below
        // fires.
        if (IsContains(nId)) {
            switch (vData.Type/100) {
                case 1:
                    m_CurHeadPeiShiID = nId;
                    OnHeadUpdateEvent();
                    break;
                case 2:
                    m_CurChatPeiShiID = nId;
                    OnChatUpdateEvent();
                    break;
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiLvUpUpstae);
    }

    /// <summary>
    /// 脱下配饰成功
    /// </summary>
    public void OnDischargePeiShiUnit(int nId) {
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vData == null) return;

        if (IsContains(nId)) {
            switch (vData.Type / 100) {
                case 1:
                    // Clears the slot to -1 whatever ID was worn there, as long as nId is owned.
                    m_CurHeadPeiShiID = -1;
                    OnHeadUpdateEvent();
                    break;
                case 2:
                    m_CurChatPeiShiID = -1;
                    OnChatUpdateEvent();
                    break;
            }
        }
        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiLvUpUpstae);
    }

    /// <summary>
    /// 是否存在配饰
    /// </summary>
    public bool IsContains(int nId) {
        // Linear search by Id over the owned list. It is used by the add, change and remove
        // handlers.
        for (int i = 0; i < m_PeiShiList.Count; i++) {
            if (m_PeiShiList[i].Id == nId) {
                return true;
            }
        }
        return false;
    }

    #endregion
    //*********************************************************************
    #region 配饰图标
    //*********************************************************************

    /// <summary>
    /// 设置头饰
    /// </summary>
    public static void SetPeiShi_Head(UISprite vIcon, int nId) {
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        // Hides the sprite when the ID has no row. The activeSelf checks skip SetActive calls that
        // would change nothing.
        if (vData == null) {
            if (vIcon.gameObject.activeSelf) {
                vIcon.gameObject.SetActive(false);
            }
        } else {
            if (!vIcon.gameObject.activeSelf) {
                vIcon.gameObject.SetActive(true);
            }
            vIcon.spriteName = vData.Icon;
        }
    }

    /// <summary>
    /// 设置泡泡
    /// </summary>
    public static void SetPeiShi_Chat(UISprite vIcon, int nId, bool bIsRight) {
        // The chat sprite is always made visible. An ID with no row falls back to a fixed sprite
        // name chosen by bIsRight.
        if (!vIcon.gameObject.activeSelf) {
            vIcon.gameObject.SetActive(true);
        }
        var vData = Shark.DataInstance<Shark.Tab_PeiShiCompoundBase>.Instance.GetDataById(nId);
        if (vData == null) {
            if (bIsRight) {
                vIcon.spriteName = "Chat_01";
            }
            else {
                vIcon.spriteName = "Chat_00";
            }
        } else {
            vIcon.spriteName = vData.Icon;
        }
    }





    #endregion
    //*********************************************************************
    #region 刷新事件
    //*********************************************************************
    public void OnHeadUpdateEvent() {
        // Raised by the add, change and remove handlers when the head slot is written.
        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiHeadChange);
    }

    public void OnChatUpdateEvent() {
        // Raised by the add, change and remove handlers when the chat slot is written.
        CEventManager.Instance.FireEvent(EEventType.Event_OnPeiShiChatChange);
    }
    #endregion
}
