/*
 * Hosts the rune popup with two tabs: rune set/decompose and rune compose. GetTabBtns binds the
 * title and tabs, updates the red point, registers events through OnEnable, and opens the cached
 * or default tab. SwitchTab maps a RuneTabType to a RuneUITabType sub-panel. The base class then
 * calls InitPageOfCommond to attach and initialise that panel's component. Tab switches arrive
 * from the tab strip, integral item buttons and the static ItemButtonOnClick.
 */
using Games.GlobeDefine;
using Shark;
using UnityEngine;

class RuneControlUILogic : PopUIControl
{
    private RuneSetAndDecomposePanelCtrl  m_RuneSetAndDecomposeUILogic = null;
    private RuneComposeUILogic m_RuneComposeLogic = null;
    
    private AttributeList m_attrlist;

    private UICommonRightDiamondTabs m_Tabs;
    private UICommonTitle m_ComTitle;

    /// <summary>
    /// Tab ids, starting at 0, used for switching, caching and red points.
    /// </summary>
    public enum RuneTabType
    {
        RuneSet,
        RuneCompose,
    }
    
    /// <summary>
    /// Sub-panel command ids, starting at 1. These are handed to SetPanelActiveOfCommond and
    /// received by InitPageOfCommond.
    /// </summary>
    public enum RuneUITabType
    {
        SetAndDecompose = 1,
        Compose = 2,
    }

    protected override int SubPanelBaseId
    {
        get { return 2800; }
    }

    protected override bool IsCommonTabs
    {
        get
        {
            return true;
        }
    }
    
    private RuneData RuneData
    {
        get { return GameManager.gameManager.PlayerDataPool.RuneData; }
    }
    
    /// <summary>
    /// Adds the panel component to the page object and registers it. The compose panel also has
    /// OnEnable called directly, so its events are hooked and its view is drawn right away.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (go == null) return;

        switch (nIndex)
        {
            case (int)RuneUITabType.SetAndDecompose:
            {
                m_RuneSetAndDecomposeUILogic = CheckAndAddComp<RuneSetAndDecomposePanelCtrl>(go);
                AddCompentList(m_RuneSetAndDecomposeUILogic);   
                m_RuneSetAndDecomposeUILogic.ProcessInit(null);
            }
                break;
            case (int)RuneUITabType.Compose:
            {
                m_RuneComposeLogic = CheckAndAddComp<RuneComposeUILogic>(go);
                AddCompentList(m_RuneComposeLogic);   
                m_RuneComposeLogic.ProcessInit(null);
                m_RuneComposeLogic.OnEnable();
            }
                break;
            default:
                break;
        }
    }

    protected override void GetTabBtns()
    {
        MainPanel = transform;
        InitBind();
        UpdateRedPoint();

        // Events are registered before Start switches tabs, so event-driven switches work from the
        // first frame.
        OnEnable();

        Start();
    }

    private void Start()
    {
        // A negative cached id means nothing is cached, and the window falls back to the rune set
        // tab.
        int nId = UIManager.GetCacheUIInfo(); 
        if (nId >= 0)
            SwitchTab(nId);
        else
            SwitchTab((int) RuneTabType.RuneSet);
    }
    
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_IntegralItemBtnClick, SwitchTab);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_OnItemButtonClick, OnItemButtonClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RuneUpdateRedPoint, UpdateRedPoint);
        
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
    }
    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_IntegralItemBtnClick, SwitchTab);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_OnItemButtonClick, OnItemButtonClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RuneUpdateRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTab);
    }

    private void InitBind()
    {
        m_attrlist = GetAttrList();

        m_ComTitle = CheckAndAddComp<UICommonTitle>(m_attrlist.m_lstGameObj[4], true);
        m_ComTitle.Init(256,false,true, MONEYTYPE.EMT_REPAIR_STONE,MONEYTYPE.EMT_DIAMOND);
        m_ComTitle.closeCallBack = OnCloseBtnClick;

        m_Tabs = CheckAndAddComp<UICommonRightDiamondTabs>(m_attrlist.m_lstGameObj[3], true);
        m_Tabs.InitTabs(m_ComTitle);
    }
    
    public void OnCloseBtnClick()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeShader, null);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1);
        SetMainPanelClose();
        RemoveAllTab();
    }
    
    private void SwitchTab(int nTableId)
    {
        GameObject go = null;

        if (m_Tabs != null)
        {
            m_Tabs.SwitchTab(nTableId);
        }

        // Any id other than RuneCompose, including an unknown one, opens the set/decompose panel.
        switch ((RuneTabType) nTableId)
        {
            case RuneTabType.RuneCompose:
                SetPanelActiveOfCommond((int) RuneUITabType.Compose);
                break;
            case RuneTabType.RuneSet:
            default:
                SetPanelActiveOfCommond((int) RuneUITabType.SetAndDecompose);
                break;
        }

        // CanShowPanel always returns true, so the tab is always cached and the click sound always
        // plays.
        if (!CanShowPanel(go))
            return;

        int nType = nTableId;
        UIManager.AddCacheUIInfo(nType);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
    }

    private void OnItemButtonClick(int nTabId, int nIndex)
    {
        // The tab id alone selects the panel; the index does not change which tab opens. A
        // negative index is clamped to 0.
        nIndex = Mathf.Max(0, nIndex);
        SwitchTab(nTabId);
    }

    private void UpdateRedPoint()
    {
        // Only tab 0 (RuneSet) gets a red point, taken from RuneData.
        m_Tabs.SetRedPointState(0, RuneData.CanShowRedPoint());
    }

    private bool CanShowPanel(GameObject go)
    {
        return true;
    }


    /// <summary>
    /// Expects param to hold at least two boxed ints, the tab id and an index. Any other boxed type
    /// makes the unboxing cast throw.
    /// </summary>
    public static void ItemButtonOnClick(bool bSuccess, object[] param)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_OnItemButtonClick, (int)param[0], (int)param[1]);
    }
}
