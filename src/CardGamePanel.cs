/*
 * Drives the card game window: it caches the player's card data, binds the title bar and diamond
 * tab strip from the attribute list, and then opens a starting tab chosen from the UI cache value.
 * Every tab change, whether from the tab strip or a game event, goes through SwitchTab and then
 * SetActiveContentTab, which records the static current tab, shows the matching sub-page, and
 * swaps the title currencies and backgrounds. Sub-page components are attached in
 * InitPageOfCommond when the base class hands over each page object. Red points on the tabs are
 * recomputed from the card data whenever the update event fires.
 */
using Shark;
using UnityEngine;
using UnityEngine.UI;

public class CardGamePanel : PopUIControl
{
    private ChapterPanel m_ChapterPanel;
    private JiBanPanel m_JiBanPanel;
    private CardsExpandPanel m_CardExpandPanel;
    private JiFenShopPanel m_JiFenShopPanel;

    private GameObject m_Bg1;
    private GameObject m_Bg2;
    private UICommonTitle m_Title;
    private UICommonRightDiamondTabs m_Tab;
    /// <summary>
    /// Static, so GetCurrentTab reports the last tab shown even without an instance; it stays
    /// InvalidTab until the first SetActiveContentTab call.
    /// </summary>
    private static TabType m_currentTabIndex = TabType.InvalidTab;
    private CardGameData m_CardGameData;
    private GameObject m_CardCompoundPanel;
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
            return 2001;
        }
    }
    /// <summary>
    /// The values double as tab-strip indices and sub-page indices, so their order has to match the
    /// tab buttons and the page setup.
    /// </summary>
    public enum TabType
    {
        InvalidTab = -1,
        StarPictureTab = 0,
        JiBanTab = 1,
        JiFenTab = 2,
        CardExpand = 3,
    }

    public static TabType GetCurrentTab()
    {
        return m_currentTabIndex;
    }

    /// <summary>
    /// The card data must be cached before Start runs, because Start clears its shop-jump field.
    /// </summary>
    protected override void GetTabBtns()
    {
        m_CardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;
        MainPanel = transform.Find("MainPanel");

        // InitInspector has to run before Start, because Start switches tabs through m_Tab.
        InitInspector();
        Start();
    }

    /// <summary>
    /// Attribute slots are read by position: title, tab strip, compound dialog root, and then the
    /// two backgrounds; reordering the list on the prefab breaks this binding.
    /// </summary>
    private void InitInspector()
    {
        AttributeList al = GetAttrList();
        var objs = al.m_lstGameObj;
        m_Title = this.CheckAndAddComp<UICommonTitle>(objs[0]);
        m_Title.Init(PlayerItemPanel.eCloseType.Activity, false, true, MONEYTYPE.MONEY_GUILD_DEVELOP, MONEYTYPE.MONEY_DIAMOND, MONEYTYPE.MONEY_DIAMONG_UNBIND);
        m_Title.closeCallBack = CloseBtnOnClick;

        m_Tab = this.CheckAndAddComp<UICommonRightDiamondTabs>(objs[1]);
        m_Tab.InitTabs(m_Title, false);

        m_CardCompoundPanel = objs[2];
        m_Bg1 = objs[3];
        m_Bg2 = objs[4];
    }

    public void CloseBtnOnClick()
    {
        SetMainPanelClose();
        RemoveAllTab();
    }

    /// <summary>
    /// Values above 1000 force the first tab. Otherwise the last digit picks the tab, so a cached
    /// 13 opens tab 3 (CardExpand). A negative value gives a negative remainder in C# (-1 % 10 is
    /// -1), so no tab is switched.
    /// </summary>
    void Start()
    {
       
        int startType = UIManager.GetCacheUIInfo();
        if (startType > 1000)//InitSelect
        {
            m_Tab.SwitchTab(0);
            SetActiveContentTab(TabType.StarPictureTab);
        }
        else
        {
            int lastTab = startType % 10;
            if (lastTab >= 0)
            {
                SwitchTab(lastTab);
            }
        }
        // Clears the shop-jump request so that it applies only to this opening.
        m_CardGameData.GoToCardShopType = CardGameData.eGoToCardShopType.None;
    }

    /// <summary>
    /// Handles clicks on the tab strip as well as Event_SetCardGamePanelTab, so an outside request
    /// also moves the strip highlight.
    /// </summary>
    void SwitchTab(int type)
    {
        m_Tab.SwitchTab(type);
        
        // The chosen tab is written back into the cache only while the cache holds no forced start
        // value of 1000 or more.
        if (UIManager.GetCacheUIInfo() < 1000)
        {
            int lastUIInfo = type;
            UIManager.AddCacheUIInfo(lastUIInfo);
        }
        SetActiveContentTab((TabType)type);
    }

    /// <summary>
    /// InvalidTab or any unknown value matches no case, so no page is activated, but the default
    /// currencies and the first background are still applied.
    /// </summary>
    private void SetActiveContentTab(TabType tabIndex)
    {
        m_currentTabIndex = tabIndex;
        bool isExpendTab = false;
        switch (tabIndex)
        {
            case TabType.StarPictureTab:
                SetPanelActiveOfCommond((int)TabType.StarPictureTab);
                break;
            case TabType.JiBanTab:
                SetPanelActiveOfCommond((int)TabType.JiBanTab);
                break;
            case TabType.CardExpand:
                SetPanelActiveOfCommond((int)TabType.CardExpand);
                isExpendTab = true;
                break;
            case TabType.JiFenTab:
                SetPanelActiveOfCommond((int)TabType.JiFenTab);
                break;
        }
        if(isExpendTab)
            m_Title.SetMoney(MONEYTYPE.MONEY_CHIP, MONEYTYPE.MONEY_BOOK_EXP, MONEYTYPE.MONEY_STAR_SOUL, MONEYTYPE.MONEY_ELO_UPGRADE, MONEYTYPE.MONEY_MAX);
        else
            m_Title.SetMoney(MONEYTYPE.MONEY_GUILD_DEVELOP, MONEYTYPE.MONEY_DIAMOND, MONEYTYPE.MONEY_DIAMONG_UNBIND, MONEYTYPE.MONEY_MAX, MONEYTYPE.MONEY_MAX);
        // Exactly one of the two backgrounds is active: the second for the expand tab, the first
        // for every other tab.
        m_Bg1.SetActive(!isExpendTab);
        m_Bg2.SetActive(isExpendTab);
    }

    /// <summary>
    /// The base class calls this with each sub-page object, and the component attached here is
    /// registered so that the panel manages it with its other components.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null) return;

        switch (nIndex)
        {
            case (int)TabType.StarPictureTab:
                m_ChapterPanel = this.CheckAndAddComp<ChapterPanel>(go);
                this.AddCompentList(m_ChapterPanel);
                if (m_SelectCanLevelChapter)
                {
                    m_SelectCanLevelChapter = false;
                    m_ChapterPanel.SelectCanLevelChapter();
                }
                break;
            case (int)TabType.JiBanTab:
                m_JiBanPanel = this.CheckAndAddComp<JiBanPanel>(go);
                this.AddCompentList(m_JiBanPanel);
                break;
            case (int)TabType.CardExpand:
                m_CardExpandPanel = this.CheckAndAddComp<CardsExpandPanel>(go);
                this.AddCompentList(m_CardExpandPanel);
                break;
            case (int)TabType.JiFenTab:
                m_JiFenShopPanel = this.CheckAndAddComp<JiFenShopPanel>(go);
                this.AddCompentList(m_JiFenShopPanel);
                break;
        }
    }

    /// <summary>
    /// Refreshes only the JiBan tab marker; SetRedPoint calls it after every external red-point
    /// change.
    /// </summary>
    private void checkJiBanRedPoint()
    {
        bool isJiBanCanLevelUp = m_CardGameData.IsJiBanCanLevelUp();
        m_Tab.SetRedPointState((int)TabType.JiBanTab, isJiBanCanLevelUp);//红点
    }

    private void SetRedPoint(int id, bool isShow)
    {
        m_Tab.SetRedPointState(id, isShow);
        checkJiBanRedPoint();
    }

    private bool m_SelectCanLevelChapter = false;

    /// <summary>
    /// The dialog opens only when the expand page is not on screen, either because it was never
    /// created or because it is inactive. When the expand page is visible, the call does nothing.
    /// </summary>
    void ShowCompoundDlg(int nCardId)
    {
        if (m_CardExpandPanel == null)
        {
            CardCompoundDialog compoundOfCardDlg = this.CheckAndAddComp<CardCompoundDialog>(m_CardCompoundPanel);
            UIAnimationUtil.AddPopUIAnimation(Dialog_Level.LEVEL_MIDDLE, compoundOfCardDlg.gameObject);
            compoundOfCardDlg.ProcessInit(null);
            compoundOfCardDlg.Init(m_CardExpandPanel, nCardId); return;
        }
        if (!m_CardExpandPanel.gameObject.activeSelf)
        {
            CardCompoundDialog compoundOfCardDlg = this.CheckAndAddComp<CardCompoundDialog>(m_CardCompoundPanel);
            UIAnimationUtil.AddPopUIAnimation(Dialog_Level.LEVEL_MIDDLE, compoundOfCardDlg.gameObject);
            compoundOfCardDlg.ProcessInit(null);
            compoundOfCardDlg.Init(m_CardExpandPanel, nCardId); 
        }
    }

    /// <summary>
    /// Each registration here has a matching removal in UnRegisterEvent; the handlers must stay the
    /// same methods for the removal to match.
    /// </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SetCardGamePanelTab, SwitchTab);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_ShowRedPointForCardPanel, SetRedPoint);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowCardCompoundDlg, ShowCompoundDlg);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateCardGamePanel, UpdatePageRedPoint);

        // Sets the JiBan marker at once, so it is correct before any update event arrives.
        checkJiBanRedPoint();
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SetCardGamePanelTab, SwitchTab);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_ShowRedPointForCardPanel, SetRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowCardCompoundDlg, ShowCompoundDlg);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateCardGamePanel, UpdatePageRedPoint);
    }

    /// <summary>
    /// The expand tab shows a red point if a book can be unlocked, a book can level up, or the
    /// batch check reports something.
    /// </summary>
    private void UpdateCardExpandRedPoint()
    {
        CardExpandData CardExpandData = GameManager.gameManager.PlayerDataPool.CardExpandData;
        bool bShow = CardExpandData.CheckRedPointOfUnLockBook()
            || CardExpandData.CheckRedPointOfBookLevelUp()
            || CardExpandData.ShowBatchRedPoint();
        m_Tab.SetRedPointState((int)TabType.CardExpand, bShow);
    }

    /// <summary>
    /// Recomputes all four tab markers together, for example after card data changes.
    /// </summary>
    private void UpdatePageRedPoint()
    {
        CheckChapterRedPoint();
        CheckJiBanRedPoint();
        CheckCardsExpandRedPoint();
        CheckJiFenShopRedPoint();
    }

    private void CheckChapterRedPoint()
    {
        bool isShowRedPoint = m_CardGameData.CheckCardLevelRed();
        // The m_Tab guard lets these checks run safely before InitInspector has bound the tab
        // strip.
        if (m_Tab != null)
        {
            m_Tab.SetRedPointState((int)TabType.StarPictureTab, isShowRedPoint);
        }
    }

    private void CheckJiBanRedPoint()
    {
        bool isShowRedPoint = m_CardGameData.IsJiBanCanLevelUp();
        if (m_Tab != null)
        {
            m_Tab.SetRedPointState((int)TabType.JiBanTab, isShowRedPoint);
        }
    }

    private void CheckCardsExpandRedPoint()
    {
        CardExpandData CardExpandData = GameManager.gameManager.PlayerDataPool.CardExpandData;
        bool isShowRedPoint = CardExpandData.CheckRedPointOfUnLockBook()
            || CardExpandData.CheckRedPointOfBookLevelUp()
            || CardExpandData.ShowBatchRedPoint();
        if (m_Tab != null)
        {
            m_Tab.SetRedPointState((int)TabType.CardExpand, isShowRedPoint);
        }
    }

    /// <summary>
    /// The JiFen shop has no red-point condition here, so its marker is always cleared.
    /// </summary>
    private void CheckJiFenShopRedPoint()
    {
        bool isShowRedPoint = false;
        if (m_Tab != null)
        {
            m_Tab.SetRedPointState((int)TabType.JiFenTab, isShowRedPoint);
        }
    }
}
