/*
 * Runs a popup with two tabs, an exploration map and the tree panel. Each page's logic component
 * is created when its page is initialised. GetTabBtns sets up the title bar and right-side tabs,
 * then opens the tab stored in the UI cache. It also sets red points on both tabs. Events re-run
 * the red points, switch tabs on tab selection, and jump to the tree tab.
 */
using Shark;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Video;

public class JiLingUILogic : PopUIControl
{
    private enum TabType
    {
        Map,
        Tree,

    }
    #region data
    JiLingExploreMapUILogic m_ExploreMapPanel;
    JiLingTreeUILogic m_treePanel;
    UICommonTitle m_title;
    UICommonRightDiamondTabs m_rightTabs;
    JiLingData mJiLingData { get { return GameManager.gameManager.PlayerDataPool.JiLingData; } }

    protected override int SubPanelBaseId
    {
        get { return 9101; }
    }
    protected override bool IsCommonTabs
    {
        get { return true; }
    }
    #endregion

    /// <summary>
    /// InitInspector must precede Start and UpdateRedPoint, since both use m_rightTabs.
    /// </summary>
    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        InitInspector();
        Start();
        UpdateRedPoint();
    }
    #region 初始化


    private void InitInspector()
    {
        var nAttrList = GetAttrList();
        var nAttrGameObjectList = nAttrList.m_lstGameObj;

        // Inspector entry 0 holds the title bar and entry 1 holds the right tabs, which are bound
        // to that title.
        m_title = CheckAndAddComp<UICommonTitle>(nAttrGameObjectList[0], true);
        m_rightTabs = CheckAndAddComp<UICommonRightDiamondTabs>(nAttrGameObjectList[1], true);

        m_title.Init(612, true, true, MONEYTYPE.Coin, MONEYTYPE.Diamond, MONEYTYPE.BandDiamond, MONEYTYPE.None);
        m_rightTabs.InitTabs(m_title);
    }
    #endregion
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingRedPoint, UpdateRedPoint);
        // A tab click sends its index through the event to SwitchTab. The attribute-show event
        // always opens the tree tab.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JiLingAttrShowType, SelectTree);

    }
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JiLingAttrShowType, SelectTree);

    }

    private void Start()
    {
        // The last digit of the cached UI info is taken as the tab. A negative cache value (the
        // remainder keeps the sign) or any digit above 1 falls back to the map.
        int nCacheType = UIManager.GetCacheUIInfo() % 10;
        if (nCacheType >= 0 && nCacheType <= (int)TabType.Tree)
        {
            SwitchTab(nCacheType);
        }
        else
        {
            //默认选择地图界面
            SwitchTab(0);
        }
    }

    private void SelectTree()
    {
        SwitchTab(1);
    }

    /// <summary>
    /// Page 0 gets the map logic and page 1 gets the tree logic. Each is initialised and added to
    /// the component list, so the tree panel's own Awake setup runs from here.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        #region ignore
        if (go == null) return;
        #endregion

        switch (nIndex)
        {
            //探索地图面板
            case 0:
                m_ExploreMapPanel = CheckAndAddComp<JiLingExploreMapUILogic>(go, false);
                m_ExploreMapPanel.ProcessInit();
                AddCompentList(m_ExploreMapPanel);
                break;

            case 1:
                m_treePanel = CheckAndAddComp<JiLingTreeUILogic>(go, false);
                m_treePanel.ProcessInit();
                AddCompentList(m_treePanel);
                break;
        }
    }

    public void UpdateRedPoint()
    {
        m_rightTabs.SetRedPointState(0, mJiLingData.CheckBoxRedPoint());

        // Tab 1 is lit when any of the eight checks JiLingTreeUILogic uses for its node red points
        // is true.
        var nBtn2States = !(!mJiLingData.BTianMingEnough()
            && !mJiLingData.TianMingDecom()
            && !mJiLingData.QiLiCanGongMing() 
            && !mJiLingData.QiLiCanLevelUp() 
            && !mJiLingData.QiLingDec()
            && !mJiLingData.HasEnoughAddAttrItem() 
            && !mJiLingData.CheckTelvarelJieRedPoint())
            || mJiLingData.CheckWuHunRedPoint();

        m_rightTabs.SetRedPointState(1, nBtn2States);
    }

    private void SwitchTab(int tabIndex)
    {
        m_rightTabs.SwitchTab(tabIndex);

        switch ((TabType)tabIndex)
        {

            case TabType.Map:

                SetPanelActiveOfCommond((int)TabType.Map);
                break;

            case TabType.Tree:

                SetPanelActiveOfCommond((int)TabType.Tree);
                break;
        }

        // The stored index is what Start reads back (modulo 10) the next time the popup opens.
        UIManager.AddCacheUIInfo(tabIndex);

        m_rightTabs.SwitchTab(tabIndex);
    }



}
