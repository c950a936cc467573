/*
 * Hosts the treasure activity popup with three tabbed pages, attaching each page's panel component
 * when the base class hands over its page object. Awake asks the server for the activity data,
 * wires the close button and three tab buttons, and opens the tab taken from the cached UI info.
 * Tab red points come from predicates on the shared TreasureActivityData. They are refreshed on
 * Event_UpdateTreasureActivityUI, the same event that makes the two list panels rebuild.
 */
using UnityEngine;
using Shark;
using System.Collections.Generic;

public class TreasureActivityUI : PopUIControl
{
    #region 变量定义
    private GameObject m_PanelContainer;
    private UIGrid m_Grid;

    /// <summary> 全民夺宝 </summary>
    AllPeopleTreasurePanel m_APTPanel;
    /// <summary> 限时限购 </summary>
    TimeLimitedTreasurePanel m_TLTPanel;
    /// <summary> 夺宝达人榜 </summary>
    TreasureHunterPanel m_THPanel;
    /// <summary> 当前页签ID</summary>
    Games.GlobeDefine.ETreasureActivityTabType m_CurrentTabIndex;



    /// <summary> 基础子ui id </summary>
    override protected int SubPanelBaseId
    {
        get
        {
            // Overrides the base value used for this window's sub-panel ids.
            return 14100;
        }
    }

    /// <summary>
    /// Read from the player data pool on each access; the red-point predicates are taken from it.
    /// </summary>
    private TreasureActivityData m_TreasureActivityData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.TreasureActivityData;
        }
    }

    #endregion
    #region  Base
    private void InitVariables()
    {
        // The data request goes out during Awake, before any tab is shown. The panels fill from
        // the data already present and redraw when refresh events arrive.
        AskTreasureActivityMsg();
    }


    private void InitInspector()
    {
        AttributeList msg = GetAttrList();

        List<GameObject> xGameObjectLis = msg.m_lstGameObj;
        List<UILabel> xUILabelList = msg.m_lstLabel;
        List<UIButton> xBtnList = msg.m_lstUIButton;

        //0 PanelContainer
        //1 Grid
        m_PanelContainer = xGameObjectLis[0];
        m_Grid = xGameObjectLis[1].GetComponent<UIGrid>();
        // Button slots are fixed by the prefab: 0 closes the window, and 1 to 3 switch to the
        // three tabs.
        xBtnList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        xBtnList[1].onClick.Add(new EventDelegate(SwitchAllPeople));
        xBtnList[2].onClick.Add(new EventDelegate(SwitchTimeLimited));
        xBtnList[3].onClick.Add(new EventDelegate(SwitchTreasureHunter));


        // The first tab is the starting selection until Start applies the cached tab.
        m_CurrentTabIndex = Games.GlobeDefine.ETreasureActivityTabType.AllPeopleTreasurePanel;
    }

    /// <summary>
    /// Attaches the matching panel component to the page object, adds it to the component list and
    /// gives the page its ForceInit, OnShow and OnHide callbacks. Null arguments or an unknown
    /// index do nothing.
    /// </summary>
    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        if (go == null || page == null)
        {
            return;
        }

        switch (nIndex)
        {
            case (int)Games.GlobeDefine.ETreasureActivityTabType.AllPeopleTreasurePanel:
                {
                    m_APTPanel = this.CheckAndAddComp<AllPeopleTreasurePanel>(go, false, null);
                    AddCompentList(m_APTPanel);
                    page.InitControl(go, new EventDelegate(m_APTPanel.ForceInit), new EventDelegate(m_APTPanel.OnShow), new EventDelegate(m_APTPanel.OnHide));
                }
                break;
            case (int)Games.GlobeDefine.ETreasureActivityTabType.TimeLimitedTreasurePanel:
                {
                    m_TLTPanel = this.CheckAndAddComp<TimeLimitedTreasurePanel>(go, false, null);
                    AddCompentList(m_TLTPanel);
                    page.InitControl(go, new EventDelegate(m_TLTPanel.ForceInit), new EventDelegate(m_TLTPanel.OnShow), new EventDelegate(m_TLTPanel.OnHide));
                }
                break;
            case (int)Games.GlobeDefine.ETreasureActivityTabType.TreasureHunterPanel:
                {
                    m_THPanel = this.CheckAndAddComp<TreasureHunterPanel>(go, false, null);
                    AddCompentList(m_THPanel);
                    page.InitControl(go, new EventDelegate(m_THPanel.ForceInit), new EventDelegate(m_THPanel.OnShow), new EventDelegate(m_THPanel.OnHide));
                }
                break;
            default:
                break;
        }
    }

    protected override void GetTabBtns()
    {
        // The page container and the tab button strip are located by fixed child paths under this
        // window.
        MainPanel = transform.Find("PanelContainer");
        RightTabButtons = transform.Find("Scroll View/RightTabBtns");
    }

    // Use this for initialization
    public override void Awake()
    {
        base.Awake();
        InitVariables();
        InitInspector();
        Start();
    }

    /// <summary> Use this for first active init </summary>
    void Start()
    {
        // Only the last two digits of the cached value are kept, and anything below the first
        // tab's value falls back to it. For example, 14102 gives 2, while -1 stays -1 under the C#
        // remainder and is raised to the first tab.
        int tabID = UIManager.GetCacheUIInfo();
        tabID %= 100;
        if (tabID < (int)Games.GlobeDefine.ETreasureActivityTabType.AllPeopleTreasurePanel)
        {
            tabID = (int)Games.GlobeDefine.ETreasureActivityTabType.AllPeopleTreasurePanel;
        }

        //设置默认显示第一页
        SwitchTab(tabID);
    }
    /// <summary> 检测TAB是否已经开启 </summary>
    private void CheckTabActive()
    {

    }

    protected override void InitRedPointFunc()
    {
        // Each tab's red point is tied to its own predicate on the shared activity data.
        SetPageRedPoint((int)Games.GlobeDefine.ETreasureActivityTabType.AllPeopleTreasurePanel, m_TreasureActivityData.CanShowAllPeopleTreasureRedPoint);
        SetPageRedPoint((int)Games.GlobeDefine.ETreasureActivityTabType.TimeLimitedTreasurePanel, m_TreasureActivityData.CanShowTimeLimitedTreasureRedPoint);
        SetPageRedPoint((int)Games.GlobeDefine.ETreasureActivityTabType.TreasureHunterPanel, m_TreasureActivityData.CanShowTreasureHunterRedPoint);
    }

    #region 注册事件
    /// <summary> 注册事件 </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTreasureActivityUI, UpdatePageRedPoint);
    }
    /// <summary> 反注册事件 </summary>
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTreasureActivityUI, UpdatePageRedPoint);
    }
    #endregion
    #endregion

    /// <summary> 检查面板开启条件 </summary>
    protected override bool CanShowPage(int nId)
    {
        // A negative id always shows the page, and an id with no Tab_FunctionBase row hides it.
        if (nId < 0)
        { return true; }
        Shark.Tab_FunctionBase tbFunction = Shark.DataInstance<Shark.Tab_FunctionBase>.Instance.GetDataById(nId);
        if (tbFunction == null)
        { return false; }

        // Otherwise the page shows only when the player's FunctionOpen bit at the table row's ID
        // is set.
        return BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, tbFunction.ID);
    }

    #region 自定义函数
    //获取夺宝活动数据
    private void AskTreasureActivityMsg()
    {
        Shark.CG_TreasureHunt_Ask send = new Shark.CG_TreasureHunt_Ask();
        // Action 0 requests the activity data; the panels send 1 and 2 with an entry Id.
        send.Action = 0;
        Shark.NetworkSystem.Instance.SendMessage(send);
    }
    private void SwitchTab(int nId)
    {
        CheckTabActive();

        SetPanel(nId);
    }
    void UpdatePageRedPoint()
    {
        // Called for every shared activity update, so red points follow the same data that
        // refreshes the panels.
        RefreshRedPoint(-1);
    }
    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        // Closes the whole popup rather than a single tab.
        UIManager.CloseUI(UIInfo.TreasureActivityUI);
    }
    public void SwitchAllPeople()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        SetPanel((int)Games.GlobeDefine.ETreasureActivityTabType.AllPeopleTreasurePanel);
    }
    public void SwitchTimeLimited()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        SetPanel((int)Games.GlobeDefine.ETreasureActivityTabType.TimeLimitedTreasurePanel);
    }
    public void SwitchTreasureHunter()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        SetPanel((int)Games.GlobeDefine.ETreasureActivityTabType.TreasureHunterPanel);
    }


    #endregion
}
