/*
 * Runs a pop-up window with two sub-panels, a unit panel and a strengthen panel, under a shared
 * title bar and a right-side tab strip. Tab requests come in through event-manager callbacks, and
 * they all end in SwitchPanelActiveById. That method activates the sub-panel, stores a cache code
 * with UIManager and moves the tab strip. On first show, GetTabBtns binds the title and tabs,
 * refreshes red points and then calls Start, which reads the cache code back to reopen the last
 * tab. Red-point flags are read from the player's ShenShouData.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class ShenShouUIRoot : PopUIControl
{
    #region 数据
    /// <summary>
    /// The values 1 and 2 are the digit SwitchTab reads with modulo 10; the matching panel index is
    /// the value minus one.
    /// </summary>
    public enum ShenShouTabType : int
    {
        ShenShou = 1,           //神兽
        Strengthen,             //强化
    }
    protected override int SubPanelBaseId { get { return 2900; } }
    protected override bool IsCommonTabs { get { return true; } }
    private AttributeList m_attrlist;
    private UICommonTitle m_title;
    private UICommonRightDiamondTabs m_rightTabs;
    private ShenShouUnitUILogic m_unitUi;
    private ShenShouEquipUILogic m_equipUi;
    /// <summary>
    /// When true, each cache code stored afterwards gets one added, for example 10 becomes 11;
    /// Start divides by ten, so the restored tab does not change.
    /// </summary>
    private bool m_isOpenAddShenShouCountPanel = false;

    private ShenShouData ShenShouData
    {
        get { return GameManager.gameManager.PlayerDataPool.ShenShouData; }
    }
    #endregion
    #region 界面
    /// <summary>
    /// Called once per sub-panel page; attaches the matching logic component, registers it and
    /// initialises it, and ignores a null page.
    /// </summary>
    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        if (null == go)
        {
            return;
        }
        switch (nIndex)
        {
            case (int)ShenShouTabType.ShenShou:
                m_unitUi = this.CheckAndAddComp<ShenShouUnitUILogic>(go);
                AddCompentList(m_unitUi);
                m_unitUi.ProcessInit();
                break;
            case (int)ShenShouTabType.Strengthen:
                m_equipUi = this.CheckAndAddComp<ShenShouEquipUILogic>(go);
                AddCompentList(m_equipUi);
                m_equipUi.ProcessInit();
                break;
        }
    }

    /// <summary>
    /// Order matters here: InitBind must run before Start, because Start ends in
    /// m_rightTabs.SwitchTab.
    /// </summary>
    protected override void GetTabBtns()
    {
        MainPanel = this.transform;
        InitBind();
        UpdateRedPoint();
        OnEnable();
        Start();
    }

    void Start()
    {
        //第一开始打开界面时，需要判断缓存的状态
        int nResult = UIManager.GetCacheUIInfo() / 10;
        if (nResult >= 0)
        {
            SwitchTab((int)(nResult));
        }
        else
        {
            SwitchPanelActiveById(0);
        }
    }
    #endregion
    #region 事件
    /// <summary>
    /// Each handler added here is removed in UnRegisterEvent with the same delegate, so the two
    /// lists must stay in step.
    /// </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_IntegralItemBtnClick, SwitchTab);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_OnItemButtonClick, OnItemButtonClick);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenShouRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent<long>(EEventType.Event_OpenShenShouStrengthenPanel, ShowShenShouStrengPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAddSelectCountPanel, ShowAddSelectCountPanel);

        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchPanelActiveById);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_IntegralItemBtnClick, SwitchTab);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_OnItemButtonClick, OnItemButtonClick);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenShouRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_OpenShenShouStrengthenPanel, ShowShenShouStrengPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAddSelectCountPanel, ShowAddSelectCountPanel);

        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchPanelActiveById);
    }
    #endregion
    #region 函数
    private void InitBind()
    {
        m_attrlist = this.GetAttrList();
        // Expects at least four bound objects, because indices 2 and 3 are the title and the tab
        // strip.
        List<GameObject> comList = m_attrlist.m_lstGameObj;
        m_title = this.CheckAndAddComp<UICommonTitle>(comList[2]);
        m_title.Init(341, true, true, MONEYTYPE.GAMEMONEY_DIAMOND, MONEYTYPE.Gamemoney_Scoins, MONEYTYPE.GAMEMONEY_POWCoin);
        m_title.closeCallBack += OnCloseBtnClick;
        m_rightTabs = this.CheckAndAddComp<UICommonRightDiamondTabs>(comList[3]);
        // The tab strip is given the title so they can work together.
        m_rightTabs.InitTabs(m_title);
    }

    #region 界面切换
    void SwitchPanelActiveById(int id)
    {
        // Panel 0 gives 10 and panel 1 gives 20; an id other than 0 or 1 still stores a code but
        // activates no page.
        var tabId = (id + 1) * 10;

        switch (id)
        {
            case 0:
                SetPanelActiveOfCommond((int)ShenShouTabType.ShenShou);
                break;
            case 1:
                SetPanelActiveOfCommond((int)ShenShouTabType.Strengthen);
                break;
        }

        if (m_isOpenAddShenShouCountPanel)
        {
            tabId++;
        }
        UIManager.AddCacheUIInfo(tabId);
        if (null != m_rightTabs)
            m_rightTabs.SwitchTab(id);
    }

    void SwitchPanelActiveByIdSound(int id)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        SwitchPanelActiveById(id);
    }

    void ShowTabRedPoint(int indexId, bool isShow)
    {
        if (null != m_rightTabs)
            m_rightTabs.SetRedPointState(indexId, isShow);
    }
    #endregion
    #endregion

    public void OnCloseBtnClick()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeShader);
        // 设置界面关闭
        SetMainPanelClose();
        // 将多次打开的界面全部隐藏掉
        RemoveAllTab();
    }

    /// <summary>
    /// 选择几级标签
    /// </summary>
    /// <param name="nTableId"></param>
    private void SwitchTab(int nTableId)
    {
        // Only the last digit is kept, so 32 and 2 both select Strengthen, and 0 or any digit
        // above 2 opens panel 0.
        nTableId %= 10;
        switch ((ShenShouTabType)nTableId)
        {
            case ShenShouTabType.ShenShou:
                SwitchPanelActiveById(0);
                break;
            case ShenShouTabType.Strengthen:
                SwitchPanelActiveById(1);
                break;
            default:
                SwitchPanelActiveById(0);
                break;
        }
    }

    /// <summary>
    /// 提示箭头回调函数
    /// </summary>
    /// <param name="nTabId"></param>
    /// <param name="nIndex"></param>
    private void OnItemButtonClick(int nTabId, int nIndex)
    {
        // For nTabId from 0 to 9, the index part is dropped again by the modulo in SwitchTab, so
        // only nTabId picks the tab; clamping to 0 keeps a negative index from changing the sum.
        nIndex = Mathf.Max(0, nIndex);
        SwitchTab(nIndex * 10 + nTabId);
    }

    private void ShowAddSelectCountPanel()
    {
        // The flag is set before the switch so that the cache code stored by this switch already
        // carries the extra one.
        m_isOpenAddShenShouCountPanel = true;
        SwitchTab((int)ShenShouTabType.ShenShou);
    }

    private void UpdateRedPoint()
    {
        // Three tab-strip slots are refreshed, one more than there are tab types.
        ShowTabRedPoint(0, ShenShouData.CanShowShenShouUnitRedPoint());
        ShowTabRedPoint(1, ShenShouData.CanShowStrengthenRedPoint());
        ShowTabRedPoint(2, ShenShouData.CanShowShouHuangXiRedPoint());
    }

    void ShowShenShouStrengPanel(long lGuid)
    {
        SwitchPanelActiveById(1);
        // The selection event is fired only after panel 1 is active.
        CEventManager.Instance.FireEvent(EEventType.Event_SelectShenShouUnit, lGuid);
    }

    public static void ItemButtonOnClick(bool bSuccess, object[] param)
    {
        // Both params must be boxed ints, or the casts throw; the event reaches OnItemButtonClick
        // only while this window's handlers are registered.
        CEventManager.Instance.FireEvent(EEventType.Event_OnItemButtonClick, (int)param[0], (int)param[1]);
    }
}
