/*
 * Hosts the merge-event tabs in one pop-up. On setup GetTabBtns binds the inspector objects, shows
 * only the tab buttons whose server time window is open, and then picks a page to show. Each
 * IsOpen check compares the server clock against a start/end pair from ServerCfg, and GetActivity
 * walks those checks in a fixed priority to choose the default tab. Every tab switch goes through
 * SetActiveContentTab, which shows the page, records it in m_currentTabIndex and caches it with
 * UIManager so Start can reopen the same tab next time. InitPage attaches the matching sub-panel
 * component when a page is first built.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Shark;
using Games.Item;

public class MergeActivityPanel : PopUIControl
{
    /// <summary>
    /// Stays InvalidTab until SetActiveContentTab runs; Start only picks a default tab while it is
    /// still InvalidTab.
    /// </summary>
    GameDefine_Globe.EMergePanelTag m_currentTabIndex = GameDefine_Globe.EMergePanelTag.InvalidTab;
    GameObject RightTabBtns;
    GameObject m_panelContainer = null;
    UIGrid m_Grid = null;
    MergeSignIn m_FestivalSignInPanel = null;
    GameObject m_FestivalSignInTag = null;
    MergeExpAddAct m_ExpAddActPanel = null;
    GameObject m_ExpAddActTag = null;
    MergeRecharge m_RechargePanel = null;
    GameObject m_RechargeTag = null;
    MergeXianShiBox m_MergeXianShiBox = null;
    GameObject m_XianShiQiangGouTag = null;
    public MergeYuanBaoTouZi m_MergeTouZiPanel = null;
    GameObject m_MergeTouZTag = null;
    MergeRechargeAndConsumePanel m_TotalRechargePanel = null;
    GameObject m_TotalRechargeTag = null;
    private ActivityTimeManager ActivityTimeManager { get { return GameManager.gameManager.PlayerDataPool.ActivityTimeManager; } }

    protected override int SubPanelBaseId
    {
        get
        {
            return 3100;
        }
    }
    /// <summary>
    /// Order matters: InitInspector must fill the tag fields before CheckActivityState toggles
    /// them, and Start runs last so the default tab is chosen after the tab bar is laid out.
    /// </summary>
    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("PanelContainer");
        RightTabButtons = transform.Find("Scroll View/RightTabBtns");
        InitInspector();
        CheckActivityState();
        Start();
    }

    /// <summary>
    /// Only four of the six tabs get a red-point checker here; the ExpAddAct and XianShiQiangGou
    /// tabs get none from this method.
    /// </summary>
    protected override void InitRedPointFunc()
    {
        SetPageRedPoint((int)GameDefine_Globe.EMergePanelTag.RechargeTag, GameManager.gameManager.UpAndRedPointManager.CheckMeActivityReCharge);
        SetPageRedPoint((int)GameDefine_Globe.EMergePanelTag.FestivalSignInTag, GameManager.gameManager.UpAndRedPointManager.CheckMeFestivalSignIn);
        SetPageRedPoint((int)GameDefine_Globe.EMergePanelTag.TotalRechargeTag, GameManager.gameManager.UpAndRedPointManager.CheckMergeTotalRechargeRedPoint);
        SetPageRedPoint((int)GameDefine_Globe.EMergePanelTag.TouZiTag, GameManager.gameManager.UpAndRedPointManager.CheckMergeTouZiRedPoint);
    }

    /// <summary>
    /// Any Event_XianYuRedPoint re-runs the red-point checks through CheckRedPoint; UnRegisterEvent
    /// removes the same handler so the panel stops reacting once unregistered.
    /// </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_XianYuRedPoint, CheckRedPoint);
    }
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_XianYuRedPoint, CheckRedPoint);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// Relies on the AttributeList order: game objects 0 and 1 are the tab bar and page container,
    /// and the tags sit at the even indices 2 to 12. Buttons 0 to 6 map to sign-in, ExpAddAct,
    /// recharge, XianShiQiangGou, TouZi, total recharge and close. The button order differs from
    /// the tag order, so both lists have to be kept in step with the prefab.
    /// </summary>
    private void InitInspector()
    {
        var AttrList = transform.GetComponent<AttributeList>();
        var tempGameObjList = AttrList.m_lstGameObj;
        RightTabBtns = AttrList.m_lstGameObj[0];
        m_panelContainer = AttrList.m_lstGameObj[1];
        // This is the grid that CheckActivityState repositions after showing or hiding tags.
        m_Grid = RightTabBtns.GetComponent<UIGrid>();
        m_FestivalSignInTag = AttrList.m_lstGameObj[2];
        m_RechargeTag = AttrList.m_lstGameObj[4];
        m_ExpAddActTag = AttrList.m_lstGameObj[6];
        m_XianShiQiangGouTag = AttrList.m_lstGameObj[8];
        m_MergeTouZTag = AttrList.m_lstGameObj[10];
        m_TotalRechargeTag = AttrList.m_lstGameObj[12];

        List<UIButton> uiButtonList = AttrList.m_lstUIButton;
        uiButtonList[0].onClick.Add(new EventDelegate(this.SwitchFestivalSignIn));
        uiButtonList[1].onClick.Add(new EventDelegate(this.SwitchExpAddAct));
        uiButtonList[2].onClick.Add(new EventDelegate(this.SwitchRechargeTag));
        uiButtonList[3].onClick.Add(new EventDelegate(this.SwitchXianShiQiangGou));
        uiButtonList[4].onClick.Add(new EventDelegate(this.SwitchTouZiTag));
        uiButtonList[5].onClick.Add(new EventDelegate(this.SwitchTotalRechargeTag));
        uiButtonList[6].onClick.Add(new EventDelegate(this.OnClickClose));
    }

    void Start()
    {
        // A cached value above zero is a tab saved by SetActiveContentTab on an earlier open. It
        // is restored through SwitchTab, which also plays the click sound and does not test
        // whether that activity is still open.
        int nIndex = UIManager.GetCacheUIInfo();
        if (nIndex > 0) {
            SwitchTab((GameDefine_Globe.EMergePanelTag)nIndex);
        } else {
            // With no cached tab, the first open activity in GetActivity's priority is shown. If
            // none is open, no page is set.
            if (m_currentTabIndex == GameDefine_Globe.EMergePanelTag.InvalidTab) {
                var nextTab = GetActivity();
                if (nextTab != GameDefine_Globe.EMergePanelTag.InvalidTab) {
                    SetActiveContentTab(nextTab);
                }
            }
        }
    }

    /// <summary>
    /// Called per page with nIndex as the tab value. Each case attaches the tab's component to the
    /// page object, adds it to the component list, and then lets the page initialize. A null page
    /// or an unknown index does nothing.
    /// </summary>
    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        if (page == null)
            return;
        switch (nIndex)
        {
            case (int)GameDefine_Globe.EMergePanelTag.FestivalSignInTag:
                {
                    m_FestivalSignInPanel = CheckAndAddComp<MergeSignIn>(go);
                    AddCompentList(m_FestivalSignInPanel);
                    page.InitControl(go);
                }
                break;
            case (int)GameDefine_Globe.EMergePanelTag.RechargeTag:
                {
                    m_RechargePanel = CheckAndAddComp<MergeRecharge>(go);
                    AddCompentList(m_RechargePanel);
                    page.InitControl(go);
                }
                break;
            case (int)GameDefine_Globe.EMergePanelTag.ExpAddActTag:
                {
                    m_ExpAddActPanel = CheckAndAddComp<MergeExpAddAct>(go);
                    AddCompentList(m_ExpAddActPanel);
                    page.InitControl(go);
                }
                break;
            case (int)GameDefine_Globe.EMergePanelTag.TouZiTag:
                {
                    m_MergeTouZiPanel = CheckAndAddComp<MergeYuanBaoTouZi>(go);
                    AddCompentList(m_MergeTouZiPanel);
                    page.InitControl(go);
                }
                break;
            case (int)GameDefine_Globe.EMergePanelTag.TotalRechargeTag:
                {
                    // Set before the component is attached and the page initialized, so the value
                    // is already in place for the total-recharge panel. SetActiveContentTab sets
                    // the same value when switching to this tab.
                    GameManager.gameManager.PlayerDataPool.RechargeAndConsume = 10106;
                    m_TotalRechargePanel = CheckAndAddComp<MergeRechargeAndConsumePanel>(go);
                    AddCompentList(m_TotalRechargePanel);
                    page.InitControl(go);
                }
                break;
            case (int)GameDefine_Globe.EMergePanelTag.XianShiQiangGouTag:
                {
                    m_MergeXianShiBox = CheckAndAddComp<MergeXianShiBox>(go);
                    AddCompentList(m_MergeXianShiBox);
                    page.InitControl(go);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The order of the checks is the priority: if sign-in and recharge are both open, sign-in
    /// wins. Returns InvalidTab when every window is closed.
    /// </summary>
    public GameDefine_Globe.EMergePanelTag GetActivity() {
        if (IsOpenSignIn())  {
            return GameDefine_Globe.EMergePanelTag.FestivalSignInTag;
        } else if (IsOpenActivityReCharge())  {
            return GameDefine_Globe.EMergePanelTag.RechargeTag;
        } else if (IsOpenExpAddAct())  {
            return GameDefine_Globe.EMergePanelTag.ExpAddActTag;
        } else if (IsOpenXianShiQiangGou())  {
            return GameDefine_Globe.EMergePanelTag.XianShiQiangGouTag;
        } else if (IsOpenTouZi()) {
            return GameDefine_Globe.EMergePanelTag.TouZiTag;
        } else if (IsOpenTotalRecharge()) {
            return GameDefine_Globe.EMergePanelTag.TotalRechargeTag;
        }
        return GameDefine_Globe.EMergePanelTag.InvalidTab;
    }

    public bool IsOpenSignIn()
    {
        var tempServerConfig = GameManager.gameManager.ServerCfg;
        var Now = ServerTimeHelper.GetCurDateTime();
        // Uses a half-open window: it opens at the start time and closes at, not after, the end
        // time, so at exactly the end time this returns false. The other window checks in this
        // class use the same rule.
        if (Now >= tempServerConfig.MergeSignInStartTime && Now < tempServerConfig.MergeSignInEndTime) {
            return true;
        }
        return false;
    }

    public bool IsOpenActivityReCharge()
    {
        var tempServerConfig = GameManager.gameManager.ServerCfg;
        var Now = ServerTimeHelper.GetCurDateTime();
        if (Now >= tempServerConfig.MergeReChargeStartTime && Now < tempServerConfig.MergeReChargeEndTime) {
            return true;
        }
        return false;
    }

    void CheckActivityState()
    {
        // Red points are refreshed first; then each tag is shown or hidden according to its own
        // window check.
        CheckRedPoint();
        bool isOpenMaster = IsOpenSignIn();
        m_FestivalSignInTag.SetActive(isOpenMaster);
        isOpenMaster = IsOpenActivityReCharge();
        m_RechargeTag.SetActive(isOpenMaster);

        isOpenMaster = IsOpenExpAddAct();
        m_ExpAddActTag.SetActive(isOpenMaster);

        isOpenMaster = IsOpenXianShiQiangGou();
        // This is the only tag that is null-checked, and it is changed only when its active state
        // differs.
        if (m_XianShiQiangGouTag != null && m_XianShiQiangGouTag.activeSelf != isOpenMaster)
            m_XianShiQiangGouTag.SetActive(isOpenMaster);

        isOpenMaster = IsOpenTouZi();
        m_MergeTouZTag.SetActive(isOpenMaster);

        isOpenMaster = IsOpenTotalRecharge();
        m_TotalRechargeTag.SetActive(isOpenMaster);
        
        // Re-laid out after the toggles so the grid positions match the set of tags that are now
        // active.
        m_Grid.Reposition();
    }

    /// <summary>
    /// Every tab change goes through here; the cached index lets Start restore this tab on the next
    /// open.
    /// </summary>
    void SetActiveContentTab(GameDefine_Globe.EMergePanelTag tabIndex)
    {
        if (tabIndex == GameDefine_Globe.EMergePanelTag.TotalRechargeTag)
        {
            GameManager.gameManager.PlayerDataPool.RechargeAndConsume = 10106;
        }
        SetPanel((int)tabIndex);
        m_currentTabIndex = tabIndex;
        UIManager.AddCacheUIInfo((int)m_currentTabIndex);
    }
    
    public void OnClickClose()
    {
        SetMainPanelClose();
        RemoveAllTab();
        m_panelContainer.SetActive(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        UIManager.CloseUI(UIInfo.MergeUI); 
    }

    public void SwitchExpAddAct()
    {
        SwitchTab(GameDefine_Globe.EMergePanelTag.ExpAddActTag);
    }

    public void SwitchRechargeTag()
    {
        SwitchTab(GameDefine_Globe.EMergePanelTag.RechargeTag);
    }

    public void SwitchFestivalSignIn()
    {
        SwitchTab(GameDefine_Globe.EMergePanelTag.FestivalSignInTag);
    }

    public void SwitchXianShiQiangGou()
    {
        SwitchTab(GameDefine_Globe.EMergePanelTag.XianShiQiangGouTag);
    }
    public void SwitchTouZiTag()
    {
        SwitchTab(GameDefine_Globe.EMergePanelTag.TouZiTag);
    }
    public void SwitchTotalRechargeTag()
    {
        SwitchTab(GameDefine_Globe.EMergePanelTag.TotalRechargeTag);
    }

    /// <summary>
    /// Shared by all the tab button handlers. It plays the tab click sound and then switches.
    /// </summary>
    void SwitchTab(GameDefine_Globe.EMergePanelTag type)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        SetActiveContentTab(type);
    }

    void CheckRedPoint()
    {
        RefreshRedPoint(-1);
    }

    #region 仙遇勇士
    public bool IsOpenExpAddAct()
    {
        var tempServerConfig = GameManager.gameManager.ServerCfg;
        var Now = ServerTimeHelper.GetCurDateTime();
        if (Now >= tempServerConfig.MergeExpAddStartTime && Now < tempServerConfig.MergeExpAddEndTime)  {
            return true;
        }
        return false;
    }
    #endregion
    #region 仙石抢购
    public bool IsOpenXianShiQiangGou()
    {
        var tempServerConfig = GameManager.gameManager.ServerCfg;
        var Now = ServerTimeHelper.GetCurDateTime();
        if (Now >= tempServerConfig.MergeXianShiQiangGouStartTime && Now < tempServerConfig.MergeXianShiQiangGouEndTime) {
            return true;
        }
        return false;
    }
    #endregion

    #region 仙玉投资
    /// <summary>
    /// Besides the server window, the tab also stays open for a span of days after a date stored in
    /// mission data.
    /// </summary>
    public bool IsOpenTouZi()
    {
        var tempServerConfig = GameManager.gameManager.ServerCfg;
        var Now = ServerTimeHelper.GetCurDateTime();
        if (Now >= tempServerConfig.MergeTouZiStartTime && Now < tempServerConfig.MergeTouZiEndTime) {
            return true;
        }
        // The mission value packs a date as years since 2000, then month, then day, in decimal
        // digits: 240315 gives 2024-03-15. A value of zero or below skips this check.
        int openTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionMergeTouZiTime);
        var openDateTime = new DateTime(1,1,1);
        if (openTime > 0) {
            openDateTime = new DateTime(openTime / 10000 + 2000, openTime / 100 % 100, openTime % 100);
            // TotalDays is truncated by the cast. On 2024-03-22 12:00 the span is 7.5, which
            // becomes 7, so the tab is still open; from 2024-03-23 00:00 the span is 8 and the tab
            // is closed. A stored date still in the future gives a negative span and also counts
            // as open.
            if ((int)(Now - openDateTime).TotalDays <= 7) {
                return true;
            }
        }

        return false;
    }
    #endregion

    #region 累充有礼

    public bool IsOpenTotalRecharge()
    {
        var tempServerConfig = GameManager.gameManager.ServerCfg;
        var Now = ServerTimeHelper.GetCurDateTime();
        if (Now >= tempServerConfig.MergeTotalRechargeStartTime && Now < tempServerConfig.MergeTotalRechargeEndTime)
        {
            return true;
        }
        return false;
    }
    #endregion
}
