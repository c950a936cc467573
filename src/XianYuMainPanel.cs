/*
 * Runs a pop-up hub of time-limited event pages. It binds tab buttons, red-point markers and page
 * roots from an AttributeList, then shows only the tabs whose server-configured time windows
 * contain the current server time. It builds each page's logic component in InitPage when the base
 * class passes it a page number. GetTabBtns is the entry sequence: bind objects, ask the server
 * for activity data, refresh tab visibility, then open either the cached tab or the first open
 * activity. Button clicks and CEventManager events both end in SetActiveContentTab, which maps a
 * tag to a page number and records it in m_currentTabIndex and the UIManager cache.
 * PlayerDataPool.RechargeAndConsume is shared state, written before the four recharge-and-consume
 * pages (one component type between them) are built or shown.
 */
using Games.GlobeDefine;
using Shark;
using System;
using UnityEngine;
/// <summary>
/// Page numbers are one key space shared by SetPanel, SetPageRedPoint and InitPage. For example,
/// page 11 is the first festival shop: it is built as FestivalShopLogic in InitPage, given
/// CheckFestivalShop as its red-point check, and opened by SetPanel(11) for FestivalShopTag.
/// </summary>
public class XianYuMainPanel : PopUIControl
{
    private GameObject RightTabBtns;
    private ReChargeActLogic m_RechargePanel;
    /// <summary>
    /// Root that holds the page content. OnClickClose deactivates it before closing the UI.
    /// </summary>
    private GameObject m_panelContainer;
    /// <summary>
    /// Grid that lays out the tab buttons. Reposition is called after CheckActivityState shows or
    /// hides tabs and after every tab switch.
    /// </summary>
    private UIGrid m_Grid;
    /// <summary>
    /// Tab roots for each activity. CheckActivityState shows or hides each one from its time
    /// window. The recharge and consume tabs also have their InactiveBtn/InactiveTxt and
    /// ActivityBtn/InactiveTxt labels rewritten there.
    /// </summary>
    private GameObject m_RechargeGiftTag;
    private GameObject m_OneRechargeTag;
    private GameObject m_OneConsumeTag;
    private GameObject m_TotalRechargeTag;
    private GameObject m_TotalConsumeTag;
    private GameObject m_TianXingBaoGeTag;
    /// <summary>
    /// Red-point marker objects bound by index in InitInspector. The visible red-point state is
    /// driven through SetPageRedPoint and RefreshRedPoint by page number, not through these fields.
    /// </summary>
    private GameObject m_RechargeGiftRedPoint;
    private GameObject m_OneRechargeRedPoint;
    private GameObject m_OneConsumeRedPoint;
    private GameObject m_TotalRechargeRedPoint;
    private GameObject m_TotalConsumeRedPoint;
    /// <summary>
    /// Plain GameObject roots for pages whose logic is not held in a field here. CloseAllPanel
    /// toggles them with SetActive instead of SetRootObjActive.
    /// </summary>
    private GameObject m_RechargeAndConsumePanel;
    private GameObject m_TianXingBaoGePanel;

    private GameObject m_XianShiQiangGouTag;
    private XianShiQiangGouPanel m_XianShiQiangGouPanel;

    private GameObject m_TreasurePlacePanel;
    private GameObject m_TreasurePlaceTag;
    private GameObject m_TreasurePlaceRedPoint;
    
    //福利中心最新八种
    private GameObject m_LuckyRollTag;
    private GameObject m_RollMissionTag;
    private GameObject m_LuckyRollRedPoint;
    private GameObject m_RollMissionRedPoint;
    private GameObject m_StarGrainShopTag;
    private GameObject m_StarGrainShopRedPoint;

    /// <summary>
    /// The sign-in, drop and exp pages come in separate component types for their second and third
    /// windows. Pages 19, 20, 22 and 27 use the Copy types, and each reads its own ServerConfig
    /// start and end fields.
    /// </summary>
    private FestivalSignInLogic m_FestivalSignInPanel;
    private FestivalSignInLogicCopy m_FestivalSignInPanel2;
    private GameObject m_FestivalSignInTag;
    private GameObject m_FestivalSignInTag2;
    private GameObject m_FestivalSignInRedPoint;
    private GameObject m_FestivalSignInRedPoint2;


    private FestivalMonster m_FestivalMonsterPanel;
    private GameObject m_FestivalMonsterTag;
    private GameObject m_FestivalMonsterRedPoint;

    private FestivalDropLogic m_FestivalDropPanel;
    private FestivalDropLogicCopy m_FestivalDropPanel2;
    private FestivalDropLogicCopy2 m_FestivalDropPanel3;
    private GameObject m_FestivalDropTag;
    private GameObject m_FestivalDropTag2;
    private GameObject m_FestivalDropTag3;
    private GameObject m_FestivalDropRedPoint;


    /// <summary>
    /// All three shop pages share FestivalShopLogic. They differ only in the activity type, mission
    /// id, start/end times and player shop info passed to InitShop in InitPage (pages 11, 21 and
    /// 26).
    /// </summary>
    private FestivalShopLogic m_FestivalShopPanel;
    private FestivalShopLogic m_FestivalShopPanel2;
    private FestivalShopLogic m_FestivalShopPanel3;

    //福利中心新增
    private LuckyRollPanelLogicNew m_LuckyRollPanel;
    private RollMissionLogic m_RollMissionPanel;
    private StarGrainShopLogic m_StarGrainShopPanel;
    
    
    private GameObject m_FestivalShopTag;
    private GameObject m_FestivalShopTag2;
    private GameObject m_FestivalShopTag3;
    private GameObject m_FestivalShopRedPoint;
    private GameObject m_FestivalShopRedPoint2;


    private RandomShopLogic m_RandomShopPanel;
    private GameObject m_RandomShopTag;
    private GameObject m_RandomShopRedPoint;

    private Fescarnical m_CarnicalPanel;
    private GameObject m_CarnicalTag;
    private GameObject m_CarnicalRedPoint;

    private ExpAddActLogic m_ExpAddActPanel;
    private ExpAddActLogicCopy m_ExpAddActPanel2;
    private GameObject m_ExpAddActTag;
    private GameObject m_ExpAddActTag2;
    private GameObject m_ExpAddActRedPoint;

    /// <summary>
    /// Fetched through GameManager on every access, so it always reflects the current
    /// PlayerDataPool instance.
    /// </summary>
    private ActivityTimeManager ActivityTimeManager
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ActivityTimeManager;
        }
    }

    /// <summary>
    /// Tag of the tab currently shown. SetActiveContentTab updates it, and the click handlers
    /// compare against it to skip re-selecting the open tab.
    /// </summary>
    private GameDefine_Globe.EXianYuPanelTag m_currentTabIndex = GameDefine_Globe.EXianYuPanelTag.InvalidTab;
    private GameObject m_CurTabObj = null;

    protected override int SubPanelBaseId
    {
        get
        {
            return 1600;
        }
    }

    //// 是否已经加载完当前页签
    private bool m_bLoading = false;
    /// <summary>
    /// Divisor and threshold of 100. IsCanYuanBaoInvest uses it to split an invest row ID into a
    /// group (ID / 100) and a bit index (ID % 100). SetActiveContentTab also compares the cached UI
    /// value against it.
    /// </summary>
    private const int YuanBaoInvestOpen = 100;
    private const int YuanBaoInvestEnd = 350;
    private bool m_bIsFirstLoad = true; // 第一次打开窗口

    // 今日是否已点购买
    private bool[]    m_lstTodayBuyFlags = new bool[8];

    /// <summary>
    /// Entry sequence for the panel. The two Find paths give the base class its page container and
    /// its scrolling tab strip before anything else runs.
    /// </summary>
    protected override void GetTabBtns()
    {

        MainPanel = transform.Find("PanelContainer");

        RightTabButtons = transform.Find("Scroll View/RightTabBtns");

        // Must run before CheckActivityState and Start, because both dereference the tag, grid and
        // panel fields this call fills from the AttributeList.
        InitInspector();


        m_bLoading = false;

        // The time-limited activity request is sent before tab visibility is computed. Visibility
        // itself comes only from local ServerConfig times, so the reply is not awaited here.
        GetActivityRankData();
        CheckActivityState();
        // Called explicitly at the end so the initial tab is chosen only after the tab strip
        // reflects the open activities.
        Start();
    }

    /// <summary>
    /// Registers, per page number, the UpAndRedPointManager check that decides that page's red
    /// point. Numbers match the InitPage cases, for example 6 for the recharge page and 2–5 for the
    /// four recharge/consume pages. Pages 10, 12, 15, 16, 18, 20, 22 and 27 get no check here.
    /// </summary>
    protected override void InitRedPointFunc()
    {
        SetPageRedPoint(6, GameManager.gameManager.UpAndRedPointManager.CheckActivityReCharge);
        SetPageRedPoint(2, GameManager.gameManager.UpAndRedPointManager.CheckOneRechargeRedPoint);
        SetPageRedPoint(3, GameManager.gameManager.UpAndRedPointManager.CheckOneConsumeRedPoint);
        SetPageRedPoint(4, GameManager.gameManager.UpAndRedPointManager.CheckTotalRechargeRedPoint);
        SetPageRedPoint(5, GameManager.gameManager.UpAndRedPointManager.CheckTotalConsumeRedPoint);
        SetPageRedPoint(1, GameManager.gameManager.UpAndRedPointManager.CheckFestivalSignIn);
        SetPageRedPoint(19, GameManager.gameManager.UpAndRedPointManager.CheckFestivalSignIn2);
        SetPageRedPoint(17, GameManager.gameManager.UpAndRedPointManager.CheckFescarnical);
        SetPageRedPoint(11, GameManager.gameManager.UpAndRedPointManager.CheckFestivalShop);
        SetPageRedPoint(21, GameManager.gameManager.UpAndRedPointManager.CheckFestivalShop2);
        SetPageRedPoint(26, GameManager.gameManager.UpAndRedPointManager.CheckFestivalShop3);
        SetPageRedPoint(14, GameManager.gameManager.UpAndRedPointManager.CheckTreasurePlace);
        SetPageRedPoint(23, GameManager.gameManager.UpAndRedPointManager.CheckLuckyRoll);
        SetPageRedPoint(24, GameManager.gameManager.UpAndRedPointManager.CheckRollMission);
        SetPageRedPoint(25, GameManager.gameManager.UpAndRedPointManager.CheckStarGrain);
        SetPageRedPoint(13, GameManager.gameManager.UpAndRedPointManager.CheckTianXingBaoGe);
    }

    /// <summary>
    /// Every registration has a matching UnRegisterEvent call with the same method group. Both
    /// lists must change together, or a handler stays subscribed after the panel is gone.
    /// </summary>
    protected override void RegisterEvent()
    {
        // CheckActivityState_2 refreshes tab visibility and may close the whole panel when no
        // activity is open any more.
        CEventManager.Instance.RegisterEvent(EEventType.Event_CheckXianYuTag, this.CheckActivityState_2);
        // SwitchShop, SwitchShop3, SwitchDrop3 and SwicthRandomShopPanel open their tab only if
        // its time window is open. The other event handlers switch unconditionally.
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenShop, SwitchShop);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenShop3, SwitchShop3);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenDrop3, SwitchDrop3);
        CEventManager.Instance.RegisterEvent(EEventType.Event_XianYuRedPoint, CheckRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwicthTreasurePlacePanel, SwicthTreasurePlacePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchXianShiQiangGou, SwitchXianShiQiangGouOnClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchTianXingBaoGe, SwitchTianXingBaoGeOnClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchTelvarelCaiHuoDong, SwitchTelvarelCaiHuoDong);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchKuangHuan, SwicthRandomShopPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwicthDuanWu, SwicthDuanWuPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenLuckyRoll, SwitchLuckyRoll);

    }
    /// <summary>
    /// Mirrors RegisterEvent entry for entry so no delegate remains subscribed.
    /// </summary>
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CheckXianYuTag, this.CheckActivityState_2);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenShop, SwitchShop);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenShop3, SwitchShop3);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenDrop3, SwitchDrop3);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_XianYuRedPoint, CheckRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwicthTreasurePlacePanel, SwicthTreasurePlacePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchXianShiQiangGou, SwitchXianShiQiangGouOnClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchTianXingBaoGe, SwitchTianXingBaoGeOnClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchTelvarelCaiHuoDong, SwitchTelvarelCaiHuoDong);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchKuangHuan, SwicthRandomShopPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwicthDuanWu, SwicthDuanWuPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenLuckyRoll, SwitchLuckyRoll);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// Binds fields by fixed positions in the AttributeList lists, so the order must match the
    /// prefab. The highest indices used are 66 for m_lstGameObj and 27 for m_lstUIButton, so those
    /// lists need at least 67 and 28 entries.
    /// </summary>
    private void InitInspector()
    {
        var attr = this.transform.GetComponent<AttributeList>();
        var lst = attr.m_lstGameObj;
        RightTabBtns = lst[0];
        m_panelContainer = lst[5];
        // The grid is read from list slot 6 as a UIGrid component, so that object must carry one.
        m_Grid = lst[6].GetComponent<UIGrid>();
        m_RechargeGiftTag = lst[7];
        m_OneRechargeTag = lst[11];
        m_OneConsumeTag = lst[12];
        m_TotalRechargeTag = lst[13];
        m_TotalConsumeTag = lst[14];
        m_TianXingBaoGeTag = lst[15];
        m_RechargeGiftRedPoint = lst[17];
        m_OneRechargeRedPoint = lst[18];
        m_OneConsumeRedPoint = lst[19];
        m_TotalRechargeRedPoint = lst[20];
        m_TotalConsumeRedPoint = lst[21];
        m_RechargeAndConsumePanel = lst[22];
        m_TianXingBaoGePanel = lst[23];
        m_XianShiQiangGouTag = lst[24];
        m_TreasurePlacePanel = lst[26];
        m_TreasurePlaceTag = lst[27];
        m_TreasurePlaceRedPoint = lst[28];
        m_FestivalSignInTag = lst[30];
        // Second-window objects sit at higher slots (51, 52, 54, 55, 57, 58) than their
        // first-window counterparts, and third-window tags at 65 and 66. Index order therefore
        // does not follow field order.
        m_FestivalSignInTag2 = lst[51];
        m_FestivalSignInRedPoint = lst[31];
        m_FestivalSignInRedPoint2 = lst[52];
        m_FestivalMonsterTag = lst[33];
        m_FestivalMonsterRedPoint = lst[34];
        m_FestivalDropTag = lst[36];
        m_FestivalDropTag2 = lst[58];
        m_FestivalDropTag3 = lst[65];
        m_FestivalDropRedPoint = lst[37];
        m_FestivalShopTag = lst[39];
        m_FestivalShopTag2 = lst[55];
        m_FestivalShopTag3 = lst[66];
        m_FestivalShopRedPoint = lst[40];
        m_FestivalShopRedPoint2 = lst[57];
        m_RandomShopTag = lst[42];
        m_RandomShopRedPoint = lst[43];
        m_CarnicalTag = lst[45];
        m_CarnicalRedPoint = lst[46];
        m_ExpAddActTag = lst[48];
        m_ExpAddActTag2 = lst[54];
        m_ExpAddActRedPoint = lst[49];

        //福利中心
       m_LuckyRollTag = lst[59];
        m_LuckyRollRedPoint= lst[60];
        m_RollMissionTag = lst[61];
        m_RollMissionRedPoint = lst[62];
        m_StarGrainShopTag = lst[63];
        m_StarGrainShopRedPoint = lst[64];
        

        // Button slots map to click handlers. Slot 18 is the close button and slots 19–27 are the
        // second- and third-window and welfare tabs. The handlers guard against re-selecting the
        // current tab, except SwicthRandomShopPanel and SwicthCarnical, which check the activity
        // window instead.
        var uiBtns = attr.m_lstUIButton;
        uiBtns[0].onClick.Add(new EventDelegate(this.SwitchFestivalSignIn));
        uiBtns[1].onClick.Add(new EventDelegate(this.SwitchOneRecharge));
        uiBtns[2].onClick.Add(new EventDelegate(this.SwitchOneConsume));
        uiBtns[3].onClick.Add(new EventDelegate(this.SwitchTotalRecharge));
        uiBtns[4].onClick.Add(new EventDelegate(this.SwitchTotalConsume));
        uiBtns[5].onClick.Add(new EventDelegate(this.SwitchRechargeTag));
        uiBtns[9].onClick.Add(new EventDelegate(this.SwitchFestivalMonsterTag));
        uiBtns[10].onClick.Add(new EventDelegate(this.SwitchFestivalShopTag));
        uiBtns[11].onClick.Add(new EventDelegate(this.SwitchXianShiQiangGou));
        uiBtns[12].onClick.Add(new EventDelegate(this.SwitchTianXingBaoGe));
        uiBtns[13].onClick.Add(new EventDelegate(this.SwitchTreasurePlace));
        uiBtns[14].onClick.Add(new EventDelegate(this.SwitchFestivalDropTag));
        uiBtns[15].onClick.Add(new EventDelegate(this.SwicthRandomShopPanel));
        uiBtns[16].onClick.Add(new EventDelegate(this.SwicthCarnical));
        uiBtns[17].onClick.Add(new EventDelegate(this.SwitchExpAddAct));
        uiBtns[18].onClick.Add(new EventDelegate(this.OnClickClose));
        uiBtns[19].onClick.Add(new EventDelegate(this.SwitchFestivalSignIn2));	
        uiBtns[20].onClick.Add(new EventDelegate(this.SwitchExpAddAct2));
        uiBtns[21].onClick.Add(new EventDelegate(this.SwitchFestivalShopTag2));
        uiBtns[22].onClick.Add(new EventDelegate(this.SwitchFestivalDropTag2));
        uiBtns[23].onClick.Add(new EventDelegate(this.SwitchLuckyRoll));
        uiBtns[24].onClick.Add(new EventDelegate(this.SwitchRollMission));
        uiBtns[25].onClick.Add(new EventDelegate(this.SwitchStarGrainShop));
        uiBtns[26].onClick.Add(new EventDelegate(this.SwitchFestivalShopTag3));
        uiBtns[27].onClick.Add(new EventDelegate(this.SwitchFestivalDropTag3));
    }

    /// <summary>
    /// Chooses the first tab. A positive cached value from UIManager is reopened directly through
    /// SwitchTab, without checking whether that activity is still open.
    /// </summary>
    void Start()
    {
        int _cacheUI = UIManager.GetCacheUIInfo();

        if (_cacheUI > 0)
        {
            SwitchTab((GameDefine_Globe.EXianYuPanelTag)_cacheUI);
        }
        else
        {
            // Only when no tab has been chosen yet does it fall back to GetActivity's priority
            // order. A zero result means nothing is open, and no page is set.
            if (m_currentTabIndex == GameDefine_Globe.EXianYuPanelTag.InvalidTab)
            {
                GameDefine_Globe.EXianYuPanelTag exitTag = GetActivity();
                if (exitTag != 0)
                {
                    SetActiveContentTab(exitTag);
                }
            }
        }
    }

    /// <summary>
    /// Creates or fetches the logic component for a page number on its GameObject, runs
    /// ProcessInit, adds it to the component list, then lets the page control bind to the object. A
    /// null page control or an unknown number does nothing.
    /// </summary>
    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        if (page == null)
            return;

        switch (nIndex)
        {
            case 1:
                
                m_FestivalSignInPanel = CheckAndAddComp<FestivalSignInLogic>(go);
                m_FestivalSignInPanel.ProcessInit();
                AddCompentList(m_FestivalSignInPanel);
                page.InitControl(go);
                break;
            case 2:   
                // Pages 2–5 all use RechargeAndConsumePanel. The shared
                // PlayerDataPool.RechargeAndConsume value (101–104) is written before ProcessInit
                // runs, and it equals the Tab_RechargeAndConsumeBase row ids CheckActivityState
                // reads for those tabs.
                GameManager.gameManager.PlayerDataPool.RechargeAndConsume = 101;
                RechargeAndConsumePanel one = CheckAndAddComp<RechargeAndConsumePanel>(go);
                one.ProcessInit();
                AddCompentList(one);
                page.InitControl(go);
                break;
            case 3:
                GameManager.gameManager.PlayerDataPool.RechargeAndConsume = 102;
                RechargeAndConsumePanel two = CheckAndAddComp<RechargeAndConsumePanel>(go);
                two.ProcessInit();
                AddCompentList(two);
                page.InitControl(go);
                break;
            case 4:
                GameManager.gameManager.PlayerDataPool.RechargeAndConsume = 103;
                RechargeAndConsumePanel three = CheckAndAddComp<RechargeAndConsumePanel>(go);
                three.ProcessInit();
                AddCompentList(three);
                page.InitControl(go);
                break;
            case 5:
                GameManager.gameManager.PlayerDataPool.RechargeAndConsume = 104;
                RechargeAndConsumePanel four = CheckAndAddComp<RechargeAndConsumePanel>(go);
                four.ProcessInit();
                AddCompentList(four);
                page.InitControl(go);
                break;  
            
            case 6:
                // The recharge page's component is kept in a field so CloseAllPanel can hide its
                // root later.
                m_RechargePanel = CheckAndAddComp<ReChargeActLogic>(go);
                m_RechargePanel.ProcessInit();
                AddCompentList(m_RechargePanel);
                page.InitControl(go);
                break;
            case 10:
                m_FestivalMonsterPanel = CheckAndAddComp<FestivalMonster>(go);
                m_FestivalMonsterPanel.ProcessInit();
                AddCompentList(m_FestivalMonsterPanel);
                page.InitControl(go);
                break;
            case 11:

                m_FestivalShopPanel = CheckAndAddComp<FestivalShopLogic>(go);
                m_FestivalShopPanel.ProcessInit();
                // InitShop is called after ProcessInit with the first festival window's activity
                // type, mission id, ServerConfig shop times and PlayerDataPool shop info. Pages 21
                // and 26 repeat this with the second and third window values.
                m_FestivalShopPanel.InitShop(ETriggerActivityype.Festival, EMissionDataId.Festival, GameManager.gameManager.ServerCfg.FestivalShopStart, GameManager.gameManager.ServerCfg.FestivalShopEnd, GameManager.gameManager.PlayerDataPool.FestivalShopInfo);
                AddCompentList(m_FestivalShopPanel);
                page.InitControl(go);
                break;
            case 12:
                m_XianShiQiangGouPanel = CheckAndAddComp<XianShiQiangGouPanel>(go);
                m_XianShiQiangGouPanel.ProcessInit();
                AddCompentList(m_XianShiQiangGouPanel);
                page.InitControl(go);
                break;
            case 13:
                // TianXingBaoGe and TreasurePlaceLogic are kept only as locals. Their pages are
                // hidden through the m_TianXingBaoGePanel and m_TreasurePlacePanel GameObjects
                // instead.
                TianXingBaoGe tianXingBao = CheckAndAddComp<TianXingBaoGe>(go);
                tianXingBao.ProcessInit();
                AddCompentList(tianXingBao);
                page.InitControl(go);
                break;
            case 14:
                TreasurePlaceLogic treasurePlaceLogic = CheckAndAddComp<TreasurePlaceLogic>(go);
                treasurePlaceLogic.ProcessInit();
                AddCompentList(treasurePlaceLogic);
                page.InitControl(go);
                break;
            case 15:
                m_FestivalDropPanel = CheckAndAddComp<FestivalDropLogic>(go);
                m_FestivalDropPanel.ProcessInit();
                AddCompentList(m_FestivalDropPanel);
                page.InitControl(go);
                break;
            case 16:
                m_RandomShopPanel = CheckAndAddComp<RandomShopLogic>(go);
                m_RandomShopPanel.ProcessInit();
                AddCompentList(m_RandomShopPanel);
                page.InitControl(go);
                break;
            case 17:
                m_CarnicalPanel = CheckAndAddComp<Fescarnical>(go);
                m_CarnicalPanel.ProcessInit();
                AddCompentList(m_CarnicalPanel);
                page.InitControl(go);
                break;
            case 18:
                m_ExpAddActPanel = CheckAndAddComp<ExpAddActLogic>(go);
                m_ExpAddActPanel.ProcessInit();
                AddCompentList(m_ExpAddActPanel);
                page.InitControl(go);
                break;
            case 19:
                // Second sign-in window, page 19, reached from FestivalSignInTag2 in
                // SetActiveContentTab.
                m_FestivalSignInPanel2 = CheckAndAddComp<FestivalSignInLogicCopy>(go);
            m_FestivalSignInPanel2.ProcessInit();
            AddCompentList(m_FestivalSignInPanel2);
            page.InitControl(go);
            break;
            case 20:
            m_ExpAddActPanel2 = CheckAndAddComp<ExpAddActLogicCopy>(go);
            m_ExpAddActPanel2.ProcessInit();
            AddCompentList(m_ExpAddActPanel2);
            page.InitControl(go);
            break;
            case 21:
            m_FestivalShopPanel2 = CheckAndAddComp<FestivalShopLogic>(go);
            m_FestivalShopPanel2.ProcessInit();
            m_FestivalShopPanel2.InitShop(ETriggerActivityype.Festival2, EMissionDataId.Festival2, GameManager.gameManager.ServerCfg.FestivalShopStart2, GameManager.gameManager.ServerCfg.FestivalShopEnd2, GameManager.gameManager.PlayerDataPool.FestivalShopInfo2);
            AddCompentList(m_FestivalShopPanel2);
            page.InitControl(go);
            break;
            case 26:
            m_FestivalShopPanel3 = CheckAndAddComp<FestivalShopLogic>(go);
            m_FestivalShopPanel3.ProcessInit();
            m_FestivalShopPanel3.InitShop(ETriggerActivityype.Festival3, EMissionDataId.Festival3, GameManager.gameManager.ServerCfg.FestivalShopStart3, GameManager.gameManager.ServerCfg.FestivalShopEnd3, GameManager.gameManager.PlayerDataPool.FestivalShopInfo3);
            AddCompentList(m_FestivalShopPanel3);
            page.InitControl(go);
            break;
            case 22:
            m_FestivalDropPanel2 = CheckAndAddComp<FestivalDropLogicCopy>(go);
            m_FestivalDropPanel2.ProcessInit();
            AddCompentList(m_FestivalDropPanel2);
            page.InitControl(go);
            break;
            case 27:
            // Third drop window, page 27, reached from FestivalDropTag3 in SetActiveContentTab and
            // from the Event_OpenDrop3 event.
            m_FestivalDropPanel3 = CheckAndAddComp<FestivalDropLogicCopy2>(go);
            m_FestivalDropPanel3.ProcessInit();
            AddCompentList(m_FestivalDropPanel3);
            page.InitControl(go);
                break;
           
            case 23:
                m_LuckyRollPanel = CheckAndAddComp<LuckyRollPanelLogicNew>(go);
                m_LuckyRollPanel.ProcessInit();
                AddCompentList(m_LuckyRollPanel);
                page.InitControl(go);
                break;
            case 24:
                m_RollMissionPanel = CheckAndAddComp<RollMissionLogic>(go);
                m_RollMissionPanel.ProcessInit();
                AddCompentList(m_RollMissionPanel);
                page.InitControl(go);
                break;
            case 25:
                m_StarGrainShopPanel = CheckAndAddComp<StarGrainShopLogic>(go);
                m_StarGrainShopPanel.ProcessInit();
                AddCompentList(m_StarGrainShopPanel);
                page.InitControl(go);
                break;
          
            default:
                break;
        }
    }

    /// <summary>
    /// Sends a CG_TimeLimitActivity_Ask carrying the QiXi mission data id. It is called on open and
    /// on every CheckRedPoint, so each red-point refresh also triggers a fresh request.
    /// </summary>
    public void GetActivityRankData()
    {
        Shark.CG_TimeLimitActivity_Ask lMsg = new Shark.CG_TimeLimitActivity_Ask();
        lMsg.TimeLimitActivityId = (int)EMissionDataId.QiXi;
        Shark.NetworkSystem.Instance.SendMessage(lMsg);
    }

    /// <summary>
    /// Returns the first open activity in a fixed priority order: sign-ins, recharge/consume,
    /// recharge gift, monster, shops, limited purchase, TianXingBaoGe, treasure place, drops,
    /// random shop, carnival, exp, lucky roll, star grain shop. InvalidTab is returned when none is
    /// open. RollMissionTag is never returned.
    /// </summary>
    public GameDefine_Globe.EXianYuPanelTag GetActivity()
    {
        if (IsOpenSignIn())
        {
            return GameDefine_Globe.EXianYuPanelTag.FestivalSignInTag;
        }
        // From here the checks form one else-if chain, so only the first open activity in it wins.
        // The standalone ifs that follow are reached only when the chain matched nothing.
        if(IsOpenSignIn2())
        {
            return GameDefine_Globe.EXianYuPanelTag.FestivalSignInTag2;
        }
        else if (IsOpenOneRecharge())
        {
            return GameDefine_Globe.EXianYuPanelTag.OneRechargeTag;
        }
        else if (IsOpenOneConsume())
        {
            return GameDefine_Globe.EXianYuPanelTag.OneConsumeTag;
        }
        else if (IsOpenTotalRecharge())
        {
            return GameDefine_Globe.EXianYuPanelTag.TotalRechargeTag;
        }
        else if (IsOpenTotalConsume())
        {
            return GameDefine_Globe.EXianYuPanelTag.TotalConsumeTag;
        }
        else if (IsOpenActivityReCharge())
        {
            return GameDefine_Globe.EXianYuPanelTag.RechargeTag;
        }
        else if (IsOpenFestivalMonster())
        {
            return GameDefine_Globe.EXianYuPanelTag.FestivalMonsterTag;
        }
        else if (IsOpenFestivalShop())
        {
            return GameDefine_Globe.EXianYuPanelTag.FestivalShopTag;
        }
        else if (IsOpenFestivalShop2())
        {
            return GameDefine_Globe.EXianYuPanelTag.FestivalShopTag2;
        }
        else if (IsOpenFestivalShop3())
        {
            return GameDefine_Globe.EXianYuPanelTag.FestivalShopTag3;
        }
        else if (IsOpenXianShiQiangGou())
        {
            return GameDefine_Globe.EXianYuPanelTag.XianShiQiangGouTag;
        }
        else if (IsTianXingBaoGe())
        {
            return GameDefine_Globe.EXianYuPanelTag.TianXingBaoGeTag;
        }
        else if (IsOpenTreasurePlace())
        {
            return GameDefine_Globe.EXianYuPanelTag.TreasurePlaceTag;
        }
        else if (IsOpenFestivalDrop())
        {
            return GameDefine_Globe.EXianYuPanelTag.FestivalDropTag;
        }
        else if (IsOpenFestivalDrop2())
        {
            return GameDefine_Globe.EXianYuPanelTag.FestivalDropTag2;
        }
        else if (IsOpenFestivalDrop3())
        {
            return GameDefine_Globe.EXianYuPanelTag.FestivalDropTag3;
        }
        if (IsOpenRandomShop())
        {
            return GameDefine_Globe.EXianYuPanelTag.RandomShopTag;
        }
        if (IsOpenCarnical())
        {
            return GameDefine_Globe.EXianYuPanelTag.CarnicalTag;
        }
        
        if (IsOpenExpAddAct())
        {
            return GameDefine_Globe.EXianYuPanelTag.ExpAddActTag;
        }
        if (IsOpenExpAddAct2())
        {
            return GameDefine_Globe.EXianYuPanelTag.ExpAddActTag2;
        }

        //四大福利
        if (IsOpenLuckyRoll())
        {
            return GameDefine_Globe.EXianYuPanelTag.LuckyRollTag;
        }
        if (IsOpenStarGrainShop())
        {
            return GameDefine_Globe.EXianYuPanelTag.StarGrainShopTag;
        }

        return GameDefine_Globe.EXianYuPanelTag.InvalidTab;
    }

    public bool IsOpenSignIn()
    {
        // Open for the half-open window [start, end): the panel treats the exact end instant as
        // closed. Most of the festival checks below use the same pattern with their own
        // ServerConfig fields.
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.FestivalSignInStart && date < serverCfg.FestivalSignInEnd)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenSignIn2()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.FestivalSignInStart2 && date < serverCfg.FestivalSignInEnd2)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenFestivalMonster()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.FestivalMonsterStart && date < serverCfg.FestivalMonsterEnd)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// First drop window. The second and third windows (FestivalDropStart2/End2 and Start3/End3)
    /// are separate checks, so all three can be open at once and show three tabs.
    /// </summary>
    public bool IsOpenFestivalDrop()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.FestivalDropStart && date < serverCfg.FestivalDropEnd)
        {
            return true;
        }
        return false;
    }  
    
     public bool IsOpenFestivalDrop2()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.FestivalDropStart2 && date < serverCfg.FestivalDropEnd2)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenFestivalDrop3()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.FestivalDropStart3 && date < serverCfg.FestivalDropEnd3)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenRandomShop()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.FesRandomShopStartTime && date < serverCfg.FesRandomShopEndTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenCarnical()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.FesCarnivalStartTime && date < serverCfg.FesCarnivalEndTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenExpAddAct()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.ExpAddStartTime && date < serverCfg.ExpAddEndTime)
        {
            return true;
        }
        return false;
    }
    public bool IsOpenExpAddAct2()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.ExpAddStartTime2 && date < serverCfg.ExpAddEndTime2)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Also used by SwitchShop, so an Event_OpenShop received outside this window is ignored.
    /// </summary>
    public bool IsOpenFestivalShop()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.FestivalShopStart && date < serverCfg.FestivalShopEnd)
        {
            return true;
        }
        return false;
    }
    public bool IsOpenFestivalShop2()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.FestivalShopStart2 && date < serverCfg.FestivalShopEnd2)
        {
            return true;
        }
        return false;
    }
    public bool IsOpenFestivalShop3()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.FestivalShopStart3 && date < serverCfg.FestivalShopEnd3)
        {
            return true;
        }
        return false;
    }


    public bool IsOpenXianShiQiangGou()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.XianShiQiangGouOpenTime && date < serverCfg.XianShiQiangGouEndTime)
        {
            return true;
        }

        return false;
    }
    
    /// <summary>
    /// Decides the recharge gift tab and, in GetActivity, whether the recharge page (6) is the
    /// default.
    /// </summary>
    public bool IsOpenActivityReCharge()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.ActivityRechargeStart && date < serverCfg.ActivityRechargeEnd)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Fireworks, all-people and rank windows follow the same [start, end) rule. They take no part
    /// in tab visibility or default-tab choice.
    /// </summary>
    public bool IsOpenActivityFireWorks()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.ActivityFireWorksStart && date < serverCfg.ActivityFireWorksEnd)
        {
            return true;
        }

        return false;
    }

    public bool IsOpenActivityAllPeople()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.ActivityAllPeopleStart && date < serverCfg.ActivityAllPeopleEnd)
        {
            return true;
        }

        return false;
    }

    public bool IsOpenActivityRank()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.ActivityRankStart && date < serverCfg.ActivityRankEnd)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenOneRecharge()
    {
        // Unlike the festival checks, the end bound is inclusive: a current time equal to
        // OneRechargeEndTime still counts as open. The other recharge/consume checks and
        // TianXingBaoGe follow the same inclusive rule.
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.OneRechargeStartTime && date <= serverCfg.OneRechargeEndTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenOneConsume()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.OneConsumeStartTime && date <= serverCfg.OneConsumeEndTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenTotalConsume()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.TotalConsumeStartTime && date <= serverCfg.TotalConsumeEndTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenTotalRecharge()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        if (date >= serverCfg.TotalRechargeStartTime && date <= serverCfg.TotalRechargeEndTime)
        {
            return true;
        }
        return false;
    }

    public bool IsTianXingBaoGe()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        DateTime date = ServerTimeHelper.GetCurDateTime();
        // Both the time window and a player level of at least 60 are needed. For example, a level
        // 59 player inside the window gets false, so the tab stays hidden and GetActivity skips
        // it.
        if (date >= serverCfg.TianXingBaoGeStartTime && date <= serverCfg.TianXingBaoGeEndTime)
        {
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 60)
                return false;
            return true;
        } 
        return false;
    }
    
    public bool IsOpenTreasurePlace()
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;
        // Reads the current time through TimeCheckHelp.GetCurServerDateTime rather than
        // ServerTimeHelper.GetCurDateTime, with an inclusive end bound.
        DateTime date = TimeCheckHelp.GetCurServerDateTime();
        if (date >= serverCfg.TreasurePlaceStartTime && date <= serverCfg.TreasurePlaceEndTime)
        {
            return true;
        }
        return false;
    }
       
    public bool IsOpenLuckyRoll()
    {
        return false;
    }
    public bool IsOpenStarGrainShop()
    {
        // Star grain shop visibility comes from ActivityTimeManager's group 33 flag, not from a
        // ServerConfig window.
        bool bUp = this.ActivityTimeManager.GetOpenActivityByGroup(33);
        return bUp;
    }

    
    /// <summary>
    /// Recomputes every tab's visibility from the current server time, updates reward labels on the
    /// recharge/consume tabs, then repositions the grid. It first refreshes red points, which also
    /// re-sends the activity data request.
    /// </summary>
    private void CheckActivityState()
    {
        CheckRedPoint();
        
        if (this.IsOpenActivityReCharge() == false)
        {
            m_RechargeGiftTag.SetActive(false);
        }
        else
        {
            m_RechargeGiftTag.SetActive(true);
        }

        if(IsOpenSignIn() == false)
        {
            m_FestivalSignInTag.SetActive(false);
        }
        else
        {
            m_FestivalSignInTag.SetActive(true);
        }

        if(IsOpenSignIn2() == false)
        {
            m_FestivalSignInTag2.SetActive(false);
        }
        else
        {
            m_FestivalSignInTag2.SetActive(true);
        }

        if (IsOpenFestivalMonster() == false)
        {
            m_FestivalMonsterTag.SetActive(false);
        }
        else
        {
            m_FestivalMonsterTag.SetActive(true);
        }

        if (IsOpenFestivalDrop() == false)
        {
            m_FestivalDropTag.SetActive(false);
        }
        else
        {
            m_FestivalDropTag.SetActive(true);
        }

        
        if (IsOpenFestivalDrop2() == false)
        {
            m_FestivalDropTag2.SetActive(false);
        }
        else
        {
            m_FestivalDropTag2.SetActive(true);
        }

        
        if (IsOpenFestivalDrop3() == false)
        {
            m_FestivalDropTag3.SetActive(false);
        }
        else
        {
            m_FestivalDropTag3.SetActive(true);
        }

        if (IsOpenFestivalShop() == false)
        {
            m_FestivalShopTag.SetActive(false);
        }
        else
        {
            m_FestivalShopTag.SetActive(true);
        }
        
          if (IsOpenFestivalShop2() == false)
        {
            m_FestivalShopTag2.SetActive(false);
        }
        else
        {
            m_FestivalShopTag2.SetActive(true);
        }

        if (IsOpenFestivalShop3() == false)
        {
            m_FestivalShopTag3.SetActive(false);
        }
        else
        {
            m_FestivalShopTag3.SetActive(true);
        }

        if (IsOpenRandomShop() == false)
        {
            m_RandomShopTag.SetActive(false);
        }
        else
        {
            m_RandomShopTag.SetActive(true);
        }

        if (IsOpenCarnical() == false)
        {
            m_CarnicalTag.SetActive(false);
        }
        else
        {
            m_CarnicalTag.SetActive(true);
        }

        if (IsOpenExpAddAct() == false)
        {
            m_ExpAddActTag.SetActive(false);
        }
        else
        {
            m_ExpAddActTag.SetActive(true);
        }
        if (IsOpenExpAddAct2() == false)
        {
            m_ExpAddActTag2.SetActive(false);
        }
        else
        {
            m_ExpAddActTag2.SetActive(true);
        }

        if (IsOpenOneRecharge() == false)
        {
            m_OneRechargeTag.SetActive(false);
        }
        else
        {
            m_OneRechargeTag.SetActive(true);

            // Row 101 of Tab_RechargeAndConsumeBase describes the single-recharge tab. Rows 102,
            // 103 and 104 below serve single consume, total recharge and total consume, matching
            // the values InitPage stores for pages 2–5.
            Tab_RechargeAndConsumeBase baseRechargeAndConsume = DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(101);
            if (baseRechargeAndConsume != null)
            {
                // RewardMD names a mission data slot. Its current value is the id of the reward
                // row whose NameStrId becomes the tab text. If either table lookup returns null,
                // the label is left as it was.
                int id = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)baseRechargeAndConsume.RewardMD);
                Tab_SYHRechargeAndConsumeReward reward = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(id);
                if (reward != null)
                {
                    // Both the inactive and active button states get the same text, so the tab
                    // reads the same whether selected or not.
                    m_OneRechargeTag.transform.Find("InactiveBtn/InactiveTxt").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(reward.NameStrId);
                    m_OneRechargeTag.transform.Find("ActivityBtn/InactiveTxt").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(reward.NameStrId);
                }
            }
        }



        if (IsOpenOneConsume() == false)
        {
            m_OneConsumeTag.SetActive(false);
        }
        else
        {
            m_OneConsumeTag.SetActive(true);
            
            Tab_RechargeAndConsumeBase baseRechargeAndConsume = DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(102);
            if (baseRechargeAndConsume != null)
            {
                int id = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)baseRechargeAndConsume.RewardMD);
                Tab_SYHRechargeAndConsumeReward reward = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(id);
                if (reward != null)
                {
                    m_OneConsumeTag.transform.Find("InactiveBtn/InactiveTxt").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(reward.NameStrId);
                    m_OneConsumeTag.transform.Find("ActivityBtn/InactiveTxt").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(reward.NameStrId);
                }
            }
        }



        if (IsOpenTotalRecharge() == false)
        {
            m_TotalRechargeTag.SetActive(false);
        }
        else
        {
            m_TotalRechargeTag.SetActive(true);

            Tab_RechargeAndConsumeBase baseRechargeAndConsume = DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(103);
            if (baseRechargeAndConsume != null)
            {
                int id = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)baseRechargeAndConsume.RewardMD);
                Tab_SYHRechargeAndConsumeReward reward = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(id);
                if (reward != null)
                {
                    m_TotalRechargeTag.transform.Find("InactiveBtn/InactiveTxt").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(reward.NameStrId);
                    m_TotalRechargeTag.transform.Find("ActivityBtn/InactiveTxt").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(reward.NameStrId);
                }
            }
        }
        
        if (this.IsOpenTotalConsume() == false)
        {
            m_TotalConsumeTag.SetActive(false);

        }
        else
        {
            m_TotalConsumeTag.SetActive(true);
            
            // Total consume can be overridden by recharge activity base 3305. If that entry in
            // ServerConfig.NewRechargeActivities is currently open, the reward-name label is not
            // used.
            bool bActivityGroupOpen = this.IsOpenActivityByBaseId(3305);

            Tab_RechargeAndConsumeBase baseRechargeAndConsume = DataInstance<Tab_RechargeAndConsumeBase>.Instance.GetDataById(104);
            if (baseRechargeAndConsume != null)
            {
                if (bActivityGroupOpen == false)
                {
                    int id = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)baseRechargeAndConsume.RewardMD);
                    Tab_SYHRechargeAndConsumeReward reward = DataInstance<Tab_SYHRechargeAndConsumeReward>.Instance.GetDataById(id);
                    if (reward != null)
                    {
                        m_TotalConsumeTag.transform.Find("InactiveBtn/InactiveTxt").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(reward.NameStrId);
                        m_TotalConsumeTag.transform.Find("ActivityBtn/InactiveTxt").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(reward.NameStrId);
                    }
                }
                else
                {
                    Tab_ActivityBase activityData = DataInstance<Tab_ActivityBase>.Instance.GetDataById(3305);
                    if(activityData != null)
                    {
                        bool bFuncOpen = true;
                        // A FunctionBaseID of 0 or less means no function gate, so the label is
                        // set. A positive id is looked up as a bit in PlayerDataPool.FunctionOpen,
                        // and the text is replaced with client string 60000018 only if that bit is
                        // set.
                        if (activityData.FunctionBaseID > 0)
                        {
                            bFuncOpen = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)activityData.FunctionBaseID);
                        }

                        if(bFuncOpen && bActivityGroupOpen)
                        {
					        m_TotalConsumeTag.transform.Find("InactiveBtn/InactiveTxt").GetComponent<UILabel>().text = (StrDictionary.GetClientDictionaryString(60000018));
                            m_TotalConsumeTag.transform.Find("ActivityBtn/InactiveTxt").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(60000018);
                        }
                    }
                }
            }

        }

        //天形宝格
        if (IsTianXingBaoGe() == false)
        {
            m_TianXingBaoGeTag.SetActive(false);
        }
        else
        {
            m_TianXingBaoGeTag.SetActive(true);
        }

        if (IsOpenXianShiQiangGou() == false)
        {
            m_XianShiQiangGouTag.SetActive(false);
        }
        else
        {
            m_XianShiQiangGouTag.SetActive(true);
        }
        if (IsOpenTreasurePlace() == false)
        {
            m_TreasurePlaceTag.SetActive(false);
        }
        if (IsOpenLuckyRoll() == false)
        {
            m_LuckyRollTag.SetActive(false);
            m_RollMissionTag.SetActive(false);
        }
        else
        {
            m_LuckyRollTag.SetActive(true);
            m_RollMissionTag.SetActive(true);
        }
        if (IsOpenStarGrainShop() == false)
        {
            m_StarGrainShopTag.SetActive(false);
        }
        else
        {
            m_StarGrainShopTag.SetActive(true);
        }
        // Runs last so the grid lays out the final set of visible tabs.
        m_Grid.Reposition();
    }

    /// <summary>
    /// Returns true if any NewRechargeActivities entry with this BaseId has the current server time
    /// in [StartTime, EndTime). A null or empty list, or no matching entry, gives false. When
    /// entries share a BaseId, any one of them being open is enough.
    /// </summary>
    public bool IsOpenActivityByBaseId(int baseId)
    {
        ServerConfig serverCfg = GameManager.gameManager.ServerCfg;

        if(serverCfg.NewRechargeActivities == null)
            return false;

        for (int i = 0; i < serverCfg.NewRechargeActivities.Count; ++i)
        {
            if(serverCfg.NewRechargeActivities[i].BaseId == baseId)
            {
                DateTime curDate = ServerTimeHelper.GetCurDateTime();
                // StartTime and EndTime are passed to the DateTime(long) constructor, so they are
                // read as tick counts.
                DateTime startDate = new DateTime(serverCfg.NewRechargeActivities[i].StartTime);
                DateTime overDate = new DateTime(serverCfg.NewRechargeActivities[i].EndTime);

                if (curDate >= startDate && curDate < overDate)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Handler for Event_CheckXianYuTag. It refreshes tabs, then jumps to the highest-priority open
    /// activity. If none remains, it closes the whole panel instead of leaving an empty page.
    /// </summary>
    private void CheckActivityState_2()
    {
        CheckActivityState();

        var exitTag = GetActivity();
        if (exitTag != 0)
        {
                SetActiveContentTab(exitTag);
        }
        else
        {
            UIManager.CloseUI(UIInfo.XianYuMainPanel);
        }
    }

    /// <summary>
    /// The current invest type comes from mission data 1017. If no Tab_SYHYuanBaoInvestType row
    /// exists for it, the panel is closed as a side effect and false is returned. Otherwise it
    /// returns true as soon as one invest row of that type is still unclaimed.
    /// </summary>
    public bool IsCanYuanBaoInvest()
    {
        int dataId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(1017));
        var item = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(dataId);
        if (item == null)
        {
            UIManager.CloseUI(UIInfo.XianYuMainPanel);
            return false;
        }
        var lInfo = DataInstance<Tab_SYHYuanBaoInvest>.Instance.ListData;
        for (int i = 0; i < lInfo.Count; i++ )
        {
            // Invest row IDs encode type and bit index. For example, ID 1203 with
            // YuanBaoInvestOpen 100 gives 1203 / 100 = 12 for the type and 1203 % 100 = 3 for the
            // index.
            if (lInfo[i].ID / YuanBaoInvestOpen == dataId)
            {
                int l_level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                int l_Index = lInfo[i].ID % YuanBaoInvestOpen;

                if (GetYuanBaoInvest(l_Index))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Mission data 1018 is a bit field with one bit per invest index. A clear bit returns true and
    /// a set bit returns false.
    /// </summary>
    public bool GetYuanBaoInvest(int Index)
    {
        int state = 0;
        state = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(1018));
        // For example, state 5 (binary 101) with index 1: 5 & 2 = 0, so the result is true. With
        // index 2, 5 & 4 = 4, so the result is false.
        if ((state & (1 << Index)) == 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Hides the page roots held in fields, through SetRootObjActive for logic components and
    /// SetActive for plain GameObjects. No field is null-checked, so each page must already have
    /// been built by InitPage when this runs.
    /// </summary>
    private void CloseAllPanel()
    {
        m_FestivalSignInPanel.SetRootObjActive(false);
        m_FestivalSignInPanel2.SetRootObjActive(false);
        m_RechargeAndConsumePanel.SetActive(false);
        m_RechargePanel.SetRootObjActive(false);
        m_FestivalMonsterPanel.SetRootObjActive(false);
        m_FestivalShopPanel.SetRootObjActive(false);
        m_FestivalShopPanel2.SetRootObjActive(false);
        m_RandomShopPanel.SetRootObjActive(false);
        m_CarnicalPanel.SetRootObjActive(false);
        m_ExpAddActPanel.SetRootObjActive(false);
        m_ExpAddActPanel2.SetRootObjActive(false);
        m_XianShiQiangGouPanel.SetRootObjActive(false);
        m_TianXingBaoGePanel.SetActive(false);
        m_TreasurePlacePanel.SetActive(false);
        m_FestivalDropPanel.SetRootObjActive(false);
        m_FestivalDropPanel2.SetRootObjActive(false);
        m_LuckyRollPanel.SetRootObjActive(false);
        m_RollMissionPanel.SetRootObjActive(false);
        m_StarGrainShopPanel.SetRootObjActive(false);
    }

    /// <summary>
    /// Maps a tab tag to its page number and opens that page through SetPanel. For recharge/consume
    /// tags it first writes the matching 101–104 value into PlayerDataPool.RechargeAndConsume. A
    /// tag with no case, such as InvalidTab, sets no page but is still recorded as current and
    /// cached.
    /// </summary>
    private void SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag tabIndex)
    {

        switch(tabIndex)
        {
            case GameDefine_Globe.EXianYuPanelTag.FestivalSignInTag:
                SetPanel(1);
                break;
            case GameDefine_Globe.EXianYuPanelTag.FestivalSignInTag2:
                SetPanel(19);
                break;
            case GameDefine_Globe.EXianYuPanelTag.OneRechargeTag:
                // The shared value is set before SetPanel, so the recharge/consume page being
                // shown or built finds the row id for this tab already in place.
                GameManager.gameManager.PlayerDataPool.RechargeAndConsume = 101;
                SetPanel(2);
                break;
            case GameDefine_Globe.EXianYuPanelTag.OneConsumeTag:
                GameManager.gameManager.PlayerDataPool.RechargeAndConsume = 102;
                SetPanel(3);
                break;
            case GameDefine_Globe.EXianYuPanelTag.TotalRechargeTag:
                GameManager.gameManager.PlayerDataPool.RechargeAndConsume = 103;
                SetPanel(4);
                break;
            case GameDefine_Globe.EXianYuPanelTag.TotalConsumeTag:
                GameManager.gameManager.PlayerDataPool.RechargeAndConsume = 104;
                SetPanel(5);
                break;
            case GameDefine_Globe.EXianYuPanelTag.RechargeTag:
                SetPanel(6);
                break;
            case GameDefine_Globe.EXianYuPanelTag.FestivalMonsterTag:
                SetPanel(10);
                break;
            case GameDefine_Globe.EXianYuPanelTag.FestivalShopTag:
                SetPanel(11);
                break;
            case GameDefine_Globe.EXianYuPanelTag.FestivalShopTag2:
                SetPanel(21);
                break;
            case GameDefine_Globe.EXianYuPanelTag.FestivalShopTag3:
                SetPanel(26);
                break;
            case GameDefine_Globe.EXianYuPanelTag.XianShiQiangGouTag:
                SetPanel(12);
                break;
            case GameDefine_Globe.EXianYuPanelTag.TianXingBaoGeTag:
                SetPanel(13);
                break;
            case GameDefine_Globe.EXianYuPanelTag.TreasurePlaceTag:
                SetPanel(14);
                break;
            case GameDefine_Globe.EXianYuPanelTag.FestivalDropTag:
                SetPanel(15);
                break;
            case GameDefine_Globe.EXianYuPanelTag.FestivalDropTag2:
                SetPanel(22);
                break;
            case GameDefine_Globe.EXianYuPanelTag.FestivalDropTag3:
                SetPanel(27);
                break;
            case GameDefine_Globe.EXianYuPanelTag.RandomShopTag:
                SetPanel(16);
                break;
            case GameDefine_Globe.EXianYuPanelTag.CarnicalTag:
                SetPanel(17);
                break;
            case GameDefine_Globe.EXianYuPanelTag.ExpAddActTag:
                SetPanel(18);
                break;
            case GameDefine_Globe.EXianYuPanelTag.ExpAddActTag2:
                SetPanel(20);
                break;
            case GameDefine_Globe.EXianYuPanelTag.LuckyRollTag:
                SetPanel(23);
                break;
            case GameDefine_Globe.EXianYuPanelTag.RollMissionTag:
                SetPanel(24);
                break;
            case GameDefine_Globe.EXianYuPanelTag.StarGrainShopTag:
                SetPanel(25);
                break;
        }


        // Recorded after the page switch, so click handlers compare against the tab now open.
        m_currentTabIndex = tabIndex;

        // Tab caching: when the cached value is above 100, every tab except LuckyRollTag is
        // stored. At 100 or below, the new tab is always stored. For example, a cached 150 with a
        // switch to LuckyRollTag keeps 150.
        int _cacheUI = UIManager.GetCacheUIInfo();
        if (_cacheUI > YuanBaoInvestOpen)
        {
            if(tabIndex != GameDefine_Globe.EXianYuPanelTag.LuckyRollTag) //抽奖页签不记忆
                UIManager.AddCacheUIInfo((int)m_currentTabIndex);
        }
        else
        {
            UIManager.AddCacheUIInfo((int)m_currentTabIndex);
        }
        m_Grid.Reposition();
        // Clears the loading flag that GetTabBtns also resets.
        m_bLoading = false;
    }

    /// <summary>
    /// Shows the InactiveBtn child when nActive is false and the ActivityBtn child when it is true.
    /// A child that is missing is skipped.
    /// </summary>
    private void SetTabBtn(Transform trans, bool nActive)
    {
        Transform goBtn = null;
        goBtn = trans.Find("InactiveBtn");
        if (goBtn != null)
        {
            goBtn.gameObject.SetActive(!nActive);
        }

        goBtn = trans.Find("ActivityBtn");
        if (goBtn != null)
        {
            goBtn.gameObject.SetActive(nActive);
        }
    }


    /// <summary>
    /// Event and programmatic switches go through here. The click sound plays and the page is set
    /// even if this tab is already current, unlike the guarded click handlers below.
    /// </summary>
    private void SwitchTab(GameDefine_Globe.EXianYuPanelTag type)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        this.SetActiveContentTab(type);
    }

    /// <summary>
    /// Event_OpenShop handler. It switches only while the first shop window is open, otherwise it
    /// does nothing. SwitchShop2, SwitchShop3 and SwitchDrop3 follow the same rule for their own
    /// windows.
    /// </summary>
    public void SwitchShop()
    {
        if (IsOpenFestivalShop())
        {
            SwitchTab(GameDefine_Globe.EXianYuPanelTag.FestivalShopTag);
        }
    }
    public void SwitchShop2()
    {
        if (IsOpenFestivalShop2())
        {
            SwitchTab(GameDefine_Globe.EXianYuPanelTag.FestivalShopTag2);
        }
    }
    public void SwitchShop3()
    {
        if (IsOpenFestivalShop3())
        {
            SwitchTab(GameDefine_Globe.EXianYuPanelTag.FestivalShopTag3);
        }
    }
    
    public void SwitchDrop3()
    {
        if (IsOpenFestivalDrop3())
        {
            SwitchTab(GameDefine_Globe.EXianYuPanelTag.FestivalDropTag3);
        }
    }
    
    

    /// <summary>
    /// These wrappers switch without checking the activity window or the current tab, so callers
    /// must make sure the tab should be shown.
    /// </summary>
    public void SwitchOneRechargeOnClick()
    {
        SwitchTab(GameDefine_Globe.EXianYuPanelTag.OneRechargeTag);
    }
    public void SwitchOneConsumeOnClick()
    {
        SwitchTab(GameDefine_Globe.EXianYuPanelTag.OneConsumeTag);
    }
    public void SwitchTotalRechargeOnClick()
    {
        SwitchTab(GameDefine_Globe.EXianYuPanelTag.TotalRechargeTag);
    }
    public void SwitchTotalConsumeOnClick()
    {
        SwitchTab(GameDefine_Globe.EXianYuPanelTag.TotalConsumeTag);
    }
    public void SwitchTianXingBaoGeOnClick()
    {
        SwitchTab(GameDefine_Globe.EXianYuPanelTag.TianXingBaoGeTag);
    }
    public void SwitchXianShiQiangGouOnClick()
    {
        SwitchTab(GameDefine_Globe.EXianYuPanelTag.XianShiQiangGouTag);
    }
    public void SwicthTreasurePlacePanel()
    {
        SwitchTab(GameDefine_Globe.EXianYuPanelTag.TreasurePlaceTag);
    }

    /// <summary>
    /// Event_SwicthDuanWu opens the first festival sign-in tab.
    /// </summary>
    public void SwicthDuanWuPanel()
    {
        SwitchTab(GameDefine_Globe.EXianYuPanelTag.FestivalSignInTag);
    }

    public void SwitchHighLuckyRoll()
    {
        SetPanel(123);
    }
    public void SwitchLuckyRollOnClick()
    {
        SwitchTab(GameDefine_Globe.EXianYuPanelTag.LuckyRollTag);
    }

        /// <summary>
        /// Bound both to a tab button and to Event_SwitchKuangHuan. It acts only while the random
        /// shop window is open.
        /// </summary>
        public void SwicthRandomShopPanel()
    {
        if (IsOpenRandomShop())
        {
            SwitchTab(GameDefine_Globe.EXianYuPanelTag.RandomShopTag);  
        }
    }
    
    public void SwicthCarnical()
    {
        if (IsOpenCarnical())
        {
            SwitchTab(GameDefine_Globe.EXianYuPanelTag.CarnicalTag);
        }
    }  
    
    public void SwitchExpAddAct()
    {
        SwitchTab(GameDefine_Globe.EXianYuPanelTag.ExpAddActTag);
    }public void SwitchExpAddAct2()
    {
        SwitchTab(GameDefine_Globe.EXianYuPanelTag.ExpAddActTag2);
    }

  

    /// <summary>
    /// Close order: the base main panel is closed and all tabs removed, then the content container
    /// is hidden and the close sound played, and finally UIManager closes the panel itself.
    /// </summary>
    public void OnClickClose()
    {
        SetMainPanelClose();
        RemoveAllTab();

        m_panelContainer.SetActive(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);

        UIManager.CloseUI(UIInfo.XianYuMainPanel);
    }

    /// <summary>
    /// 精彩活动
    /// </summary>
    public void SwitchTelvarelCaiHuoDong()
    {
        // Opens the first of the four recharge/consume tabs whose window is open, in the order
        // single recharge, single consume, total recharge, total consume. If none is open, nothing
        // happens and no sound plays.
        if (IsOpenOneRecharge()) //开服七天活动的单笔充值
        {
            SwitchOneRechargeOnClick();
            return;
        }
        else if (IsOpenOneConsume())
        {
            SwitchOneConsumeOnClick();
            return;
        }
        else if (IsOpenTotalRecharge())
        {
            SwitchTotalRechargeOnClick();
            return;
        }
        else if (IsOpenTotalConsume())
        {
            SwitchTotalConsumeOnClick();
            return;
        }
    }

    /// <summary>
    /// Plays the same click sound as SwitchTab. The click handlers call it before checking the
    /// current tab, so the sound plays even when the tab does not change.
    /// </summary>
    public void RemakeBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    /// <summary>
    /// Button handler pattern used by all the tab buttons below: play the click sound, then switch
    /// only if this tab is not already current. This avoids rebuilding or re-caching the open page
    /// on a repeated click.
    /// </summary>
    public void SwitchRechargeTag()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.RechargeTag)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.RechargeTag);
        }
    }
   
    public void SwitchFestivalMonsterTag()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.FestivalMonsterTag)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.FestivalMonsterTag);
        }
    }

    public void SwitchFestivalDropTag()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.FestivalDropTag)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.FestivalDropTag);
        }
    }
    
    
    public void SwitchFestivalDropTag2()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.FestivalDropTag2)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.FestivalDropTag2);
        }
    }
    
    public void SwitchFestivalDropTag3()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.FestivalDropTag3)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.FestivalDropTag3);
        }
    }

    public void SwitchFestivalShopTag()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.FestivalShopTag)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.FestivalShopTag);
        }
    }   
    public void SwitchFestivalShopTag2()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.FestivalShopTag2)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.FestivalShopTag2);
        }
    }

    public void SwitchFestivalShopTag3()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.FestivalShopTag3)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.FestivalShopTag3);
        }
    }
   

    // 单笔充值
    public void SwitchOneRecharge()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.OneRechargeTag)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.OneRechargeTag);
        }
    }
    // 单笔消费
    public void SwitchOneConsume()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.OneConsumeTag)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.OneConsumeTag);
        }
    }
    // 单笔累计充值
    public void SwitchTotalRecharge()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.TotalRechargeTag)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.TotalRechargeTag);
        }
    }
    // 单笔累计消费
    public void SwitchTotalConsume()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.TotalConsumeTag)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.TotalConsumeTag);
        }
    }


    // 天形宝格
    public void SwitchTianXingBaoGe()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.TianXingBaoGeTag)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.TianXingBaoGeTag);
        }
    }
        // 幸运转盘
    public void SwitchLuckyRoll()
    {
    }
    
    /// <summary>
    /// Roll mission is reachable only through its button. GetActivity never chooses it as a default
    /// tab.
    /// </summary>
    public void SwitchRollMission()
    {
        RemakeBtn();

        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.RollMissionTag)
        {
            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.RollMissionTag);
        }
    }

    /// <summary>
    /// Star grain shop, button slot 25, page 25. Its tab is shown only while ActivityTimeManager
    /// reports group 33 open.
    /// </summary>
    public void SwitchStarGrainShop()
    {
        RemakeBtn();
        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.StarGrainShopTag)
        {
            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.StarGrainShopTag);
        }
    }  

     public void SwitchXianShiQiangGou()
    {
        RemakeBtn();
        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.XianShiQiangGouTag)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.XianShiQiangGouTag);
        }
    }
    
    /// <summary>
    /// Festival sign-in button. The same tag is also reached without the current-tab guard through
    /// Event_SwicthDuanWu.
    /// </summary>
    public void SwitchFestivalSignIn()
    {
        RemakeBtn();
        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.FestivalSignInTag)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.FestivalSignInTag);

        }
    }
    public void SwitchFestivalSignIn2()
    {
        RemakeBtn();
        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.FestivalSignInTag2)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.FestivalSignInTag2);

        }
    }

    // 宝箱玩法
    public void SwitchTreasurePlace()
    {
        RemakeBtn();
        if (m_currentTabIndex != GameDefine_Globe.EXianYuPanelTag.TreasurePlaceTag)
        {

            SetActiveContentTab(GameDefine_Globe.EXianYuPanelTag.TreasurePlaceTag);
        }
    }

    /// <summary>
    /// Handler for Event_XianYuRedPoint, also called at the start of CheckActivityState. It
    /// re-sends the activity data request, then re-evaluates the per-page red-point checks
    /// registered in InitRedPointFunc.
    /// </summary>
    private void CheckRedPoint()
    {
        GetActivityRankData();
        RefreshRedPoint();
    }
}
