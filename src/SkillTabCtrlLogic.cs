/*
 * Drives the skill window's tab strip. It holds six sub-panels keyed by the 1-based TabType,
 * switched by the zero-based index TabType - 1, with red points and locks shown on the diamond tab
 * control. The base class calls GetTabBtns to build the title and tabs and pick the first tab, and
 * InitPageOfCommond to attach a panel component to a page object. It calls RegisterEvent and
 * UnRegisterEvent to hook the tab-select and red-point events. The chosen tab is stored in the UI
 * cache as tabIndex * 1000 plus a sub-tab part, so reopening returns to it.
 */
using Games.GlobeDefine;
using Shark;
using UnityEngine;

public class SkillTabCtrlLogic : PopUIControl
{
    /// <summary>
    /// Values are page ids for InitPageOfCommond; SwitchTab and the red-point calls use value - 1.
    /// </summary>
    private enum TabType
    {
        SkillPanel = 1, // 技能
        ShenTong = 2,//神通
        ShenTongPlan = 3,//神通方案
        PassiveSkillPanel = 4, // 被动技能
        StarSky = 5,//星空
        TianFuPanel = 6,
    }

		public    AutoSkillPanel        m_SkillPanel;          //技能
		public ShenTongUI				m_ShenTongPanel;		//神通
		public PassiveSkillUI					m_PassiveSkillPanel;	//被动技能
		public StarSkyUILogic m_StarSkySkillPanel;//星空
		public ShenTongPlanUI			m_ShenTongPlanPanel;	//神通方案
		public TianFuUI            m_TianFuPanel;           //天赋
    
    public UICommonRightDiamondTabs commonTab;

    UITexture m_bg1;
    UITexture m_bg2;

    protected override int SubPanelBaseId
    {
        get
        {
            return 300;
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
        // InitInspector must run before Start, because Start's SwitchTab calls
        // commonTab.SwitchTab.
        MainPanel = this.transform.Find("MainPanelInfo");
        InitInspector();
        Start();
    }

    /// <summary>
    /// Sets the three tab red points once; later changes arrive through the events registered
    /// below.
    /// </summary>
    protected override void InitRedPointFunc()
    {
        UpdateShenTongRed();
        UpdateStarSkyRedPoint();
        UpdateTianFuRedPoint();
    }


    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShenTongRed, UpdateShenTongRed);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateStarSky, UpdateStarSkyRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateTianFu, UpdateTianFuRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowResetTianFuPanel, ShowResetTianFuPanel);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShenTongRed, UpdateShenTongRed);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateStarSky, UpdateStarSkyRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateTianFu, UpdateTianFuRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowResetTianFuPanel, ShowResetTianFuPanel);
    }

    void Start()
    {
        // The cache encodes tab * 1000 + sub-tab, so 2005 opens zero-based tab 2 (ShenTongPlan). A
        // negative value means nothing is cached.
        int tagIndex = UIManager.GetCacheUIInfo();
        if (tagIndex >= 0)
        {
            SwitchTab(tagIndex / 1000);
        }
        else
        {
            // With no cached tab, the TianFu tab opens first when its function flag is set;
            // otherwise the skill tab opens.
            if (GameManager.gameManager.PlayerDataPool.FunctionOpen.GetBitFlag((int)EFunctionOpenID.Eify_TianFu_ID))
            {
                SwitchTab((int)TabType.TianFuPanel - 1);
            }
            else
            {
                SwitchTab((int)TabType.SkillPanel - 1);
            }
        }        
    }

    void InitInspector()
    {
        var attr = GetAttrList();
        var goList = attr.m_lstGameObj;
        // goList[1] holds the title and goList[0] the tab strip. The title is set up first because
        // InitTabs takes it.
        UICommonTitle title = this.CheckAndAddComp<UICommonTitle>(goList[1]);
        title.Init(17, true, false, MONEYTYPE.MT_COPPERBIND, MONEYTYPE.MT_COPPER, MONEYTYPE.MT_BINDGOLD);
        title.closeCallBack = CloseBtnOnClick;

        commonTab = this.CheckAndAddComp<UICommonRightDiamondTabs>(goList[0]);
        // Lets the tab strip ask IsOpenTab whether a tab can be used.
        commonTab.functionOpenCallBack = IsOpenTab;
        commonTab.InitTabs(title);

        m_bg1 = attr.m_lstTexture[0];
        m_bg2 = attr.m_lstTexture[1];
    }

    private bool IsOpenTab(int id)
    {
        // Tab ids 1 and 2 stay locked while the story-section mission value is below
        // Begin_StoryOver; every other id is open.
        if((id == 1 || id == 2) &&
        GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_NewStorySection) < (int)SectionEnum.Begin_StoryOver)
        {
            return false;
        }

        return true;
    }

    public void CloseBtnOnClick()
    {
        // Closes the main panel first, then removes all tab pages.
        SetMainPanelClose();
        RemoveAllTab();
    }



    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        // With no page object, nothing is attached.
        if (go == null)
            return;

        switch (nIndex)
        {
            case (int)TabType.SkillPanel:
                // Each case attaches its panel component, runs ProcessInit(null) and adds the
                // panel to the component list.
                m_SkillPanel = this.CheckAndAddComp<AutoSkillPanel>(go, false);
                m_SkillPanel.ProcessInit(null);
                AddCompentList(m_SkillPanel);
                break;
            case (int)TabType.ShenTong:
                m_ShenTongPanel = this.CheckAndAddComp<ShenTongUI>(go, false);
                m_ShenTongPanel.ProcessInit(null);
                AddCompentList(m_ShenTongPanel);
                break;
            case (int)TabType.ShenTongPlan:
                m_ShenTongPlanPanel = this.CheckAndAddComp<ShenTongPlanUI>(go, false);
                m_ShenTongPlanPanel.ProcessInit(null);
                AddCompentList(m_ShenTongPlanPanel);
                break;
            case (int)TabType.PassiveSkillPanel:
                m_PassiveSkillPanel = this.CheckAndAddComp<PassiveSkillUI>(go, false);
                m_PassiveSkillPanel.ProcessInit(null);
                AddCompentList(m_PassiveSkillPanel);
                break;
            case (int)TabType.StarSky:
                m_StarSkySkillPanel = this.CheckAndAddComp<StarSkyUILogic>(go, false);
                m_StarSkySkillPanel.ProcessInit(null);
                AddCompentList(m_StarSkySkillPanel);
                break;
            case (int)TabType.TianFuPanel:
                m_TianFuPanel = this.CheckAndAddComp<TianFuUI>(go, false);
                m_TianFuPanel.ProcessInit(null);
                AddCompentList(m_TianFuPanel);
                // A pending reset request from Event_ShowResetTianFuPanel opens the reset panel
                // once and is then cleared.
                if(m_IsBagSwitch)
                {
                    m_IsBagSwitch = false;
                    m_TianFuPanel.OnOpenResetPanelBtnClick(gameObject);
                }
                break;
        }


    }

    private void SwitchTab(int tabIndex)
    {
        // The strip is switched first; the switch below then shows the page whose id is tabIndex +
        // 1.
        commonTab.SwitchTab(tabIndex);

        switch (tabIndex)
        {
            case (int)TabType.SkillPanel - 1:
                SetPanelActiveOfCommond((int)TabType.SkillPanel);
                break;
            case (int)TabType.ShenTong - 1:
                SetPanelActiveOfCommond((int)TabType.ShenTong);
                // ShenTong and ShenTongPlan play the same sound effect when selected.
                GameManager.gameManager.SoundManager.PlaySoundEffect(21046, 1);
                break;
            case (int)TabType.PassiveSkillPanel - 1:
                SetPanelActiveOfCommond((int)TabType.PassiveSkillPanel);
                break;
            case (int)TabType.StarSky - 1:
                SetPanelActiveOfCommond((int)TabType.StarSky);
                break;
            case (int)TabType.ShenTongPlan - 1:
                SetPanelActiveOfCommond((int)TabType.ShenTongPlan);
                GameManager.gameManager.SoundManager.PlaySoundEffect(21046, 1);
                break;
            case (int)TabType.TianFuPanel - 1:
                SetPanelActiveOfCommond((int)TabType.TianFuPanel);
                break;
        }

        // Keeps the cached sub-tab part and replaces the tab part. With cache 2005, switching to
        // tab 0 stores 0 * 1000 + 5 = 5. With nothing cached it stores tabIndex * 1000.
        int subTabIndex = UIManager.GetCacheUIInfo();
        if (subTabIndex >= 0)
        {
            UIManager.AddCacheUIInfo(tabIndex * 1000 + subTabIndex % 1000);
        }
        else
        {
            UIManager.AddCacheUIInfo(tabIndex * 1000);
        }
    }

    /// <summary>
    /// Set by the event handler below and read when the TianFu page is set up in InitPageOfCommond.
    /// </summary>
    private bool m_IsBagSwitch = false;
    private void ShowResetTianFuPanel()
    {
        m_IsBagSwitch = true;
    }

    public void UpdateShenTongRed()
    {
        // Each red-point update writes to the zero-based tab index TabType - 1.
        bool needShowRed = ShenTongUI.CheckRedPoint_1();
        commonTab.SetRedPointState((int)TabType.ShenTong - 1, needShowRed);
    }

    public void UpdateStarSkyRedPoint()
    {
        var hasStarSkyRedPoint = GameManager.gameManager.PlayerDataPool.StarSoulData.CanShowStarSkyRedPoint();
        commonTab.SetRedPointState((int)TabType.StarSky - 1, hasStarSkyRedPoint);
    }

    public void UpdateTianFuRedPoint()
    {
        bool needShowTianFuRedPoint = GameManager.gameManager.PlayerDataPool.TianFuData.CanAnyLevelUp();
        commonTab.SetRedPointState((int)TabType.TianFuPanel - 1, needShowTianFuRedPoint);
    }

}
