/*
 * Hosts a three-tab greeting-card popup and keeps the tab strip, the visible sub-panel and the
 * tabs' red-dot markers in step. GetTabBtns runs the setup in order: it finds MainPanel, builds
 * the title bar and tab strip, opens tab 0 and computes the red dots. After that, tab-selection
 * events, send-card requests and red-dot update events all come back through InitPanel or
 * UpdateRedPoint. InitPageOfCommond creates and initialises each sub-panel component when it is
 * handed page 1, 2 or 3.
 */
using Shark;

internal class GreetingCardUIRoot : PopUIControl
{
    /// <summary>
    /// The values are the tab indexes 0–2 that InitPanel receives and that UpdateRedPoint passes to
    /// SetRedPointState.
    /// </summary>
    public enum TabType
    {
        GreetingCard,
        CheckCards,
        GreetingGift,
    }
    #region Inspector
    GreetingCardPanel m_GreetingCardPanel;
    CheckCardsPanel m_CheckCardsPanel;
    GreetingGiftPanel m_GreetingGiftPanel;
    UICommonRightDiamondTabs m_Tabs;

    protected override int SubPanelBaseId { get { return 3000; } }
    protected override bool IsCommonTabs { get { return true; } }

    protected override void GetTabBtns()
    {
        MainPanel = this.transform.Find("MainPanel");
        // InitInspector must run before Start, because InitPanel calls m_Tabs.SwitchTab and m_Tabs
        // is only assigned inside InitInspector.
        InitInspector();
        Start();
        UpdateRedPoint();
    }

    protected void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        // The attribute list must hold the title object at index 0 and the tab strip at index 1.
        UICommonTitle title            = CheckAndAddComp<UICommonTitle>(attrList.m_lstGameObj[0]);

        title.Init(582, true, moneyType1: MONEYTYPE.BEI_BAO_JI_FEN,
                          moneyType2: MONEYTYPE.GUILD_SPORTSMANSHIP_POINT,
                          moneyType3: MONEYTYPE.BeiBao_Money,
                          moneyType4: MONEYTYPE.AWARD);
        m_Tabs = CheckAndAddComp<UICommonRightDiamondTabs>(attrList.m_lstGameObj[1]);
        m_Tabs.InitTabs(title);
    }

    void Start()
    {
        InitPanel(0);
    }

    protected override void RegisterEvent()
    {
        // Each registration is paired with an UnRegisterEvent call below that takes the same
        // method, so the handlers are removed again.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, InitPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowSendCardUI, SwitchSendCardUI);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateGreetingCardRedPoint, UpdateRedPoint);
    }
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, InitPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowSendCardUI, SwitchSendCardUI);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateGreetingCardRedPoint, UpdateRedPoint);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    protected override void InitPageOfCommond(int nIndex, UnityEngine.GameObject go)
    {
        // Page numbers here run 1–3, one above the matching TabType value; any other number leaves
        // go without a panel.
        switch (nIndex)
        {
            case 1:
                m_GreetingCardPanel     = CheckAndAddComp<GreetingCardPanel>(go);
                m_GreetingCardPanel.ProcessInit(null);
                AddCompentList(m_GreetingCardPanel);
                break;
            case 2:
                m_CheckCardsPanel       = CheckAndAddComp<CheckCardsPanel>(go);
                m_CheckCardsPanel.ProcessInit(null);
                AddCompentList(m_CheckCardsPanel);
                break;
            case 3:
                m_GreetingGiftPanel     = CheckAndAddComp<GreetingGiftPanel>(go);
                m_GreetingGiftPanel.ProcessInit(null);
                AddCompentList(m_GreetingGiftPanel);
                break;
        }
    }
    #endregion

    #region Logic
    void InitPanel(int index)
    {
        // The panel id is the tab index plus one, so CheckCards (1) activates page 2. An index
        // outside 0–2 still switches the strip but activates no panel.
        m_Tabs.SwitchTab(index);

        TabType tabType = (TabType)index;
        switch (tabType)
        {
            case TabType.GreetingCard:
                SetPanelActiveOfCommond(1);
                break;
            case TabType.CheckCards:
                SetPanelActiveOfCommond(2);
                break;
            case TabType.GreetingGift:
                SetPanelActiveOfCommond(3);
                break;
        }
    }

    /// <summary>
    /// 切换sendcard界面
    /// </summary>
    void SwitchSendCardUI()
    {
        // A send-card request always returns the view to the first tab.
        InitPanel(0);
    }

    /// <summary>
    /// 更新红点逻辑
    /// </summary>
    void UpdateRedPoint()
    {
        bool bCardRedPoint = CardsPanelRedPoint();
        bool bCheckRedPoint= CheckCardsRedPoint();
        bool bGiftRedPoint = CardGiftRedPoint();

        // The guard covers a red-point event that arrives before InitInspector has created m_Tabs;
        // the three checks above still run either way.
        if (m_Tabs != null)
        {
            m_Tabs.SetRedPointState(0, bCardRedPoint);
            m_Tabs.SetRedPointState(1, bCheckRedPoint);
            m_Tabs.SetRedPointState(2, bGiftRedPoint);
        }
    }

    /// <summary>
    /// 贺卡红点
    /// </summary>
    bool CardsPanelRedPoint()
    {
        // The dot lights for any one of three cases: received cards are waiting, the sent count
        // has reached 3 with the 3 reward flag unset, or it has reached 5 with the 5 flag unset.
        // For example, 4 sent with Get3Bag set gives false unless cards are waiting, because 4 is
        // below 5.
        int nToMyCards = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_GreetingCard_ToMyCards);
        if (nToMyCards > 0)
            return true;

        int nSendCardCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMDI_GreetingCard_SendGreetingCardCount);
        if (nSendCardCount >= 3 && !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFI_GreetingCard_Get3Bag))
            return true;

        if (nSendCardCount >= 5 && !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFI_GreetingCard_Get5Bag))
            return true;

        return false;
    }

    /// <summary>
    /// 检视贺卡红点
    /// </summary>
    bool CheckCardsRedPoint()
    {
        System.Collections.Generic.List<Shark.SMDGreetingCard> cardList = GameManager.gameManager.PlayerDataPool.GreetingCardList;
        // A null or empty list gives no red dot; otherwise a single unopened card is enough.
        if(cardList != null && cardList.Count != 0)
        {
            for (int nIndex = 0; nIndex < cardList.Count; ++nIndex)
            {
                if (!cardList[nIndex].IsOpened)
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 贺卡大礼红点
    /// </summary>
    bool CardGiftRedPoint()
    {
        // The gift tab stays lit until the gift flag is set.
        return !GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFI_GreetingCard_Gift);
    }
    #endregion
}
