/*
 * Hosts a pop-up window with two diamond-style tabs, one for the treasure panel and one for the
 * beast panel, on a common title bar. GetTabBtns binds the title and tab controller, refreshes
 * both red points and opens a tab. It opens the cached tab from UIManager if there is one, or the
 * first tab otherwise. Tab selection arrives as a zero-based index and is turned into the
 * one-based DiamondTabType. That one-based id is cached, shown on the tab controller and passed to
 * InitPageOfCommond to create the page component.
 */
using UnityEngine;
using Games.GlobeDefine;
using Shark;


/// <summary>
/// 灵宝和兽荒禧弹窗
/// </summary>
public class LingBaoUILogic : PopUIControl
{
    /// <summary>
    /// 钻石tab类型
    /// </summary>
    public enum DiamondTabType
    {
        /// <summary>
        /// The values are one-based, while the tab controller and red-point indices are zero-based.
        /// SwitchPanelActiveById adds one to convert between them.
        /// </summary>
        InvalidTab = 0,
        lingBaoTab = 1,             //灵宝
        ShouHuangXi = 2,            //兽荒禧
    }

    private UICommonRightDiamondTabs m_tabsControl; //公用钻石tab控制器

    protected override int  SubPanelBaseId 
    {
        get
        {
            return 23000;
        }
    }

    //是否是公用的钻石tab格式
    protected override bool IsCommonTabs 
    { 
        get
        {
            return true;
        }
    }

    private UICommonTitle m_title;

    protected override void GetTabBtns()
    {
        // SetAttributes must run first. UpdateRedPoint needs m_tabsControl to be set, otherwise
        // its null checks skip the update, and SwitchPanel needs m_title.
        SetAttributes();
        UpdateRedPoint();//随时更新红点显示
        Start();

    }
    /// <summary>
    /// 获取Inspector面板信息
    /// </summary>
    private void SetAttributes()
    {
        var varAttrList = GetAttrList();
        m_title = this.CheckAndAddComp<UICommonTitle>(varAttrList.m_lstGameObj[4]);
        m_title.Init(873, true, true, MONEYTYPE.MONEYTYPE_GOLD, MONEYTYPE.MONEYTYPE_DIAMOND, MONEYTYPE.MONEYTYPE_ENEGRY, MONEYTYPE.MONEYTYPE_GANGCONTRIBUTION);
        m_tabsControl = this.CheckAndAddComp<UICommonRightDiamondTabs>(varAttrList.m_lstGameObj[3]);
        m_tabsControl.InitTabs(m_title, false);
        // The child named "MainPanelInfo" becomes the base class's MainPanel.
        MainPanel = transform.Find("MainPanelInfo");
    }

    private void Start()
    {
        SwitchPanel();
    }

    private void SwitchPanel()
    {
        // A cached id is reduced modulo 10 here and again in SwitchTab, then converted back. For
        // example, a cached 2 becomes SwitchPanelActiveById(1), which is tab id 2, the beast tab.
        // No cache, meaning a negative value, opens index 0, the treasure tab.
        int cachePanelId = UIManager.GetCacheUIInfo();
        if (cachePanelId >= 0)
        {
            //return tab to show
            SwitchTab(cachePanelId % 10);
        }
        else
        {
            //return default tab
            SwitchPanelActiveById(0);//页签号从0开始；
        }
    }

    /// <summary>
    /// 注册事件
    /// </summary>
    protected override void RegisterEvent() 
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateLingBaoRedPoint, ShowLingBaoRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShouHuangXiRedPoint, ShowShouHuangXiRedPoint);
        // The event carries the zero-based tab index from the tab controller.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchPanelActiveById);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, SwitchPanel); 
    }

    /// <summary>
    /// 反注册事件
    /// </summary>
    protected override void UnRegisterEvent() 
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateLingBaoRedPoint, ShowLingBaoRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShouHuangXiRedPoint, ShowShouHuangXiRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchPanelActiveById);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, SwitchPanel);
    }

    /// <summary>
    /// 次界面切换选项卡
    /// </summary>
    /// <param name="id">选项卡Id</param>
    private void SwitchPanelActiveById(int id)
    {
        // For example, index 0 becomes tabId 1, which is the treasure tab.
        int tabId = id + 1;

        switch (tabId)
        {
            case (int)DiamondTabType.lingBaoTab:
                {
                    // The treasure tab swaps in its own set of money types on the title.
                    m_title.SetMoney(MONEYTYPE.MONEYTYPE_GANGSILVER,
                        MONEYTYPE.MONEYTYPE_TIMESPACE, MONEYTYPE.MONEYTYPE_TIMESPACE2,
                        MONEYTYPE.MONEYTYPE_BAIZELINGQI, MONEYTYPE.MONEYTYPE_YINGGANGDAN);
                    SetPanelActiveOfCommond(tabId);
                    break;
                }
            case (int)DiamondTabType.ShouHuangXi:
                {
                    // The beast tab re-initialises the title with the same money types as
                    // SetAttributes, which restores them after the treasure tab changed them.
                    m_title.Init(873, true, true, 
                        MONEYTYPE.MONEYTYPE_GOLD, MONEYTYPE.MONEYTYPE_DIAMOND,
                        MONEYTYPE.MONEYTYPE_ENEGRY, MONEYTYPE.MONEYTYPE_GANGCONTRIBUTION);
                    SetPanelActiveOfCommond(tabId);
                    break;
                }
        }

        // Any other id changes no panel but is still cached and forwarded to the tab controller.
        // The one-based id is cached so that SwitchTab can undo it with minus one.
        UIManager.AddCacheUIInfo(tabId); //缓存页签

        if (m_tabsControl != null)
            m_tabsControl.SwitchTab(id); //页签切换
    }

    /// <summary>
    /// 通过TabId切换页签，公用页签
    /// 交互跳转需求使用
    /// </summary>
    /// <param name="nTableId"></param>
    private void SwitchTab(int nTableId)
    {
        // Only the last decimal digit selects the tab. For example, 12 becomes 2, then index 1.
        nTableId %=10;
        SwitchPanelActiveById(nTableId -1);
    }

    /// <summary>
    /// 初始化传入page的panel
    /// </summary>
    /// <param name="nIndex"></param>
    /// <param name="go"></param>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
            return;
        // nIndex is the one-based DiamondTabType. Each page gets its component added, initialised
        // with no argument and registered through AddCompentList. A null GameObject or an unknown
        // index creates nothing.
        switch (nIndex)
        {
            case (int)DiamondTabType.lingBaoTab:
                {
                    LingBaoPanel comp = CheckAndAddComp<LingBaoPanel>(go);
                    comp.ProcessInit(null);
                    AddCompentList(comp);
                }
                break;
            case (int)DiamondTabType.ShouHuangXi:
                {
                    ShenShouHuangXiLogic comp = CheckAndAddComp<ShenShouHuangXiLogic>(go);
                    comp.ProcessInit(null);
                    AddCompentList(comp);
                }
                break;
            default:
                break;
        }
    }


    #region RedPoint
    /// <summary>
    /// 灵宝和兽荒禧红点刷新
    /// </summary>
    private void UpdateRedPoint()
    {
        ShowLingBaoRedPoint();
        ShowShouHuangXiRedPoint();
    }
    /// <summary>
    /// 灵宝红点特殊刷新
    /// </summary>
    private void ShowLingBaoRedPoint()
    {
        bool isShow = GameManager.gameManager.PlayerDataPool.LingBaoData.CanShowLingBaoTabRedPoint();
        if (m_tabsControl != null)
            m_tabsControl.SetRedPointState(0, isShow);
    }

    /// <summary>
    /// 兽荒禧红点特殊刷新
    /// </summary>
    private void ShowShouHuangXiRedPoint()
    {
        bool isShow = GameManager.gameManager.PlayerDataPool.ShenShouData.CanShowShouHuangXiRedPoint();
        if (m_tabsControl != null)
            m_tabsControl.SetRedPointState(1, isShow);
    }
    #endregion
}
