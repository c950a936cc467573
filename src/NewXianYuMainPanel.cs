/*
 * Runs a tabbed activity panel with five page types: fireworks, all-people, rank, and the MiJuan
 * and MiBao shops. Tab objects and buttons come by index from an AttributeList. GetTabBtns first
 * wires those references, then asks the server for activity data, shows or hides tab buttons by
 * comparing server time with each activity's window in ServerCfg, and picks a starting tab. A
 * page's logic component is attached and set up only when the base class calls InitPage for that
 * page. SetActiveContentTab records the chosen tab in the UI cache so that the next opening
 * restores it, and outside events can switch tabs directly.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Shark;
using UnityEngine;


public class NewXianYuMainPanel : PopUIControl
{
    //右边分页按钮预设
    private GameObject RightTabBtns;

    //活动控制脚本
    private FireWorksLogic m_FireWorkPanel;
    /// <summary>
    /// Each page logic field stays null until InitPage builds that page.
    /// </summary>
    private ActivityAllPeopleLogic m_AllPeoplePanel;
    private CostRankActivityLogic m_RankPanel;
    private FestivalShopLogic m_MiJuanPanel;
    private FestivalShopLogic m_MiBaoPanel;
    //当前分页索引
    private GameDefine_Globe.ENewXianYuPanelTag m_currentTabIndex = GameDefine_Globe.ENewXianYuPanelTag.InvalidTab;
    //面板父物体
    private GameObject m_panelContainer;

    //面板控制脚本
    private UIGrid m_Grid;
    /// <summary>
    /// These tab button objects come from list entries 1 to 5 in the same order as the tab-switch
    /// buttons.
    /// </summary>
    private GameObject m_FireWorksTag;
    private GameObject m_AllPeopleTag;
    private GameObject m_RankTag;
    private GameObject m_MiJuanTag;
    private GameObject m_MiBaoTag;

    private ActivityTimeManager ActivityTimeManager
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ActivityTimeManager;
        }
    }
    /// <summary>
    ///  子面板起始ID
    /// </summary>
    protected override int SubPanelBaseId
    {
        get
        {
            return 15000;
        }
    }

    /// <summary>
    /// The order matters: InitInspector must fill the tag objects and m_Grid before
    /// CheckActivityState and Start use them.
    /// </summary>
    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("PanelContainer");
        RightTabButtons = transform.Find("Scroll View/RightTabBtns");
        InitInspector();
        GetActivityRankData();
        CheckActivityState();
        Start();
    }

    /// <summary>
    /// Only the all-people, MiJuan and MiBao pages get a red-point check, so the fireworks and rank
    /// tabs never show one.
    /// </summary>
    protected override void InitRedPointFunc()
    {


        SetPageRedPoint((int)GameDefine_Globe.ENewXianYuPanelTag.AllPeopleTag, GameManager.gameManager.UpAndRedPointManager.CheckActivityAllPeople);
        SetPageRedPoint((int)GameDefine_Globe.ENewXianYuPanelTag.MiJuanTag, GameManager.gameManager.UpAndRedPointManager.CheckMiJuanShop);
        SetPageRedPoint((int)GameDefine_Globe.ENewXianYuPanelTag.MiBaoTag, GameManager.gameManager.UpAndRedPointManager.CheckMiBaoShop);

    }

    /// <summary>
    /// The same three handlers are removed in UnRegisterEvent, so keep the two lists matched when
    /// adding events.
    /// </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_XianYuRedPoint, CheckRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenFireWorks, SwitchFireWorks);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenShop, SwitchShop);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_XianYuRedPoint, CheckRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenFireWorks, SwitchFireWorks);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenShop, SwitchShop);
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// The layout is fixed by index: objects 0 tab root, 1 to 5 the five tags, 6 page container, 7
    /// grid; buttons 0 close, then 1 to 5 switch tabs in tag order. Reordering the prefab lists
    /// rewires the panel.
    /// </summary>
    private void InitInspector()
    {

        AttributeList sl = transform.GetComponent<AttributeList>();
        List<GameObject> gameObjects = sl.m_lstGameObj;
        RightTabBtns = gameObjects[0];
        m_panelContainer = gameObjects[6];
        m_Grid = gameObjects[7].GetComponent<UIGrid>();
        m_FireWorksTag = gameObjects[1];
        m_AllPeopleTag = gameObjects[2];
        m_RankTag = gameObjects[3];
        m_MiJuanTag = gameObjects[4];
        m_MiBaoTag = gameObjects[5];

        List<UIButton> list = sl.m_lstUIButton;
        list[0].onClick.Add(new EventDelegate(OnClickClose));
        list[1].onClick.Add(new EventDelegate(SwitchFireWorkTag));
        list[2].onClick.Add(new EventDelegate(SwitchAllPeopleTag));
        list[3].onClick.Add(new EventDelegate(SwitchRankTag));
        list[4].onClick.Add(new EventDelegate(SwitchMiJuanTag));
        list[5].onClick.Add(new EventDelegate(SwitchMiBaoTag));
    }

    /// <summary>
    /// A positive cached tab wins and goes through SwitchTab, which also plays a click sound.
    /// Otherwise the first open activity is chosen, and nothing is shown when none is open.
    /// </summary>
    private void Start()
    {
        int cacheUIInfo = UIManager.GetCacheUIInfo();
        if (cacheUIInfo > 0)
        {
             SwitchTab((GameDefine_Globe.ENewXianYuPanelTag)cacheUIInfo);
        }
        else if (m_currentTabIndex == GameDefine_Globe.ENewXianYuPanelTag.InvalidTab)
        {
            GameDefine_Globe.ENewXianYuPanelTag nTagIndex = GetActivity();
            if (nTagIndex != GameDefine_Globe.ENewXianYuPanelTag.InvalidTab)
            {
                SetActiveContentTab(nTagIndex);
            }   
        }
    }

    /// <summary>
    /// Each case attaches or reuses the logic component on go, runs its ProcessInit, registers it
    /// with AddCompentList, and then calls page.InitControl. A null page skips all of this.
    /// </summary>
    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        if (page == null)
            return;

        switch (nIndex)
        {

            case (int)GameDefine_Globe.ENewXianYuPanelTag.RankTag:
                m_RankPanel = CheckAndAddComp<CostRankActivityLogic>(go);
                m_RankPanel.ProcessInit();
                AddCompentList(m_RankPanel);
                page.InitControl(go);
                break;

            case (int)GameDefine_Globe.ENewXianYuPanelTag.AllPeopleTag:
                m_AllPeoplePanel = CheckAndAddComp<ActivityAllPeopleLogic>(go);
                m_AllPeoplePanel.ProcessInit();
                AddCompentList(m_AllPeoplePanel);
                page.InitControl(go);
                // Fired after the page is set up, so listeners can fill the all-people page at
                // once.
                CEventManager.Instance.FireEvent(EEventType.Event_ActivityAllPeopleUpdate);
                break;
            case (int)GameDefine_Globe.ENewXianYuPanelTag.FireWorkTag:
                m_FireWorkPanel = CheckAndAddComp<FireWorksLogic>(go);
                m_FireWorkPanel.ProcessInit();
                AddCompentList(m_FireWorkPanel);
                page.InitControl(go);
                break;
            
            case (int)GameDefine_Globe.ENewXianYuPanelTag.MiJuanTag:
            {
                // Both shop tabs use the same FestivalShopLogic type and differ only in the
                // InitShop arguments: activity type, mission data id, ServerCfg window and shop
                // info pool.
                m_MiJuanPanel = CheckAndAddComp<FestivalShopLogic>(go);
                m_MiJuanPanel.ProcessInit();
                //--商店类型，活动ID，活动开始时间，活动结束时间，活动商品数量--
                m_MiJuanPanel.InitShop(ETriggerActivityype.ActivityMijuan, EMissionDataId.MiJuanShopRemainTime,GameManager.gameManager.ServerCfg.MiJuanShopStartTime,
                                        GameManager.gameManager.ServerCfg.MiJuanShopEndTime,GameManager.gameManager.PlayerDataPool.FestivalShopInfo4);
                AddCompentList(m_MiJuanPanel);
                page.InitControl(go);
                break;
            }
            case (int)GameDefine_Globe.ENewXianYuPanelTag.MiBaoTag:
            {
                m_MiBaoPanel = CheckAndAddComp<FestivalShopLogic>(go);
                m_MiBaoPanel.ProcessInit();
                //--商店类型，活动ID，活动开始时间，活动结束时间，活动商品数量--
                m_MiBaoPanel.InitShop(ETriggerActivityype.ActivityMibao, EMissionDataId.MiBaoShopRemainTime,GameManager.gameManager.ServerCfg.MiBaoShopStartTime,
                                        GameManager.gameManager.ServerCfg.MiBaoShopEndTime,GameManager.gameManager.PlayerDataPool.FestivalShopInfo5);
                AddCompentList(m_MiBaoPanel);
                page.InitControl(go);
                break;
            }
        }
    }
    
    /// <summary>
    /// Sends an ask with activity id 4 and no request type. It runs once at setup and again on
    /// every red-point event.
    /// </summary>
    public void GetActivityRankData()
    {
        CG_TimeLimitActivity_Ask msg = new CG_TimeLimitActivity_Ask();
        msg.TimeLimitActivityId = 4;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// The priority order differs from the tab order: fireworks, rank, all-people, MiJuan, MiBao.
    /// For example, with all-people and MiBao both open it returns AllPeopleTag.
    /// </summary>
    public GameDefine_Globe.ENewXianYuPanelTag GetActivity()
    {
        if (IsOpenActivityFireWorks())
        {
            return GameDefine_Globe.ENewXianYuPanelTag.FireWorkTag;
        }
        else if (IsOpenActivityRank())
        {
            return GameDefine_Globe.ENewXianYuPanelTag.RankTag;
        }
        else if (IsOpenActivityAllPeople())
        {
            return GameDefine_Globe.ENewXianYuPanelTag.AllPeopleTag;
        }
        else if (IsOpenActivityMiJuan())
        {
            return GameDefine_Globe.ENewXianYuPanelTag.MiJuanTag;
        }
        else if (IsOpenActivityMiBao())
        {
            return GameDefine_Globe.ENewXianYuPanelTag.MiBaoTag;
        }
        else
            return GameDefine_Globe.ENewXianYuPanelTag.InvalidTab;
    }

    /// <summary>
    /// The window is half-open: open from the start time inclusive, closed from the end time
    /// exactly. All five IsOpen checks use this same comparison.
    /// </summary>
    public bool IsOpenActivityFireWorks()
    {
        var cfg = GameManager.gameManager.ServerCfg;
        var nowTime = ServerTimeHelper.GetCurDateTime();
        if (nowTime >= cfg.ActivityFireWorksStart && nowTime < cfg.ActivityFireWorksEnd)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActivityAllPeople()
    {
        var cfg = GameManager.gameManager.ServerCfg;
        var nowTime = ServerTimeHelper.GetCurDateTime();
        if (nowTime >= cfg.ActivityAllPeopleStart && nowTime < cfg.ActivityAllPeopleEnd)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActivityRank()
    {
        var cfg = GameManager.gameManager.ServerCfg;
        var nowTime = ServerTimeHelper.GetCurDateTime();
        if (nowTime >= cfg.ActivityRankStart && nowTime < cfg.ActivityRankEnd)
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// This uses the same ServerCfg start and end times that InitPage passes to the MiJuan shop.
    /// </summary>
    public bool IsOpenActivityMiJuan()
    {
        var cfg = GameManager.gameManager.ServerCfg;
        var nowTime = ServerTimeHelper.GetCurDateTime();
        if (nowTime >= cfg.MiJuanShopStartTime && nowTime < cfg.MiJuanShopEndTime)
        {
            return true;
        }
        return false;
    }

    public bool IsOpenActivityMiBao()
    {
        var cfg = GameManager.gameManager.ServerCfg;
        var nowTime = ServerTimeHelper.GetCurDateTime();
        if (nowTime >= cfg.MiBaoShopStartTime && nowTime < cfg.MiBaoShopEndTime)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only the fireworks, all-people and rank tags are toggled here, so the MiJuan and MiBao tags
    /// keep whatever state the prefab gives them. CheckRedPoint also resends the activity data ask.
    /// </summary>
    private void CheckActivityState()
    {
        CheckRedPoint();
        if (!IsOpenActivityFireWorks())
        {
            m_FireWorksTag.SetActive(false);
        }
        else
        {
            m_FireWorksTag.SetActive(true);
        }
        if (!IsOpenActivityAllPeople())
        {
            m_AllPeopleTag.SetActive(false);
        }
        else
        {
            m_AllPeopleTag.SetActive(true);
        }
        if (!IsOpenActivityRank())
        {
            m_RankTag.SetActive(false);
        }
        else
        {
            m_RankTag.SetActive(true);
        }
        // The grid is laid out again after visibility changes so the buttons are rearranged.
        m_Grid.Reposition();
    }

    private void CloseAllPanel()
    {
        m_RankPanel.SetRootObjActive(false);
        m_AllPeoplePanel.SetRootObjActive(false);
        m_FireWorkPanel.SetRootObjActive(false);
    }

    /// <summary>
    /// Unknown values such as InvalidTab call no SetPanel, but they are still stored as the current
    /// tab and written to the cache.
    /// </summary>
    private void SetActiveContentTab(GameDefine_Globe.ENewXianYuPanelTag tabIndex)
    {
        switch (tabIndex)
        {
            case GameDefine_Globe.ENewXianYuPanelTag.RankTag:
                SetPanel((int)GameDefine_Globe.ENewXianYuPanelTag.RankTag);
                break;
            case GameDefine_Globe.ENewXianYuPanelTag.AllPeopleTag:
                SetPanel((int)GameDefine_Globe.ENewXianYuPanelTag.AllPeopleTag);
                break;
            case GameDefine_Globe.ENewXianYuPanelTag.FireWorkTag:
                SetPanel((int)GameDefine_Globe.ENewXianYuPanelTag.FireWorkTag);
                break;
            case GameDefine_Globe.ENewXianYuPanelTag.MiJuanTag:
                SetPanel((int)GameDefine_Globe.ENewXianYuPanelTag.MiJuanTag);
                break;
            case GameDefine_Globe.ENewXianYuPanelTag.MiBaoTag:
                SetPanel((int)GameDefine_Globe.ENewXianYuPanelTag.MiBaoTag);
                break;
        }
        m_currentTabIndex = tabIndex;
        // 缓存当前活动界面  后面就不用写，直接界面初始化
        int tagType = UIManager.GetCacheUIInfo();
        // Saving the tab here lets Start restore it on the next opening without any extra code.
        UIManager.AddCacheUIInfo((int)m_currentTabIndex);
        m_Grid.Reposition();
    }

    /// <summary>
    /// Shows one of the two child states and hides the other; a missing child is simply skipped.
    /// </summary>
    private void SetTabBtn(Transform trans, bool nActive)
    {
        Transform btnTrans = null;
        btnTrans = trans.Find("InactiveBtn");
        if (btnTrans != null)
        {
            btnTrans.gameObject.SetActive(!nActive);
        }

        btnTrans = trans.Find("ActivityBtn");
        if (btnTrans != null)
        {
            btnTrans.gameObject.SetActive(nActive);
        }
    }

    /// <summary>
    /// Unlike the Switch*Tag click handlers, this has no same-tab check, so it reapplies the tab
    /// even if it is already open.
    /// </summary>
    private void SwitchTab(GameDefine_Globe.ENewXianYuPanelTag type)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISoundDefine.ButtonClick);
        SetActiveContentTab(type);
    }

    /// <summary>
    /// The handler for Event_OpenFireWorks; it does nothing outside the fireworks window.
    /// </summary>
    public void SwitchFireWorks()
    {
        if (IsOpenActivityFireWorks())
        {
            SwitchTab(GameDefine_Globe.ENewXianYuPanelTag.FireWorkTag);
        }
    }

    /// <summary>
    /// This tears down the main panel and its tabs, hides the page container, and also closes the
    /// XianYu activity icon UI.
    /// </summary>
    public void OnClickClose()
    {
        SetMainPanelClose();
        RemoveAllTab();
        m_panelContainer.SetActive(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISoundDefine.ButtonClose);
        UIManager.CloseUI(EUIID.UI_XianYuActivityIcon);

    }

    public void RemakeBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(EUISoundDefine.ButtonClick);
    }

    /// <summary>
    /// The click sound plays even when the tab is already active; re-selecting the current tab
    /// changes nothing else.
    /// </summary>
    public void SwitchFireWorkTag()
    {
        RemakeBtn();
        if (m_currentTabIndex != GameDefine_Globe.ENewXianYuPanelTag.FireWorkTag)
        {
            SetActiveContentTab(GameDefine_Globe.ENewXianYuPanelTag.FireWorkTag);
        }
    }

    public void SwitchAllPeopleTag()
    {
        RemakeBtn();
        if (m_currentTabIndex != GameDefine_Globe.ENewXianYuPanelTag.AllPeopleTag)
        {
            SetActiveContentTab(GameDefine_Globe.ENewXianYuPanelTag.AllPeopleTag);
        }
    }

    public void SwitchRankTag()
    {
        RemakeBtn();
        if (m_currentTabIndex != GameDefine_Globe.ENewXianYuPanelTag.RankTag)
        {
            SetActiveContentTab(GameDefine_Globe.ENewXianYuPanelTag.RankTag);
        }
    }

    public void SwitchMiJuanTag()
    {
        RemakeBtn();
        if (m_currentTabIndex != GameDefine_Globe.ENewXianYuPanelTag.MiJuanTag)
        {
            SetActiveContentTab(GameDefine_Globe.ENewXianYuPanelTag.MiJuanTag);
        }
    }

    public void SwitchMiBaoTag()
    {
        RemakeBtn();
        if (m_currentTabIndex != GameDefine_Globe.ENewXianYuPanelTag.MiBaoTag)
        {
            SetActiveContentTab(GameDefine_Globe.ENewXianYuPanelTag.MiBaoTag);
        }
    }

    /// <summary>
    /// Event_OpenShop only ever opens the MiJuan shop, and only inside its time window; MiBao is
    /// never chosen here.
    /// </summary>
    public void SwitchShop()
    {
        if (IsOpenActivityMiJuan())
        {
            SwitchTab(GameDefine_Globe.ENewXianYuPanelTag.MiJuanTag);
        }
    }

    /// <summary>
    /// The rank data ask is only sent here, so RefreshRedPoint works from data already held and not
    /// from this request's reply.
    /// </summary>
    void CheckRedPoint()
    {
        GetActivityRankData();
        RefreshRedPoint();
    }
}
