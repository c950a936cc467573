/*
 * Hosts the gift pages behind a row of tabs, one ChongJiGiftLogic per tab. GetTabBtns builds the
 * title and tab items, selects a starting tab and refreshes red points. Selecting a tab writes 1 +
 * index into PlayerDataPool.ChongJiGiftTABID before SetPanelActiveOfCommond, so the page reads the
 * matching row id. Once any paid row has been purchased, selection is forced to that row's tab.
 * Red points are recomputed on Event_ChongJiGiftBtnUpdate with the same bit rules the page uses.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Shark;
using Games.GlobeDefine;
using UIBehaviour = UnityEngine.EventSystems.UIBehaviour;

public class ChongJiMainPanel : PopUIControl {
    // panel本身的组件
    private UICommonTitle m_Title;
    private GameObject m_rightTabs;

    private ChongJiGiftLogic m_FirstPanel;
    private ChongJiGiftLogic m_SecondPanel;
    private ChongJiGiftLogic m_ThirdPanel;
    private ChongJiGiftLogic m_FourthPanel;

    protected override int SubPanelBaseId {
        get {
            return 19001;
        }
    }


    protected override bool IsCommonTabs
    {
        get {
            return true;
        }
    }

    /// <summary>
    /// Values equal the tab child indexes and the nIndex handled in InitPageOfCommond.
    /// </summary>
    public enum TabType
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
    }

    protected override void GetTabBtns()
    {
        // MainPanel is found before the tabs are built and a tab is selected.
        MainPanel = transform.Find("MainPanel");
        InitInspector();
        Start();
        UpdateRedPoint();
    }

    private void InitInspector() {
        AttributeList attr_list = GetAttrList();
        m_Title = this.CheckAndAddComp<UICommonTitle>(attr_list.m_lstGameObj[0], true);
        m_rightTabs = attr_list.m_lstGameObj[1];
        m_Title.Init(853, true, true, MONEYTYPE.GOLD, MONEYTYPE.GIVENGOLD, MONEYTYPE.YUANBAO);
        m_Title.SetMoney(MONEYTYPE.GOLD, MONEYTYPE.GIVENGOLD, MONEYTYPE.YUANBAO);
        InitTabs(m_Title);
    }

    private void InitTabs(UICommonTitle commonTitle) {
        m_tabsList.Clear();
        // Each child is renamed to its index so OnTabItemClick can parse the index back from the
        // name; DimondTabLabelList needs at least as many entries as there are children.
        for (int i = 0; i < m_rightTabs.transform.childCount; ++i) {
            GameObject obj = m_rightTabs.transform.GetChild(i).gameObject;
            ChongJiTabItem ct = this.CheckAndAddComp<ChongJiTabItem>(obj, true);
            obj.name = i.ToString();
            ct.Init(commonTitle.uiInfo.DimondTabLabelList[i]);
            m_tabsList.Add(ct);
            UIEventListener.Get(obj).onClick = OnTabItemClick;
        }

    }

    protected override void RegisterEvent() {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChongJiGiftBtnUpdate, UpdateRedPoint);
    }

    protected override void UnRegisterEvent() {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChongJiGiftBtnUpdate, UpdateRedPoint);
    }

    /// <summary>
    /// True until the first tab selection has been handled, so the automatic first selection never
    /// shows the redirect tip.
    /// </summary>
    private bool isInit = true;
    private void Start() {

        // In C#, a negative cached value gives a negative remainder (for example, -1 % 10 is -1),
        // which falls through to the else branch.
        int curInterface = UIManager.GetCacheUIInfo()%10;//个位数存了当前切换的按钮的状态
        if (curInterface >= 0) {
            this.OnTabItemClick(m_tabsList[curInterface].gameObject);
        }else {//不存在的话面板就没有缓存过，比如第一次登陆的时候
            int tabID = GetAlreadyBugId();
            if (tabID < 0) {
                this.OnTabItemClick(m_tabsList[0].gameObject);
            }else {
                // Row ids start at 1 and tab indexes at 0, so row id 3 maps to tab 2.
                this.OnTabItemClick(m_tabsList[tabID - 1].gameObject);
            }
        }
    }

    private void UpdateRedPoint() {
        for (int i = 0; i < m_tabsList.Count; i++)
            m_tabsList[i].SetRedPoint(SetRedPoint(i));
    }

    /// <summary>
    /// 通知单个标签是否需要显示红点（order从0开始，所以通过tabindex + 1查询对应的tab表）
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    private bool SetRedPoint(int index) {
        // Tab index i maps to row id i + 1. A free row needs a red point while unclaimed; a paid
        // row needs one when purchased and unclaimed; a paid row with no Tab_RMB entry returns
        // false.
        Tab_ChongJiGift tab = DataInstance<Tab_ChongJiGift>.Instance.GetDataById(index + 1);
        if (tab == null)
            return false;
        bool isCanGet = false;

        int state = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.ChongJiData);
        int index_state = 1 << tab.MDIndex;

        bool IsNeedGet = (state & index_state) == 0;

        int rmbValue = 0;
        if (tab.RmbId > 0) {
            Tab_RMB rmb = DataInstance<Tab_RMB>.Instance.GetDataById(tab.RmbId);
            if (rmb != null) {
                rmbValue = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmb.MDId);
                isCanGet = rmbValue > 0 && IsNeedGet;
            }
        }else {
            isCanGet = IsNeedGet;
        }

        return isCanGet;
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go) {
        if (go == null)
        {
            return;
        }
        // Each case attaches the page logic to the page object, initializes it with no argument
        // and registers it with the base panel.
        switch (nIndex)
        {
            case (int)TabType.First:
                m_FirstPanel = this.CheckAndAddComp<ChongJiGiftLogic>(go, false);
                m_FirstPanel.ProcessInit(null);
                AddCompentList(m_FirstPanel);
                break;
            case (int)TabType.Second:
                m_SecondPanel = this.CheckAndAddComp<ChongJiGiftLogic>(go, false);
                m_SecondPanel.ProcessInit(null);
                AddCompentList(m_SecondPanel);
                break;
            case (int)TabType.Third:
                m_ThirdPanel = this.CheckAndAddComp<ChongJiGiftLogic>(go, false);
                m_ThirdPanel.ProcessInit(null);
                AddCompentList(m_ThirdPanel);
                break;
            case (int)TabType.Fourth:
                m_FourthPanel = this.CheckAndAddComp<ChongJiGiftLogic>(go, false);
                m_FourthPanel.ProcessInit(null);
                AddCompentList(m_FourthPanel);
                break;
        }
        // Records the page index with UIManager.AddCacheUIInfo.
        UIManager.AddCacheUIInfo(nIndex);
    }

    private List<ChongJiTabItem> m_tabsList = new List<ChongJiTabItem>();
    /// <summary>
    /// Starts at -1 so the first selection is never ignored as a repeat click.
    /// </summary>
    private int m_lastSelectId = -1;
    private ChongJiTabItem m_lastSelectItem = null;

    private void OnTabItemClick(GameObject go) {
        int id = -1;
        if (!int.TryParse(go.name, out id))
        {
            return;
        }
        if (id < 0)
        {
            return;
        }
        // Clicking the tab that is already selected does nothing.
        if (this.m_lastSelectId == id)
        {
            return;
        }
        if (this.CheckCanSwitchCurClick(id))
        {
            this.m_lastSelectId = id;
            if (m_lastSelectItem != null) {
                this.m_lastSelectItem.SetSelectState(false);
            }
            this.m_lastSelectItem = m_tabsList[id];
            this.m_tabsList[id].SetSelectState(true);
            GameManager.gameManager.PlayerDataPool.ChongJiGiftTABID = 1 + id;
            this.SetPanelActiveOfCommond(id);
        }else {
            // Something is already bought, so selection is redirected to that row's tab. The tip
            // appears only when the user clicked a different tab after startup; for example, with
            // row 3 bought, clicking tab 0 shows the tip and lands on tab 2.
            int tabID = GetAlreadyBugId();
            int mianReturnId = tabID - 1;
            if (id != mianReturnId) {
                if (!isInit) {
                    MessageTipManager.ShowTips(30001202);
                }
            }
            // The redirected index is stored, so a later click on that same tab returns early.
            this.m_lastSelectId = mianReturnId;
            if (m_lastSelectItem != null) {
                this.m_lastSelectItem.SetSelectState(false);
            }
            this.m_lastSelectItem = m_tabsList[mianReturnId];
            this.m_tabsList[mianReturnId].SetSelectState(true);
            GameManager.gameManager.PlayerDataPool.ChongJiGiftTABID = 1 + mianReturnId;
            this.SetPanelActiveOfCommond(mianReturnId);
        }
        if (this.isInit) {
            this.isInit = false;
        }
    }
    /// <summary>
    /// 检查是否可以切换当前界面（按钮）
    /// </summary>
    /// <returns></returns>
    private bool CheckCanSwitchCurClick(int id) {

        // The clicked id is not consulted; switching is allowed only while no paid row has been
        // bought.
        int tabID = GetAlreadyBugId();//先检查是否有已经购买的Tab

        if (tabID < 0) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 获取已经购买的id，如果小于0表示都没有购买
    /// </summary>
    /// <returns></returns>
    private int GetAlreadyBugId() {
        int result = -1;
        // Rows are scanned in ListData order, and the Id of the first paid row whose product
        // mission value is positive is returned; -1 means none.
        List<Tab_ChongJiGift> tabs = DataInstance<Tab_ChongJiGift>.Instance.ListData;
        for (int i = 0; i < tabs.Count; i++) {
            if (tabs[i].RmbId > 0) {
                Tab_RMB rmb = DataInstance<Tab_RMB>.Instance.GetDataById(tabs[i].RmbId);
                if (rmb!= null) {
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)rmb.MDId) > 0) {
                        result = tabs[i].Id;
                        break;
                    }
                }
            }
        }
        return result;
    }
}
