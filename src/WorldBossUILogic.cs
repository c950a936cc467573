/*
 * Hosts the boss screen as tabbed sub-panels, one per WorldBossTabType, all loaded up front. Tab
 * positions used by SwitchTab and the tab bar are zero-based, while the enum, the cached UI info
 * and InitPageOfCommond use one-based enum values, so each crossing adds or subtracts one.
 * GetTabBtns builds the title and tab bar, then opens the cached tab or World. Later switches
 * arrive through the diamond-tab event, the open-UI event or direct calls. Each switch shows the
 * page, runs that panel's ProcessInit and sets the title mask, and item updates refresh the red
 * points.
 */
using UnityEngine;
using Games.GlobeDefine;
using Shark;

class WorldBossUILogic : PopUIControl
{
    /// <summary>
    /// Values start at 1 and serve directly as page indices in InitPageOfCommond; a tab's
    /// zero-based position is its value minus one, so World (2) sits at position 1.
    /// </summary>
    public enum WorldBossTabType
    {
        Home = 1,   // 家园
        World = 2,  // 世界
        FreePerson = 3, // 个人
        Person = 4, //小世界
        MoXiangYa = 5, // 迷雾森林
        BingShan = 6,  // 冰山魔域
        PiaoMiao = 7,  // 缥缈神殿
        Soul = 8,   // 魂兽岛
        Notice = 9, //公告
    }

    // 世界BOSS
    WorldBossPanelUILogic WorldBossPanel = null;

    // 仙地BOSS
    HomeBossPanelUILogic HomePanel = null;

    PersonBossPanelUILogic PersonPanel = null;

    FreeBossPanelUILogic FreePersonPanel = null;

    // 迷雾森林
    MoXiangYaPanelUILogic MoXiangYaPanel = null;
    // 冰山魔域
    BingShanMoYuPanelUILogic BingShanPanel = null;
    // 缥缈神殿
    PiaoMiaoShengDianPanelUILogic PiaoMiaoPanel = null;
    // 公告
    NoticeUILogic NoticePanel = null;

    // 魂兽岛
    SoulBossPanelUILogic SoulPanel = null;

    UICommonTitle commonTitle;
    UICommonRightDiamondTabs commonTab;
    UITexture FakeObjTex;

	public override void Awake()
    {	
        base.Awake();     
	}

	public override void OnDestroy ()
	{
        base.OnDestroy();
	}

    protected override int SubPanelBaseId
    {
        get { return (int)UIHotKey.WordBossHome; }    //800
    }

    protected override bool IsCommonTabs    //一次性加载完所有button和ui面板
    {
        get { return true; }
    }

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        // The title is built before the tab bar because InitTabs receives it; the tabs must exist
        // before UpdateRedPoint writes to them.
        commonTitle = this.CheckAndAddComp<UICommonTitle>(transform.Find("UICommonTitle1").gameObject);
        commonTitle.Init(231,true,false,(MONEYTYPE)UINotify.cShowMoneyType.GameMoney,MONEYTYPE.MONEYTYPE_POINT_SCORE_VALUE,MONEYTYPE.DIAMOND,(MONEYTYPE)DEFINE.NONE_VALUE);

        commonTab = this.CheckAndAddComp<UICommonRightDiamondTabs>(transform.Find("UICommonRightDiamondTabs1").gameObject);
        commonTab.InitTabs(commonTitle,false);
        UpdateRedPoint();

        // The cache holds the last tab as position plus one, so 0 means nothing is cached; a
        // cached 5 reopens MoXiangYa at position 4, and an empty cache falls back to World at
        // position 1.
        int openTab = UIManager.GetCacheUIInfo();
        if (openTab > 0)
            SwitchTab(openTab - 1);
        else
            SwitchTab((int)WorldBossTabType.World - 1);
    }

    protected override void RegisterEvent()
    {
        // The open-UI event carries a one-based tab number and goes through SwitchTabEx, while the
        // diamond-tab event carries a zero-based position straight to SwitchTab; each registration
        // has a matching removal in UnRegisterEvent.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnOpenWorldBossUI, SwitchTabEx);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnOpenWorldBossUI, SwitchTabEx);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
    }

    /// <summary>
    /// Attaches the matching panel component to a page object and registers it through
    /// AddCompentList; nIndex is the one-based enum value. A null page, or a value outside the
    /// enum, leaves the panel field null, and SwitchTab then skips that panel.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
            return;
        switch ((WorldBossTabType)nIndex)
        {
            case WorldBossTabType.World:
                {
                    WorldBossPanel = this.CheckAndAddComp<WorldBossPanelUILogic>(go);
                    AddCompentList(WorldBossPanel);
                }
                break;
            case WorldBossTabType.Home:
                {
                    HomePanel = this.CheckAndAddComp<HomeBossPanelUILogic>(go);
                    AddCompentList(HomePanel);
                }
                break;
            case WorldBossTabType.FreePerson:
                {
                    FreePersonPanel = this.CheckAndAddComp<FreeBossPanelUILogic>(go);
                    AddCompentList(FreePersonPanel);
                    // The FreePerson panel alone gets a back-reference to this object.
                    FreePersonPanel.m_Logic = this;
                }
                break;
            case WorldBossTabType.Person:
                {
                    PersonPanel = this.CheckAndAddComp<PersonBossPanelUILogic>(go);
                    AddCompentList(PersonPanel);
                }
                break;
            case WorldBossTabType.MoXiangYa:
                {
                    MoXiangYaPanel = this.CheckAndAddComp<MoXiangYaPanelUILogic>(go);
                    AddCompentList(MoXiangYaPanel);
                }
                break;
            case WorldBossTabType.BingShan:
                {
                    BingShanPanel = this.CheckAndAddComp<BingShanMoYuPanelUILogic>(go);
                    AddCompentList(BingShanPanel);
                }
                break;
            case WorldBossTabType.PiaoMiao:
                {
                    PiaoMiaoPanel = this.CheckAndAddComp<PiaoMiaoShengDianPanelUILogic>(go);
                    AddCompentList(PiaoMiaoPanel);
                }
                break;
            case WorldBossTabType.Notice:
                {
                    NoticePanel = this.CheckAndAddComp<NoticeUILogic>(go);
                    AddCompentList(this.NoticePanel);
                }
                break;
            case WorldBossTabType.Soul:
                {
                    SoulPanel = this.CheckAndAddComp<SoulBossPanelUILogic>(go);

                    AddCompentList(SoulPanel);
                }
                break;
        }
    }

    // 有的点击事件会触发两次，第一次发送一个id过来，第二次dropdown出来的时候，会将当前oldid+1重新触发点击事件（其实oldid不需要重设）
    // 我们统一判断一下这个id，然后再做跳转
    private void SwitchTabEx(int id)
    {
        // Anything below 1 is clamped to 1, so a stray 0 opens Home at position 0 instead of
        // passing a negative position on; id 3 becomes position 2, FreePerson.
        if (id < 1)
            id = 1;

        SwitchTab(id - 1);
    }

    /// <summary>
    /// Takes a zero-based position: it moves the tab bar, caches position plus one so GetTabBtns
    /// can reopen it, and shows the page by its one-based value.
    /// </summary>
    public void SwitchTab(int id)
    {
        commonTab.SwitchTab(id);
        UIManager.AddCacheUIInfo(id + 1);
        SetPanelActiveOfCommond(id + 1);
        // 这里覆盖ProcessInit方法，防止面板界面逻辑未开创的时候 设置界面可见性 触发的界面初始化逻辑
        bool showTitle = true;
        // Only the selected panel is initialized, and only if InitPageOfCommond created it.
        switch ((WorldBossTabType)(id + 1))
        {
            case WorldBossTabType.World:
                {
                    if (WorldBossPanel != null)
                    {
                        WorldBossPanel.ProcessInit(null);
                    }
                }
                break;
            case WorldBossTabType.Home:
                {
                    if (HomePanel != null)
                    {
                        HomePanel.ProcessInit(null);
                    }
                }
                break;
            case WorldBossTabType.FreePerson:
                {
                    if (FreePersonPanel != null)
                    {
                        FreePersonPanel.ProcessInit(null);
                    }
                }
                break;
            case WorldBossTabType.Person:
                {
                    if (PersonPanel != null)
                    {
                        PersonPanel.ProcessInit(null);
                    }
                }
                break;
            case WorldBossTabType.MoXiangYa:
                {
                    if (MoXiangYaPanel != null)
                    {
                        MoXiangYaPanel.ProcessInit(null);
                    }
                }
                break;
            case WorldBossTabType.BingShan:
                {
                    if (BingShanPanel != null)
                    {
                        BingShanPanel.ProcessInit(null);
                    }
                }
                break;
            case WorldBossTabType.PiaoMiao:
                {
                    if (PiaoMiaoPanel != null)
                    {
                        PiaoMiaoPanel.ProcessInit(null);
                    }
                }
                break;
            case WorldBossTabType.Soul:
                {
                    if (SoulPanel != null)
                    {
                        SoulPanel.ProcessInit(null);
                    }
                }
                break;
            case WorldBossTabType.Notice:
                {
                    if (NoticePanel != null)
                    {
                        NoticePanel.ProcessInit(null);
                    }
                    showTitle = false;
                }
                break;
        }

        // The mask is shown for Notice only and hidden for every other tab, including positions
        // outside the enum.
        if(showTitle)
            commonTitle.ShowMaskBg(false);
        else
            commonTitle.ShowMaskBg(true);
    }

    /// <summary>
    /// Reads three red-point conditions and sets them on tab slots 3, 2 and 4. It then fires the
    /// global red-point check so other indicators update at once. It runs at setup and on every
    /// Event_UpdateItem.
    /// </summary>
    public void UpdateRedPoint()
    {
        bool showRedPoint = GameManager.gameManager.PlayerDataPool.WorldBossData.CanShowRedPoint();
        commonTab.SetRedPointState(3, showRedPoint);
       
        bool showFreeRedPoint = GameManager.gameManager.PlayerDataPool.WorldBossData.CanShowFreePersonBossRedPoint();
        commonTab.SetRedPointState(2, showFreeRedPoint);

        bool showPointShopRedPoint = GameManager.gameManager.UpAndRedPointManager.CheckBossGBRedPoint();
        commonTab.SetRedPointState(4, showPointShopRedPoint);

        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint_RightNow);
    }
    
    /// <summary>
    /// Ignores bSucc and expects param[0] to be a boxed int holding a one-based tab number, which
    /// reaches an open instance through SwitchTabEx.
    /// </summary>
    public static void OnItemBtnClick(bool bSucc, object[] param)
    {
        CEventManager.Instance.FireEvent<int>(EEventType.Event_OnOpenWorldBossUI,(int)param[0]);
    }
}
