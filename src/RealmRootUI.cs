/*
 * Runs a popup with three tabs (Realm, Chapter, XiuLian) whose title bar, tab bar, effect root and
 * background textures come from the inspector attribute list. GetTabBtns wires these controls,
 * opens the tab remembered by UIManager, and then computes each tab's red point. Tab clicks come
 * back as Event_OnDiamondTabSelect and go through SwitchTab, which moves the tab bar, toggles the
 * backgrounds and content pages, and caches the choice. Page objects passed to InitPageOfCommond
 * get their panel component attached by index, and red points are refreshed by the events paired
 * in RegisterEvent and UnRegisterEvent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Shark;

public class RealmRootUI : PopUIControl
{
    //第三级界面
    //1.修仙证界面
    private RealmPanel m_RealmPanel;
    //2.矿洞探险界面
    private CombatUpAnalyzeLogic m_ChapterPanel;
    //3.修炼界面
    private RealmXiuLianPanel m_XiuLianPanel;

    /// <summary>
    /// Component attached to page 0, the page shown for the Realm tab.
    /// </summary>
    private NewChangeJob m_ChangeJobPanel;

    //第二级界面
    private UICommonTitle m_Title;
    private UICommonRightDiamondTabs m_Tab;

    private UITexture m_bg1;
    private UITexture m_bg2;
    private UITexture m_bg3;
    private GameObject m_effectRoot;

    /// <summary>
    /// Tab values are used as the tab bar index, as the page index passed to
    /// SetPanelActiveOfCommond, and as the value cached in UIManager.
    /// </summary>
    private enum TabType
    {
        InvalidTab = -1,
        RealmTab = 0,
        ChapterTab = 1,
        XiuLianTab = 2,
    };

    protected override bool IsCommonTabs
    {
        get
        {
            return true;
        }
    }

    protected override int SubPanelBaseId
    {
        get
        {
            return 1101;
        }
    }

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        // Wiring must run before InitStart, because switching tabs uses m_Tab and the background
        // textures assigned here.
        InitInspector();   
        InitStart();
        // Red points are computed once on opening; later changes arrive through the events
        // registered in RegisterEvent.
        UpdateRealmPracticeRedPoint();
        UpdateChapterRedPoint();
        UpdateRealmPanelRedPoint();
    }

    private void InitInspector()
    {
        AttributeList list = GetAttrList();
        var Inspector = list.m_lstGameObj;
        // Inspector slots are positional: game object 0 is the title, 1 the tab bar and 2 the
        // effect root, and textures 0 to 2 are the backgrounds for tabs 0 to 2.
        m_Title = CheckAndAddComp<UICommonTitle>(Inspector[0], true);
        m_Title.Init(46, false, true,
                     MONEYTYPE.MoneyType_yuanbao, MONEYTYPE.MoneyType_immortaljade, MONEYTYPE.MoneyType_mojing);
        m_Title.closeCallBack = CloseBtnOnClick;

        m_Tab = CheckAndAddComp<UICommonRightDiamondTabs>(Inspector[1], true);
        m_Tab.InitTabs(m_Title, false);
        m_effectRoot = Inspector[2];

        m_bg1 = list.m_lstTexture[0];
        // All backgrounds start hidden, and SetActiveContentTab or InitPageOfCommond shows the one
        // that matches the selected tab.
        m_bg1.gameObject.SetActive(false);
        m_bg2 = list.m_lstTexture[1];
        m_bg2.gameObject.SetActive(false);
        m_bg3 = list.m_lstTexture[2];
        m_bg3.gameObject.SetActive(false);
    }

    public void CloseBtnOnClick()
    {
        SetMainPanelClose();  
        RemoveAllTab();    
    }
    //根据纯存的tab界面信息进行显示
    private void InitStart()
    {
        // Only the last decimal digit of the cached value picks the tab; for example, a cached 12
        // gives 2 and opens XiuLianTab. C# keeps the sign in %, so a cached -1 gives -1 and falls
        // back to RealmTab.
        int index = UIManager.GetCacheUIInfo() % 10;
        if (index >= (int)TabType.RealmTab)
        {
            SwitchTab(index);
        }
        else
        {
            SwitchTab((int)TabType.RealmTab);
        }
    }

    /// <summary>
    /// Reached through Event_SwitchToChapterTabInRealm. Unlike SwitchTab, it does not write the UI
    /// cache, and it passes isInit false so the chapter page gets the jump-to-current-chapter
    /// event.
    /// </summary>
    private void SwitchToChapterTab()
    {
        m_Tab.SwitchTab((int)TabType.ChapterTab);
        SetActiveContentTab(TabType.ChapterTab, false);
    }

    private void SwitchTab(int type)
    {
        m_Tab.SwitchTab(type);
        SetActiveContentTab((TabType)type);   
        // Caching the index lets InitStart reopen this tab when the popup opens again or when
        // Event_SwitchPanel runs it.
        UIManager.AddCacheUIInfo(type);
    }

    private void SetActiveContentTab(TabType tabIndex, bool isInit = true)
    {
        //最原始UI控件激活控制
        m_bg1.gameObject.SetActive(tabIndex == TabType.RealmTab);
        m_bg2.gameObject.SetActive(tabIndex == TabType.ChapterTab);
        m_bg3.gameObject.SetActive(tabIndex == TabType.XiuLianTab);

        //基础脚本对应UI控件的激活
        switch (tabIndex)
        {
            case TabType.RealmTab:
                // The effect root is shown on the Realm and XiuLian tabs and hidden on the Chapter
                // tab.
                m_effectRoot.SetActive(true);
                SetPanelActiveOfCommond(0);
                break;
            case TabType.ChapterTab:
                m_effectRoot.SetActive(false);
                SetPanelActiveOfCommond(1);
                // Only SwitchToChapterTab passes isInit false, so ordinary tab switches open the
                // chapter page without firing the jump event.
                if (!isInit)
                    AddAndProcessCoroutine(DelayFireEvent(isInit));       
                break;
            case TabType.XiuLianTab:
                m_effectRoot.SetActive(true);
                SetPanelActiveOfCommond(2);
                break;
        }
    }

    IEnumerator DelayFireEvent(bool isInit)
    {
        // The event fires only after the current frame ends, so it follows the page activation
        // done earlier in this frame.
        yield return new WaitForEndOfFrame();

        CEventManager.Instance.FireEvent(EEventType.Event_JumpToCurentChapter, isInit);
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        // A page with no game object is ignored, which leaves the backgrounds and components
        // unchanged.
        if (go == null) return;
        m_bg1.gameObject.SetActive(nIndex == 0);
        m_bg2.gameObject.SetActive(nIndex == 1);
        m_bg3.gameObject.SetActive(nIndex == 2);

        switch (nIndex)
        {
            case 0:
                // Each attached panel is also registered through AddCompentList, and the field
                // keeps a direct reference per index.
                m_ChangeJobPanel = CheckAndAddComp<NewChangeJob>(go, true);
                AddCompentList(m_ChangeJobPanel);
                break;
            case 1:
                m_ChapterPanel = CheckAndAddComp<CombatUpAnalyzeLogic>(go, true);
                AddCompentList(m_ChapterPanel);
                break;
            case 2:
                m_XiuLianPanel = CheckAndAddComp<RealmXiuLianPanel>(go, true);
                AddCompentList(m_XiuLianPanel);
                break;
            default:
                break;
        }
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchToChapterTabInRealm, SwitchToChapterTab);
        // Event_RealmRedPoint carries a tab index and a flag, which UpdateRedPoint applies to any
        // tab except Realm.
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_RealmRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchPanel, InitStart);
        // Tab bar clicks return here, so they are switched and cached the same way as the start-up
        // tab.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateRealmPracticeRedPoint, UpdateRealmPracticeRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChangeJob, UpdateRealmPanelRedPoint);
    }

    protected override void UnRegisterEvent()
    {
        // Each registration above is removed here with the same delegate, so the two methods must
        // stay paired.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchToChapterTabInRealm, SwitchToChapterTab);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_RealmRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchPanel, InitStart);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateRealmPracticeRedPoint, UpdateRealmPracticeRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChangeJob, UpdateRealmPanelRedPoint);
    }

    private void UpdateRedPoint(int tabType, bool isShow)
    {
        // The Realm tab's red point is set only by UpdateRealmPanelRedPoint from
        // RealmData.IsCanFinish, so requests for it through this event are dropped.
        if (tabType != (int)TabType.RealmTab)
        {
            m_Tab.SetRedPointState(tabType, isShow);
        }
    }

    private void UpdateRealmPanelRedPoint()
    {
        m_Tab.SetRedPointState((int)TabType.RealmTab, GameManager.gameManager.PlayerDataPool.RealmData.IsCanFinish());
    }

    //矿洞探险红点
    private void UpdateChapterRedPoint()
    {
        // The starting 5 is replaced immediately by the value from GetShowCount.
        int nShowCount = 5;//当前要显示的最大行数
        int sectionCount = 0;
       
        int nCurSectionID = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_CURSECTIONID);
        nShowCount = GetShowCount(nCurSectionID);
     

        bool isShowRedPoint = false;
        List<Shark.Tab_StrengthenSubClass> sectionList = Shark.DataInstance<Shark.Tab_StrengthenSubClass>.Instance.ListData;
        for (int i = 0; i < sectionList.Count; i++)
        {
            // Only the first nShowCount rows are checked, in table order. A null row still counts
            // toward the limit, because sectionCount grows outside the null check.
            if (sectionCount >= nShowCount) break;

            Shark.Tab_StrengthenSubClass vStrengthen = sectionList[i];
            if (vStrengthen != null)
            {

                int nState = GameManager.Instance.MissionManager.Missions.GetMissionDataById((EMissionDataId)vStrengthen.FlagID);

                // A section whose own flag mission is ready to receive lights the point at once;
                // otherwise its individual missions are checked.
                if (nState == (int)EMissionState.EMS_CANRECEIVE)
                {
                    isShowRedPoint = true;
                    break;
                }
                else //不满足直接个推出, 考虑顺序
                {
                    if (WhetherHaveUnReceived(vStrengthen))
                    {
                        isShowRedPoint = true;
                        break;
                    }
                }

              
            }
            sectionCount++;
        }
        m_Tab.SetRedPointState((int)TabType.ChapterTab, isShowRedPoint);
    }

    private int  GetShowCount( int m_CurSectionID)
    {
        int nShowCount = 0;
        int nCurLevel = GameManager.gameManager.PlayerDataPool.ProcessingChangeJobLevel;

        List<Shark.Tab_AdvancedBase> progresses = Shark.DataInstance<Shark.Tab_AdvancedBase>.Instance.ListData;
        for (int i = 0; i < progresses.Count; i++)
        {
            // Counts rows whose Job is below the current job level and whose ID is at most the
            // current section. For example, at level 3 and section 2, rows (ID 1, Job 1) and (ID
            // 2, Job 2) count, but (ID 3, Job 2) fails because 3 > 3 is false, so the result is 2.
            if (nCurLevel > progresses[i].Job && (m_CurSectionID+1) > progresses[i].ID)
                nShowCount += 1;
        }
        return nShowCount;
    }

    private void UpdateRealmPracticeRedPoint()
    {
        m_Tab.SetRedPointState((int)TabType.XiuLianTab, GameManager.gameManager.UpAndRedPointManager.CheckRealmPracticeRedPoint());
    }

    public bool WhetherHaveUnReceived(Shark.Tab_StrengthenSubClass vStrengthen)
    {
        bool IsShow = false;
        // Returns true at the first mission that is in the finished list but whose ID is not yet
        // in RealmAddAttributeID. Entries of -1 and IDs with no config row are skipped.
        for (int j = 0; j < vStrengthen.MissionIDList.Count; j++)
        {
            if (vStrengthen.MissionIDList[j] == -1)
                continue;
            Shark.Tab_StrengthenBase config = Shark.DataInstance<Shark.Tab_StrengthenBase>.Instance.GetDataById(vStrengthen.MissionIDList[j]);
            if (config == null)
                continue;
           
            List<int> finishList = GameManager.gameManager.PlayerDataPool.CombatUpData.GetFinishList();
            // A null finish list or a null attribute list ends the whole check with false,
            // whatever missions came before.
            if (finishList == null)
                return false;
            if (finishList.Contains(config.ID))
            {
                List<int> list =GameManager.gameManager.PlayerDataPool.RealmAddAttributeID;
                if (list == null)
                    return false;
                if (!list.Contains(config.ID))
                {
                    IsShow = true;
                    break;
                }
            }
        }
        return IsShow;
    }

}
