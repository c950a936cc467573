/*
 * Hosts a two-tab popup, racing and notice, on top of PopUIControl. GetTabBtns serves as setup: it
 * finds MainPanel, builds the title and diamond tabs, restores the last tab, sets the racing red
 * point, registers events and asks the server for XingYu data. Tab picks from the tab bar come
 * back through Event_OnDiamondTabSelect. Each page object handed to InitPageOfCommond gets its
 * panel component and records its index in the UI cache.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class MoYuUILogic : PopUIControl
{
    public enum TabType
    {
        Racing,
        Notice
    }
    private RacingMainUILogic m_RacingMainUILogic;
    private MoYuNoticePanel m_MoYuNotice;
    
    private UICommonTitle m_title;
    private UICommonRightDiamondTabs m_rightTabs;
    
    protected override int SubPanelBaseId => 20001;
    protected override bool IsCommonTabs => true;

    private ShenYuData m_ShenYuData => GameManager.gameManager.PlayerDataPool.ShenYuData;

    protected override void GetTabBtns()
    {
        MainPanel = transform.Find("MainPanel");
        // InitInspector has to come first, since Start and UpdateRedPoint both use m_rightTabs.
        InitInspector();
        Start();
        UpdateRedPoint();
        OnEnable();

        SendXingYuDataCG();
    }

    private void InitInspector()
    {
        AttributeList attrList = this.GetAttrList();
        List<GameObject> list = attrList.m_lstGameObj;
        m_title = this.CheckAndAddComp<UICommonTitle>(list[0]);
        m_rightTabs = this.CheckAndAddComp<UICommonRightDiamondTabs>(list[1]);

        // The title is set up before the tabs because InitTabs takes it as input.
        m_title.Init(859, true, true, MONEYTYPE.UnBindYuanBao, MONEYTYPE.BindYuanBao, MONEYTYPE.CopperCoin);
        m_rightTabs.InitTabs(m_title);
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenYuRedPoint, UpdateRedPoint);
    }
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenYuRedPoint, UpdateRedPoint);
    }

    private void Start()
    {
        // Only the last digit of the cached value is used, so a cache of 21 opens tab 1 (Notice);
        // a negative remainder falls back to tab 0.
        int nPageIndex = UIManager.GetCacheUIInfo() % 10;
        if (nPageIndex >= 0)
        {
            SwitchTab(nPageIndex);
        }
        else
        {
            SwitchTab(0);
        }
    }

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null)
        {
            return;
        }

        switch (nIndex)
        {
            case (int) TabType.Racing:
                m_RacingMainUILogic = this.CheckAndAddComp<RacingMainUILogic>(go,false);
                m_RacingMainUILogic.ProcessInit();
                this.AddCompentList(m_RacingMainUILogic);
                break;
            case (int) TabType.Notice:
                m_MoYuNotice = this.CheckAndAddComp<MoYuNoticePanel>(go,false);
                m_MoYuNotice.ProcessInit();
                this.AddCompentList(m_MoYuNotice);
                break;
        }

        // The index is cached for every non-null page, and Start reads it back the next time the
        // popup opens.
        UIManager.AddCacheUIInfo(nIndex);
    }

    public void UpdateRedPoint()
    {
        // Only the racing tab carries a red point.
        m_rightTabs.SetRedPointState((int) TabType.Racing, m_ShenYuData.RacingRewardRedPoint());
    }
    
    private void SwitchTab(int tabIndex)
    {
        m_rightTabs.SwitchTab(tabIndex);
        // Indices other than the two enum values still move the tab bar but activate no panel.
        switch ((TabType) tabIndex)
        {
            case TabType.Racing:
                this.SetPanelActiveOfCommond((int) TabType.Racing);
                break;
            case TabType.Notice:
                this.SetPanelActiveOfCommond((int) TabType.Notice);
            break;
        }
    }

    private void SendXingYuDataCG()
    {
        LogModule.DebugLog("SendXingYuDataCG");
        CG_XingYuData_Ask ask = new CG_XingYuData_Ask();
        NetworkSystem.Instance.SendMessage(ask);
    }
    
   
}
