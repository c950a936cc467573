/*
 * Panel where the player picks one special reward and two first-prize rewards for the draw. On
 * enable it loads the three chosen ids from mission data 1841 to 1843, falling back to the base
 * table's first three ItemList entries when the data is 0. It then fills the fixed previews and
 * builds one MondayLuckDrawSelectItem cell for each table row of reward type 0 or 1 in two tabbed
 * grids. Cells write back through SetRollItem and SetEmpty, which change the three id fields and
 * refresh the previews, the title counter and the confirm button. Confirm sends the three ids when
 * all are set, and close, confirm and tab switches also send a new-icon cancel message.
 */
using Games.Item;
using Shark;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
class MondayLuckDrawSelectItemPanel : ComponentBase
{
    //前几个奖励的状态
    private RewardState m_curState = RewardState.SpecialReward;
    public enum RewardState
    {
        SpecialReward,
        FirstReward,
        SeconedReward,
        ThirdReward
    }
    //当前奖励物品的id
    public int m_specialRewardId = -1;
    public int m_firstRewardId1 = -1;
    public int m_firstRewardId2 = -1;
    /// <summary>
    /// Recomputed from the id fields on every UpdateTitleLabel call.
    /// </summary>
    int m_specialRewardSelectedCount = 0;
    int m_firstRewardSelectedCount = 0;

    GameObject m_SpecialTabBtn;
    GameObject m_SpecialNewIcon;
    GameObject m_FirstTabBtn;
    GameObject m_FirstNewIcon;
    UIGrid m_SpecialItemRoot;
    UIGrid m_FirstItemRoot;
    GameObject m_SpecialRoot;
    GameObject m_FirstRoot;
    Transform m_itemRoot;

    GameObject m_SpecialItem;
    GameObject m_SpecialEmptyItem;
    GameObject m_FirstItem1;
    GameObject m_FirstEmptyItem1;
    GameObject m_FirstItem2;
    GameObject m_FirstEmptyItem2;
    GameObject m_SelectItemPref;

    UILabel m_TitleLabel;
    GameObject m_ConfirmBtn;

    private int m_BitNum = 0;

    /// <summary>
    /// Created once in Awake and passed with the grids to every NGUITools.HideChildren and GetChild
    /// call in this panel.
    /// </summary>
    private GameObject itemRoot01;//非UI根节点

    public override void Awake()
    {
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);
        AttributeList attrList = GetAttrList();
        // As in the cell, each widget is found by its position in the AttributeList, so the prefab
        // order must match these indices.
        m_SpecialTabBtn = attrList.m_lstGameObj[0];
        m_FirstTabBtn = attrList.m_lstGameObj[1];
        m_SpecialItemRoot = attrList.m_lstGameObj[2].GetComponent<UIGrid>();
        m_FirstItemRoot = attrList.m_lstGameObj[3].GetComponent<UIGrid>();

        m_SpecialRoot = attrList.m_lstGameObj[4];
        m_FirstRoot = attrList.m_lstGameObj[5];
        m_itemRoot = attrList.m_lstGameObj[6].GetComponent<Transform>();
        m_SpecialItem = attrList.m_lstGameObj[7];
        m_SpecialEmptyItem = attrList.m_lstGameObj[8];
        m_FirstItem1 = attrList.m_lstGameObj[9];
        m_FirstEmptyItem1 = attrList.m_lstGameObj[10];
        m_FirstItem2 = attrList.m_lstGameObj[11];
        m_FirstEmptyItem2 = attrList.m_lstGameObj[12];
        m_SelectItemPref = attrList.m_lstGameObj[13];
        m_ConfirmBtn = attrList.m_lstGameObj[14];
        m_SpecialNewIcon = attrList.m_lstGameObj[15];
        m_FirstNewIcon = attrList.m_lstGameObj[16];
        m_TitleLabel = attrList.m_lstLabel[0] as UILabel;
        UIEventListener.Get(attrList.m_lstUIButton[0].gameObject).onClick = OnClickClose;
        UIEventListener.Get(attrList.m_lstUIButton[1].gameObject).onClick = OnSpecialTabClick;
        UIEventListener.Get(attrList.m_lstUIButton[2].gameObject).onClick = OnFirstTabClick;
        UIEventListener.Get(m_ConfirmBtn).onClick = OnClickConfirm;
        // Calls OnEnable directly once the widgets are assigned, which runs Init and registers the
        // new-icon handler.
        OnEnable();
    }
    public override void OnEnable()
    {
        Init();
        // Each raise of this event reruns CheckNewIcon to refresh the two tab badges. OnDisable
        // removes the handler.
        CEventManager.Instance.RegisterEvent(EEventType.Event_MondayLuckDrawSelectItemNewIcon, CheckNewIcon);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_MondayLuckDrawSelectItemNewIcon, CheckNewIcon);
    }

    public override void OnDestroy()
    {
        // Destroy unregisters the handler the same way disable does.
        OnDisable();
    }
    /// <summary>
    /// Order matters here. UpdateItems sets the three ids before the pools are built, because each
    /// pool ticks the cells whose ID matches them. SetPanel then draws the title from those same
    /// ids.
    /// </summary>
    void Init()
    {
        UpdateItems();
        InitSpecialItemPool();
        InitFirstItemPool();
        m_curState = RewardState.SpecialReward;
        SetPanel(RewardState.SpecialReward);

        UpdateBtnState();

        CheckNewIcon();
    }

    /// <summary>
    /// A tab badge shows when any row of its reward type has ShowNewMDId in 1965..1982, is unlocked
    /// at the player's level and has mission data 0 for that id. This mirrors the per-cell test in
    /// MondayLuckDrawSelectItem.Init, and rows of any other reward type set neither flag.
    /// </summary>
    private void CheckNewIcon()
    {
        bool specialNew = false;
        bool firstNew = false;
        List<Shark.Tab_MondayLuckDrawItem> tabItemList = Shark.DataInstance<Shark.Tab_MondayLuckDrawItem>.Instance.ListData;
        for (int i = 0; i < tabItemList.Count; i++)
        {
            if (tabItemList[i].ShowNewMDId >= 1965 && tabItemList[i].ShowNewMDId <= 1982)
            {
                if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= tabItemList[i].UnlockLevel && GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)tabItemList[i].ShowNewMDId) == 0)
                {
                    if (tabItemList[i].RewardType == 0)
                        specialNew = true;
                    if (tabItemList[i].RewardType == 1)
                        firstNew = true;
                }
            }
        }

        m_SpecialNewIcon.SetActive(specialNew);
        m_FirstNewIcon.SetActive(firstNew);
    }

    private void UpdateItems()
    {
        // Reads base row 1. Without that row nothing is loaded and the ids keep their previous
        // values.
        Shark.Tab_MondayLuckDrawBase tab_base = DataInstance<Shark.Tab_MondayLuckDrawBase>.Instance.GetDataById(1);
        if (tab_base == null)
            return;
        // For example, data 0 with ItemList[0] = 5 gives m_specialRewardId 5, while data 7 gives
        // 7. The two first-prize ids follow the same rule with ItemList[1] and ItemList[2].
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)(1841)) == 0)//如果服务器无数据
        {
            m_specialRewardId = tab_base.ItemList[0];
        }
        else
        {
            m_specialRewardId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)(1841));
        }
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)(1842)) == 0)//如果服务器无数据
        {
            m_firstRewardId1 = tab_base.ItemList[1];
        }
        else
        {
            m_firstRewardId1 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)(1842));
        }

        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)(1843)) == 0)//如果服务器无数据
        {
            m_firstRewardId2 = tab_base.ItemList[2];
        }
        else
        {
            m_firstRewardId2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)(1843));
        }


        // The loop starts at 3 because ItemList entries 0 to 2 are the defaults for the chosen
        // slots. Child i shows ItemList[i], so the base row needs at least as many entries as
        // m_itemRoot has children. A row missing from the item table ends the method before
        // UpdateSelectItems.
        for (int i = 3; i < m_itemRoot.childCount; i++)
        {
            CItem item = new CItem();
            item.ItemId = tab_base.ItemList[i];
            Shark.Tab_MondayLuckDrawItem itemTab = DataInstance<Shark.Tab_MondayLuckDrawItem>.Instance.GetDataById(item.ItemId);
            if (itemTab == null)
                return;
            item.ItemCount = itemTab.ItemCount;
            GameObject itemObj = m_itemRoot.GetChild(i).gameObject;
            this.CheckAndAddComp<UIItemCtrl>(itemObj).ChangeItem(item, m_BitNum);
            this.CheckAndAddComp<UIItemCtrl>(itemObj).SetBtnOnClickNoneBtnAndNoneGetPath();
        }

        UpdateSelectItems();
    }
    /// <summary>
    /// Each of the three previews shows its item with the table count when its id is set, or its
    /// empty placeholder when the id is -1. An id with no table row returns at once and leaves the
    /// later previews untouched.
    /// </summary>
    private void UpdateSelectItems()
    {
        CItem item;
        Shark.Tab_MondayLuckDrawItem tabItem;
        if (m_specialRewardId != -1)
        {
            tabItem = DataInstance<Shark.Tab_MondayLuckDrawItem>.Instance.GetDataById(m_specialRewardId);
            if (tabItem == null)
            {
                return;
            }
            item = new CItem();
            item.ItemId = m_specialRewardId;

            item.ItemCount = tabItem.ItemCount;
            this.CheckAndAddComp<UIItemCtrl>(m_SpecialItem).ChangeItem(item, m_BitNum);
            this.CheckAndAddComp<UIItemCtrl>(m_SpecialItem).SetBtnOnClickNoneBtnAndNoneGetPath();
            m_SpecialItem.SetActive(true);
            m_SpecialEmptyItem.SetActive(false);
        }
        else
        {
            m_SpecialItem.SetActive(false);
            m_SpecialEmptyItem.SetActive(true);
        }


        CItem item1;
        if (m_firstRewardId1 != -1)
        {

            tabItem = DataInstance<Shark.Tab_MondayLuckDrawItem>.Instance.GetDataById(m_firstRewardId1);
            if (tabItem == null)
            {
                return;
            }
            item1 = new CItem();
            item1.ItemId = m_firstRewardId1;
            item1.ItemCount = tabItem.ItemCount;
            this.CheckAndAddComp<UIItemCtrl>(m_FirstItem1).ChangeItem(item1, m_BitNum);
            this.CheckAndAddComp<UIItemCtrl>(m_FirstItem1).SetBtnOnClickNoneBtnAndNoneGetPath();
            m_FirstItem1.SetActive(true);
            m_FirstEmptyItem1.SetActive(false);
        }
        else
        {
            m_FirstItem1.SetActive(false);
            m_FirstEmptyItem1.SetActive(true);
        }

        CItem item2;
        if (m_firstRewardId2 != -1)
        {

            tabItem = DataInstance<Shark.Tab_MondayLuckDrawItem>.Instance.GetDataById(m_firstRewardId2);
            if (tabItem == null)
            {
                return;
            }
            item2 = new CItem();
            item2.ItemId = m_firstRewardId2;
            item2.ItemCount = tabItem.ItemCount;
            this.CheckAndAddComp<UIItemCtrl>(m_FirstItem2).ChangeItem(item2, m_BitNum);
            this.CheckAndAddComp<UIItemCtrl>(m_FirstItem2).SetBtnOnClickNoneBtnAndNoneGetPath();
            m_FirstItem2.SetActive(true);
            m_FirstEmptyItem2.SetActive(false);
        }
        else
        {
            m_FirstItem2.SetActive(false);
            m_FirstEmptyItem2.SetActive(true);
        }
    }

    /// <summary>
    /// Rebuilds the special grid. It hides the existing children, then for each row of reward type
    /// 0 gets a child from the m_SelectItemPref template, attaches a MondayLuckDrawSelectItem and
    /// initialises it with this panel as parent.
    /// </summary>
    void InitSpecialItemPool()
    {
        //清空
        NGUITools.HideChildren(m_SpecialItemRoot.gameObject, itemRoot01, 0);
        List<Shark.Tab_MondayLuckDrawItem> tabList = Shark.DataInstance<Shark.Tab_MondayLuckDrawItem>.Instance.ListData;
        int _index = -1;
        bool islimit = false;
        for (int i = 0; i < tabList.Count; i++)
        {
            if (tabList[i].RewardType == 0)//特殊奖励
            {
                GameObject m_curItem = NGUITools.GetChild(m_SpecialItemRoot.gameObject, itemRoot01, m_SelectItemPref);
                MondayLuckDrawSelectItem cell = this.CheckAndAddComp<MondayLuckDrawSelectItem>(m_curItem);
                CItem temp = new CItem();
                temp.ItemId = tabList[i].ID;
                temp.ItemCount = tabList[i].ItemCount;
                // A row whose ID equals the chosen special id starts ticked in slot 0.
                if (tabList[i].ID == m_specialRewardId)
                {
                    _index = 0;
                }
                else
                {
                    _index = -1;
                }
                // A row is limited when it has a count cap (CountLimit is not -1) and its MDId
                // mission data equals that cap. For example, CountLimit 3 with data 3 is limited,
                // and data 2 is not.
                if (tabList[i].CountLimit != -1 && GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)tabList[i].MDId) == tabList[i].CountLimit)
                {
                    islimit = true;
                }
                else
                {
                    islimit = false;
                }
                cell.Init(this, temp, _index, 0, tabList[i].UnlockLevel, islimit, tabList[i]);
            }
        }
        // Repositions once, after all cells are active.
        m_SpecialItemRoot.Reposition();
    }

    void InitFirstItemPool()
    {
        //清空
        NGUITools.HideChildren(m_FirstItemRoot.gameObject, itemRoot01, 0);
        List<Shark.Tab_MondayLuckDrawItem> tabList = Shark.DataInstance<Shark.Tab_MondayLuckDrawItem>.Instance.ListData;
        int _index = -1;
        bool islimit = false;
        for (int i = 0; i < tabList.Count; i++)
        {
            if (tabList[i].RewardType == 1)//一等奖
            {
                GameObject m_curItem = NGUITools.GetChild(m_FirstItemRoot.gameObject, itemRoot01, m_SelectItemPref);
                MondayLuckDrawSelectItem cell = this.CheckAndAddComp<MondayLuckDrawSelectItem>(m_curItem);
                CItem temp = new CItem();
                temp.ItemId = tabList[i].ID;
                temp.ItemCount = tabList[i].ItemCount;
                // Slot 1 is tested before slot 2, so if both first-prize ids name the same row,
                // the cell is marked as slot 1.
                if (tabList[i].ID == m_firstRewardId1)
                {
                    _index = 1;
                }
                else if (tabList[i].ID == m_firstRewardId2)
                {
                    _index = 2;
                }
                else
                {
                    _index = -1;
                }
                if (tabList[i].CountLimit != -1 && GameManager.gameManager.MissionManager.Missions.GetMissionDataById((Shark.EMissionDataId)tabList[i].MDId) == tabList[i].CountLimit)
                {
                    islimit = true;
                }
                else
                {
                    islimit = false;
                }
                cell.Init(this, temp, _index, 1, tabList[i].UnlockLevel, islimit, tabList[i]);
            }
        }
        m_FirstItemRoot.Reposition();
    }

    /// <summary>
    /// Builds the title as the dictionary name followed by "(n/1)" for the special tab or "(n/2)"
    /// for the first-prize tab. The count takes the first colour tag when every slot of the tab is
    /// filled and the second otherwise; for example, one first-prize id set gives 1/2 in the second
    /// colour.
    /// </summary>
    void UpdateTitleLabel()
    {
        // Reset on every call so the counts reflect only the current ids.
        m_specialRewardSelectedCount = 0;
        m_firstRewardSelectedCount = 0;
        switch (m_curState)
        {
            case RewardState.SpecialReward:
                if (m_specialRewardId != -1)
                    m_specialRewardSelectedCount++;
                string specialColor = "[34BA45]";
                if (m_specialRewardSelectedCount < 1)
                {
                    specialColor = "[F93F4C]";
                }

                StringBuilder specialLabelStr = MyStrBuilder.Get();
                specialLabelStr.Append(StrDictionary.GetClientDictionaryString(2011925));
                specialLabelStr.Append(" [34BA45]([-]");
                specialLabelStr.Append(specialColor);
                specialLabelStr.Append(m_specialRewardSelectedCount);
                specialLabelStr.Append("[-][34BA45]/1)[-]");
                string specialResult = specialLabelStr.ToString();
                // The builder is returned to MyStrBuilder only after ToString, so the text is
                // copied out before reuse.
                MyStrBuilder.Recycle(specialLabelStr);
                m_TitleLabel.text = specialResult;
                break;
            case RewardState.FirstReward:
                if (m_firstRewardId1 != -1)
                    m_firstRewardSelectedCount++;
                if (m_firstRewardId2 != -1)
                    m_firstRewardSelectedCount++;

                string firstColor = "[34BA45]";
                if (m_firstRewardSelectedCount < 2)
                {
                    firstColor = "[F93F4C]";
                }

                StringBuilder firstLabelStr = MyStrBuilder.Get();
                firstLabelStr.Append(StrDictionary.GetClientDictionaryString(2011926));
                firstLabelStr.Append(" [34BA45]([-]");
                firstLabelStr.Append(firstColor);
                firstLabelStr.Append(m_firstRewardSelectedCount);
                firstLabelStr.Append("[-][34BA45]/2)[-]");
                string firstResult = firstLabelStr.ToString();
                MyStrBuilder.Recycle(firstLabelStr);
                m_TitleLabel.text = firstResult;
                break;
        }
    }

    /// <summary>
    /// Called by a cell when its tick is cleared. Index 0 to 2 matches the slot numbers the cells
    /// use; any other value changes no field but still refreshes the title and button.
    /// </summary>
    public void SetEmpty(int index)
    {
        switch (index)
        {
            case 0:
                m_specialRewardId = -1;
                m_SpecialItem.SetActive(false);
                m_SpecialEmptyItem.SetActive(true);
                break;
            case 1:
                m_firstRewardId1 = -1;
                m_FirstItem1.SetActive(false);
                m_FirstEmptyItem1.SetActive(true);
                break;
            case 2:
                m_firstRewardId2 = -1;
                m_FirstItem2.SetActive(false);
                m_FirstEmptyItem2.SetActive(true);
                break;
        }
        UpdateTitleLabel();
        UpdateBtnState();
    }

    /// <summary>
    /// Stores the picked item id in the slot, then refreshes the previews, title and confirm
    /// button. For example, SetRollItem(2, item 40) sets m_firstRewardId2 to 40 and, if the other
    /// two ids are set, enables confirm.
    /// </summary>
    public void SetRollItem(int index, CItem vItem)
    {
        switch (index)
        {
            case 0:
                m_specialRewardId = vItem.ItemId;
                break;
            case 1:
                m_firstRewardId1 = vItem.ItemId;
                break;
            case 2:
                m_firstRewardId2 = vItem.ItemId;
                break;
        }
        UpdateSelectItems();
        UpdateTitleLabel();
        UpdateBtnState();
    }

    void UpdateBtnState()
    {
        // Confirm is enabled only when all three ids differ from -1. The sprite name switches with
        // it.
        bool isEnabled = (m_specialRewardId != -1 && m_firstRewardId1 != -1 && m_firstRewardId2 != -1);
        m_ConfirmBtn.GetComponent<UIButton>().isEnabled = isEnabled;
        m_ConfirmBtn.GetComponent<UISprite>().spriteName = isEnabled ? "1_public_Tab_1" : "1_public_Tab_2";
    }

    void OnClickClose(GameObject Go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_TYPE.UI_OPEN_REWARD_PANEL, 1.0f);
        Shark.CG_CancelMondayLuckDrawNewIcon_Ask _ask = new Shark.CG_CancelMondayLuckDrawNewIcon_Ask();
        Shark.NetworkSystem.Instance.SendMessage(_ask);
        UIManager.CloseUI(UIInfo.MondayLuckDrawSelectItemPanel);
    }

    /// <summary>
    /// Rebuilding the grid on each switch refreshes the cells' ticks and their lock and limit marks
    /// against the current ids.
    /// </summary>
    public void OnSpecialTabClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_TYPE.UI_SWITCH_TAB, 1.0f);
        m_curState = RewardState.SpecialReward;
        Shark.CG_CancelMondayLuckDrawNewIcon_Ask _ask = new Shark.CG_CancelMondayLuckDrawNewIcon_Ask();
        _ask.RewardType = 1;
        Shark.NetworkSystem.Instance.SendMessage(_ask);
        SetPanel(m_curState);
        InitSpecialItemPool();

    }

    public void OnFirstTabClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_TYPE.UI_SWITCH_TAB, 1.0f);
        // m_curState is set before SetPanel because the title is drawn from m_curState.
        m_curState = RewardState.FirstReward;

        Shark.CG_CancelMondayLuckDrawNewIcon_Ask _ask = new Shark.CG_CancelMondayLuckDrawNewIcon_Ask();
        _ask.RewardType = 0;
        Shark.NetworkSystem.Instance.SendMessage(_ask);

        SetPanel(m_curState);
        InitFirstItemPool();
    }

    /// <summary>
    /// Hides both roots and both tab highlights first, then shows the chosen one, so a state other
    /// than SpecialReward or FirstReward leaves everything hidden. The title comes from m_curState
    /// rather than from type, so callers set m_curState first.
    /// </summary>
    void SetPanel(RewardState type)
    {
        m_SpecialRoot.SetActive(false);
        m_FirstRoot.SetActive(false);
        SetTabActive(m_SpecialTabBtn.transform, false);
        SetTabActive(m_FirstTabBtn.transform, false);
        switch (type)
        {
            case RewardState.SpecialReward:
                m_SpecialRoot.SetActive(true);
                SetTabActive(m_SpecialTabBtn.transform, true);
                break;
            case RewardState.FirstReward:
                m_FirstRoot.SetActive(true);
                SetTabActive(m_FirstTabBtn.transform, true);
                break;
        }
        UpdateTitleLabel();
    }

    void SetTabActive(Transform t, bool bActive)
    {
        // The highlight is a child named ActivityBtn under the tab button, and a tab without one
        // is skipped.
        Transform tbg = t.Find("ActivityBtn");
        if (tbg == null)
            return;
        tbg.gameObject.SetActive(bActive);
    }

    void OnClickConfirm(GameObject go)
    {
        // Repeats the all-set test from UpdateBtnState. When any slot is empty no choice is sent,
        // but the cancel message still goes out and the panel still closes.
        bool isEnabled = (m_specialRewardId != -1 && m_firstRewardId1 != -1 && m_firstRewardId2 != -1);
        if (isEnabled)
        {
            CG_MondayLuckDrawSetReward_Ask ask = new CG_MondayLuckDrawSetReward_Ask();
            ask.specialItemId = m_specialRewardId;
            ask.firstItemId1 = m_firstRewardId1;
            ask.firstItemId2 = m_firstRewardId2;
            NetworkSystem.Instance.SendMessage(ask);
        }
        Shark.CG_CancelMondayLuckDrawNewIcon_Ask _ask = new Shark.CG_CancelMondayLuckDrawNewIcon_Ask();
        Shark.NetworkSystem.Instance.SendMessage(_ask);
        UIManager.CloseUI(UIInfo.MondayLuckDrawSelectItemPanel);
        UIManager.CloseUI(UIInfo.MondayLuckDrawSelectItemPanel);
    }
}
