/*
 * Hosts three common diamond tabs, each containing a NewFirstRechargePanel page. GetTabBtns is the
 * setup entry point: it binds the title and tabs, chooses the starting tab from cached UI info,
 * refreshes the tab red points, then clears the login red-point flag and fires the main red-point
 * event. SwitchTab stores the tab's base id (1600 + index * 100) in PlayerDataPool.NewFirstTabID,
 * where the page reads it to find its gift rows, and then activates the page. InitPageOfCommond
 * builds a page component when it receives a page object. Red points are refreshed again whenever
 * Event_NewFirstRedPoint fires while the events are registered.
 */
using Shark;
using UnityEngine;
using Games.Item;

public class NewFirstRechargeMainPanel : PopUIControl
{
    protected override int SubPanelBaseId { get { return 18001; } }
    enum TabType
    {
        Recharge1 = 0,
        Recharge2 = 1,
        Recharge3 = 2,
    }

    protected override bool IsCommonTabs { get { return true; } }

    private NewFirstRechargePanel m_Recharge1Panel;
    private NewFirstRechargePanel m_Recharge2Panel;
    private NewFirstRechargePanel m_Recharge3Panel;

    private UICommonTitle m_title;
    private UICommonRightDiamondTabs m_rightTabs;

    /// <summary>
    /// Base activity id. Tab i owns ids tabID + i * 100, and the rows under each tab are those plus
    /// 0, 1 and 2.
    /// </summary>
    private const int tabID = 1600;
    protected override void GetTabBtns()
    {
        base.MainPanel = transform.Find("MainPanel");
        InitInspector();
        // Start has to come after InitInspector because SwitchTab uses m_rightTabs.
        Start();
        UpdateRedPoint();
        OnEnable();
        GameManager.gameManager.PlayerDataPool.LogInFirstRechargeRedPoint = false;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainThreeRedPoint);
    }

    private void InitInspector()
    {
        var attrList = GetAttrList();
        var objList = attrList.m_lstGameObj;

        m_title = CheckAndAddComp<UICommonTitle>(objList[0]);
        m_rightTabs = CheckAndAddComp<UICommonRightDiamondTabs>(objList[1]);

        m_title.Init(UIInfo.NewFirstRechargeMainPanel, true, true, MONEYTYPE.MONEY_MALLENERGY, MONEYTYPE.MONEY_DIAMOND, MONEYTYPE.MONEY_DIAMOND_BIND);
        m_title.SetMoney(MONEYTYPE.MONEY_MALLENERGY, MONEYTYPE.MONEY_DIAMOND, MONEYTYPE.MONEY_DIAMOND_BIND);
        m_rightTabs.InitTabs(m_title, false);
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_NewFirstRedPoint, UpdateRedPoint);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_NewFirstRedPoint, UpdateRedPoint);
    }

    private void Start()
    {
        // Only the last digit of the cached value picks the tab, so a cached 12 selects index 2
        // (Recharge3). C# keeps the sign with %, so a negative cached value such as -1 stays
        // negative and falls back to Recharge1.
        var tabIndex = UIManager.GetCacheUIInfo() % 10;
        if (tabIndex < 0)
        {
            SwitchTab((int)TabType.Recharge1);
        }
        else
        {
            SwitchTab(tabIndex);
        }
    }

    /// <summary>
    /// Each case attaches a NewFirstRechargePanel, initialises it, adds it to the component list
    /// and reports a fixed dot id. The page index is then recorded with AddCacheUIInfo, including
    /// for indexes outside the three tabs.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
            return;

        switch ((TabType)nIndex)
        {
            case TabType.Recharge1:
                m_Recharge1Panel = CheckAndAddComp<NewFirstRechargePanel>(go, false);
                m_Recharge1Panel.ProcessInit(null);
                AddCompentList(m_Recharge1Panel);
                DotUtil.Inst.Dot(10001);
                break;
            case TabType.Recharge2:
                m_Recharge2Panel = CheckAndAddComp<NewFirstRechargePanel>(go, false);
                m_Recharge2Panel.ProcessInit(null);
                AddCompentList(m_Recharge2Panel);
                DotUtil.Inst.Dot(10002);
                break;
            case TabType.Recharge3:
                m_Recharge3Panel = CheckAndAddComp<NewFirstRechargePanel>(go, false);
                m_Recharge3Panel.ProcessInit(null);
                AddCompentList(m_Recharge3Panel);
                DotUtil.Inst.Dot(10003);
                break;
        }
        UIManager.AddCacheUIInfo(nIndex);
    }

    private void UpdateRedPoint()
    {
        m_rightTabs.SetRedPointState((int)TabType.Recharge1, BuyNoGet(TabType.Recharge1));
        m_rightTabs.SetRedPointState((int)TabType.Recharge2, BuyNoGet(TabType.Recharge2));
        m_rightTabs.SetRedPointState((int)TabType.Recharge3, BuyNoGet(TabType.Recharge3));
    }

    /// <summary>
    /// Checks the ids tabID + type * 100 + 0..2 and stops at the first claimable prize. For
    /// example, Recharge2 checks 1700, 1701 and 1702.
    /// </summary>
    private bool BuyNoGet(TabType type)
    {
        bool result = false;
        for (int i = 0; i < 3; i++)
        {
            int tabid = tabID + (int)type * 100 + i;
            if (GameManager.gameManager.UpAndRedPointManager.CanGetSCActPrize(tabid))
            {
                result = true;
                break;
            }
        }
        return result;
    }

    private void SwitchTab(int tabIndex)
    {
        // This is set before the page is shown because NewFirstRechargePanel.GetTab and
        // SetThreeBtnRedPoint build their row ids from it. An index outside 0 to 2 still sets the
        // id and switches the tab bar, but activates no page.
        GameManager.gameManager.PlayerDataPool.NewFirstTabID = tabID + tabIndex * 100;
        this.m_rightTabs.SwitchTab(tabIndex);
        switch ((TabType)tabIndex)
        {
            case TabType.Recharge1:
                SetPanelActiveOfCommond((int)TabType.Recharge1);
                break;
            case TabType.Recharge2:
                SetPanelActiveOfCommond((int)TabType.Recharge2);
                break;
            case TabType.Recharge3:
                SetPanelActiveOfCommond((int)TabType.Recharge3);
                break;
        }
    }
}
