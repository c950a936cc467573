/*
 * Hosts the world server popup, which has a common title with currency display, a right-hand
 * diamond tab strip and one sub-panel per tab. A tab switch can come from the strip, from the
 * open-UI event fired by OnOpenUI, or from the cached UI value read at startup. Each switch maps a
 * tab enum value to the panel number one higher. When a panel object is initialized,
 * InitPageOfCommond attaches the matching logic component to it. A battlefield sync event
 * refreshes the red dot on tab 3.
 */
using UnityEngine;
using Shark;
using Games.GlobeDefine;

public class WorldServerUIControlcs : PopUIControl
{
    AttributeList m_attrlist;

    UICommonTitle m_title;

    UICommonRightDiamondTabs m_tabs;

    protected override int SubPanelBaseId
    {
        get
        {
            return 5000;
        }
    }

    protected override bool IsCommonTabs
    {
        get
        {
            return true;
        }
    }

    protected override void GetTabBtns()
    {
        // MainPanel is looked up and the title and tabs are built before Start runs, because Start
        // switches tabs through m_tabs.
        MainPanel = transform.Find("MainPanel");
        InitInspector();
        Start();
    }

    public void InitInspector()
    {
        m_attrlist = GetAttrList();
        m_title = CheckAndAddComp<UICommonTitle>(m_attrlist.m_lstGameObj[0]);
        m_title.Init(385, true, true, MONEYTYPE.BOUND_GOLD, MONEYTYPE.BOUND_DIAMOND, MONEYTYPE.GOLD, MONEYTYPE.INVALID);
        m_tabs = CheckAndAddComp<UICommonRightDiamondTabs>(m_attrlist.m_lstGameObj[1]);

        m_title.closeCallBack = CloseBtnOnClick;
        m_tabs.InitTabs(m_title, false);
    }
    public void CloseBtnOnClick()
    {
        SetMainPanelClose();
        RemoveAllTab();
    }
    private void Start()
    {
        // Only the last decimal digit of the cached value picks the tab, so 23 gives tab 3. C#
        // keeps the sign on the remainder, so a negative cached value such as -7 stays -7 and
        // falls back to tab 0.
        int index = UIManager.GetCacheUIInfo() % 10;
        if (index >= 0)
        {
            SwitchTabByInit(index, true);
        }
        else
        {
            SwitchTabByInit(0, true);
        }
    }

    protected override void InitRedPointFunc()
    {
        // Tab 3's red dot follows CheckCSQingXuanRedPoint. m_tabs stays null until InitInspector
        // assigns it, which is why it is checked first.
        if (m_tabs != null)
            m_tabs.SetRedPointState(3, GameManager.gameManager.UpAndRedPointManager.CheckCSQingXuanRedPoint());
    }

    protected override void RefreshRedPoint(int index = -1)
    {
        // Only index 3 is handled, so the default -1, and any other index, leaves every red dot
        // unchanged.
        if(index == 3)
            if (m_tabs != null)
                m_tabs.SetRedPointState(index, GameManager.gameManager.UpAndRedPointManager.CheckCSQingXuanRedPoint());
    }

    protected override void RegisterEvent()
    {
        // The open-UI event and the tab-strip selection event both carry an int that SwitchTab
        // casts to WorldServerUITag. UnRegisterEvent removes these same three handlers.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnOpenWorldServerUI, SwitchTab);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GC_SyncBattlefield, SetRedQingXuanShow);
    }
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnOpenWorldServerUI, SwitchTab);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GC_SyncBattlefield, SetRedQingXuanShow);
        m_attrlist = null;
    }
    private void SwitchTabByInit(int type, bool isInit = false)
    {
        GameDefine_Globe.WorldServerUITag tab = (GameDefine_Globe.WorldServerUITag)type;

        SetActiveContentTab(tab, isInit);
    }

    private void SwitchTab(int info)
    {
        GameDefine_Globe.WorldServerUITag tab = (GameDefine_Globe.WorldServerUITag)info;

        SetActiveContentTab(tab, false);
    }

    private void SetActiveContentTab(GameDefine_Globe.WorldServerUITag tabIndex, bool isInit = false)
    {
        // The tab strip is switched for any value, but a panel is opened only for the seven listed
        // tags. Each tag opens panel tabIndex + 1, so a tag whose value is 0 opens panel 1.
        m_tabs.SwitchTab((int)tabIndex);
        switch (tabIndex)
        {
            case GameDefine_Globe.WorldServerUITag.XianYu:
                SetPanelActiveOfCommond((int)tabIndex + 1);
                break;
            case GameDefine_Globe.WorldServerUITag.WanMoDao:
                SetPanelActiveOfCommond((int)tabIndex + 1);
                break;
            case GameDefine_Globe.WorldServerUITag.Notice:
                SetPanelActiveOfCommond((int)tabIndex + 1);
                break;
            case GameDefine_Globe.WorldServerUITag.YiLuoZhanTelvarel:
                SetPanelActiveOfCommond((int)tabIndex + 1);
                break;
            case GameDefine_Globe.WorldServerUITag.QianFaMoKu:
                SetPanelActiveOfCommond((int)tabIndex + 1);
                break;
            case GameDefine_Globe.WorldServerUITag.QingXuanBattle:
                SetPanelActiveOfCommond((int)tabIndex + 1);
                break;
            case GameDefine_Globe.WorldServerUITag.TaiChuGuKuang:
                SetPanelActiveOfCommond((int)tabIndex + 1);
                break;
        }
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
            return;

        // Cases are keyed on nIndex minus one, matching the tabIndex + 1 numbering used when
        // panels are opened, so case 5 attaches the notice logic when nIndex is 6. Each attached
        // component is then passed to AddCompentList.
        switch (nIndex-1)
        {
            case 0:
                var cloth = CheckAndAddComp<WorldServerUILogic>(go);
                AddCompentList(cloth);
                break;
            case 1:
                var trade = CheckAndAddComp<ManMoDaoUILogic>(go);
                AddCompentList(trade);
                break;
            case 5:
                var notice = CheckAndAddComp<WorldNoticeUILogic>(go);
                AddCompentList(notice);
                break;
            case 2:
                var rank = CheckAndAddComp<YiLuoZhanTelvarelUILogic>(go);
                AddCompentList(rank);
                break;
            case 6:
                var blue = CheckAndAddComp<QianFaMoKu>(go);
                AddCompentList(blue);
                break;
            case 3:
                var battle = CheckAndAddComp<QingXuanBattleUILogic>(go);
                AddCompentList(battle);
                break;
            case 4:
                var mutiIc = CheckAndAddComp<TaiChuGuKuang>(go);
                AddCompentList(mutiIc);
                break;
        }
    }
    public static void OnOpenUI(bool bSucc, object[] param)
    {
        // This static entry only fires the open event, so tabs switch only on an instance that has
        // already registered its handlers. param[0] must hold a boxed int for the cast to succeed.
        CEventManager.Instance.FireEvent<int>(EEventType.Event_OnOpenWorldServerUI, (int)param[0]);
    }

    void SetRedQingXuanShow()
    {
        RefreshRedPoint(3);
    }
}
