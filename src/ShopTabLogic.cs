/*
 * Controls the shop window on top of PopUIControl. GetTabBtns builds the title bar and diamond tab
 * strip, opens tab 0 and refreshes the red point. SwitchTabByID maps tab ids 0, 1 and 2 to
 * sub-page indices 1, 2 and 4, and InitPageOfCommond attaches the page component and announces the
 * page. The jump events switch tab first and then store an item id in jumpItemId1 or jumpItemId2.
 * The next InitPageOfCommond call fires that id and clears it. Closing hides the shop and moves
 * several other open UIs back to their local origin.
 */
using UnityEngine;
using Shark;

public class ShopTabLogic : PopUIControl
{
    
    //每一个面板类型的静态数据的id
    int[] m_panelArr = new int[MAX_TAB_COUNT];
    private const int MAX_TAB_COUNT = 4; //Tab页最大个数
    public UICommonRightDiamondTabs m_tabsControl;
    public GameObject ShopPanel;

    public static Games.GlobeDefine.GameDefine_Globe.ShopPanelTabType m_currentTabIndex;

    /// <summary>
    /// Pending item id from SwitchTab. Only values above 0 are fired, by InitPageOfCommond as
    /// Event_ExShopBuy, and the field goes back to -1 afterwards.
    /// </summary>
    int jumpItemId1 = -1;
    /// <summary>
    /// Pending item id from SwitchShopOpenTab, fired as Event_ExShopOpen under the same rules as
    /// jumpItemId1.
    /// </summary>
    int jumpItemId2 = -1;
    Shark.Tab_CommonItem commonItem = null;

    //副页的Index基础值
    protected override int SubPanelBaseId{get{return 400;}}
    //副页的类型
    protected override bool IsCommonTabs { get { return true; } }


    #region 初始化

    //获得3个标签和对应的面板
    protected override void GetTabBtns()
    {
        //Tab主面板
        MainPanel = transform.Find("ShopPanel");

        //一共有3个标签页
        m_panelArr = new int[MAX_TAB_COUNT];
        AttributeList mAttrList = GetAttrList();

        UICommonTitle t = CheckAndAddComp<UICommonTitle>(mAttrList.m_lstGameObj[1]);
        t.Init(18, true, true, MONEYTYPE.BINDDIAMOND, MONEYTYPE.RMB, MONEYTYPE.DIAMOND);
        // Both the title's close button and Event_CloseTattooPanel end up in CloseBtnOnClick.
        t.closeCallBack = this.CloseBtnOnClick;
        m_tabsControl = CheckAndAddComp<UICommonRightDiamondTabs>(mAttrList.m_lstGameObj[0]);
        m_tabsControl.InitTabs(t,false);

        ShopPanel = mAttrList.m_lstGameObj[2];

        // Tab 0 opens sub-page 1, which is the page that gets a ShopChengPanel.
        SwitchTabByID(0);

        UpdateRedPoint();
    }

    /// <summary>
    /// UnRegisterEvent removes the same five event and handler pairs; keep the two lists matching
    /// when adding a handler.
    /// </summary>
    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseTattooPanel, CloseBtnOnClick);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ExShopBuyTab, SwitchTab);
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_ExShopOpenTab, SwitchShopOpenTab);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTabByID);

        CEventManager.Instance.RegisterEvent(EEventType.Event_ShopRedPoint, UpdateRedPoint);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseTattooPanel, CloseBtnOnClick);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ExShopBuyTab, SwitchTab);
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_ExShopOpenTab, SwitchShopOpenTab);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, SwitchTabByID);

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShopRedPoint, UpdateRedPoint);
    }

    #endregion




    //根据面板类型保存初始化完成的副页逻辑类

    protected override void InitPageOfCommond(int nIndex, GameObject go)
    {
        // A null page returns before anything is fired, so any pending jump ids stay stored for a
        // later call.
        if (go == null) return;

        // Page 2 and page 4 share ShopJiFenPanel; any other index adds no component but still
        // fires the page event below.
        switch (nIndex)
        {
            case 1:
                ShopChengPanel temp1 = CheckAndAddComp<ShopChengPanel>(go);
                AddCompentList(temp1);
                break;
            case 2:
            case 4:
                ShopJiFenPanel temp2 = CheckAndAddComp<ShopJiFenPanel>(go);
                AddCompentList(temp2);
                break;

            default:
                break;
        }
        // Sends the page index minus one: page 1 gives 0, page 2 gives 1 and page 4 gives 3.
        CEventManager.Instance.FireEvent<int>(EEventType.Event_ShopTypeBtnList,nIndex-1);

        if (jumpItemId1 > 0)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_ExShopBuy, jumpItemId1);
            jumpItemId1 = -1;
        }
        if (jumpItemId2 > 0)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_ExShopOpen, jumpItemId2);
            jumpItemId2 = -1;
        }
    }


    //根据ID切换
    private void SwitchTabByID(int shopTypeId)
    {
        // The tab strip is switched before the id is checked, so an unknown id still reaches
        // m_tabsControl and then only logs.
        m_tabsControl.SwitchTab(shopTypeId);

        switch (shopTypeId)
        {
            case 0:
                SetPanelActiveOfCommond(1);
                // Only tab 0 fires Event_ShopTypeBtnList here; for the other tabs it comes from
                // InitPageOfCommond.
                CEventManager.Instance.FireEvent<int>(EEventType.Event_ShopTypeBtnList, 0);
                

                break;
            case 1:
                SetPanelActiveOfCommond(2);
                
                break;
            case 2:
                SetPanelActiveOfCommond(4);
                

                break;
            default:
                LogModule.DebugLog("error");
                break;
        }
    }

    /// <summary>
    /// itemId packs two values. For 1234567, 123456 is the Tab_CommonItem id and 7 indexes
    /// GetPathInfoIDList. ParamList[3] of the path entry is a 1-based tab number, so 2 opens tab 1.
    /// If the path info or path base row is missing, the tab number stays 0 and SwitchTabByID(-1)
    /// only logs. If the item row is missing, nothing is switched and no jump is stored.
    /// </summary>
    private void SwitchTab(int itemId)
    {
        //这里通过ItemData的GetPathId = 1和PageIndex跳转
        commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId / 10);
        int tabIdInGetPath = 0;
        int getPathId = 0;
       
        if (commonItem != null)
        {
            Tab_GetPathInfo getPathInfo = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(commonItem.GetPathID);
            if (getPathInfo != null)
            {
                getPathId = getPathInfo.GetPathInfoIDList[itemId % 10];
            }

            Tab_GetPathBase getPathBase = DataInstance<Tab_GetPathBase>.Instance.GetDataById(getPathId);

            if (getPathBase != null)
            {
                tabIdInGetPath = getPathBase.ParamList[3];
            }


            SwitchTabByID(tabIdInGetPath - 1);

            jumpItemId1 = itemId;
        }
    }

    /// <summary>
    /// tabId is 1-based here, so tabId 1 opens tab 0.
    /// </summary>
    private void SwitchShopOpenTab(int tabId, int itemId)
    {
        SwitchTabByID(tabId - 1);
        jumpItemId2 = itemId;
    }

    #region 公用

    /// <summary>
    /// Qualities 1 to 6 map to a border name, for example 3 gives "common_border_3"; any other
    /// value gives an empty string.
    /// </summary>
    public static string GetItemQualityContent(int nQuality)
    {
        string strBorderName = string.Empty;
        if (nQuality > 0 && nQuality < 7)
        {
            strBorderName = "common_border_" + nQuality;
        }
        return strBorderName;
    }

    #endregion

    #region 响应控件UI的事件

    //关闭界面

    public void CloseBtnOnClick()
    {
        // Closes the main panel and removes the tabs before repositioning the other UIs.
        SetMainPanelClose();
        RemoveAllTab();
        // Each of the following UIs is moved back to local position zero only if it is currently
        // open; UIs that are not open are skipped.
        if (UIManager.GetUIByUIInfo(UIInfo.TipPkState) != null)
        {
            GameObject mUI = UIManager.GetUIByUIInfo(UIInfo.TipPkState);
            mUI.transform.localPosition = new Vector3(0f, 0f, 0f);
        }

        if (UIManager.GetUIByUIInfo(UIInfo.VitatlyUseUI) != null)
        {
            GameObject mUI = UIManager.GetUIByUIInfo(UIInfo.VitatlyUseUI);
            mUI.transform.localPosition = new Vector3(0f, 0f, 0f);
            // VitatlyUseUI also gets its remaining-count list refreshed.
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateVitatlyLeftList);
        }

        if (UIManager.GetUIByUIInfo(UIInfo.CopyScenEnterUI) != null)
        {
            GameObject mUI = UIManager.GetUIByUIInfo(UIInfo.CopyScenEnterUI);
            mUI.transform.localPosition = new Vector3(0f, 0f, 0f);
        }

        if (UIManager.GetUIByUIInfo(UIInfo.TipMopUp) != null)
        {
            GameObject mUI = UIManager.GetUIByUIInfo(UIInfo.TipMopUp);
            mUI.transform.localPosition = new Vector3(0f, 0f, 0f);
        }

        //神装强化界面跳转到商店界面，商店界面关闭时，判断是跳转则返回神装强化
        if (UIManager.GetUIByUIInfo(UIInfo.TipGotoOffLineCard) != null)
        {
            GameObject mUI = UIManager.GetUIByUIInfo(UIInfo.TipGotoOffLineCard);
            mUI.transform.localPosition = new Vector3(0f, 0f, 0f);
        }

        if (null != UIManager.GetUIByUIInfo(UIInfo.TipJunSaoDang))
        {
            GameObject mUI = UIManager.GetUIByUIInfo(UIInfo.TipJunSaoDang);
            mUI.transform.localPosition = new Vector3(0f, 0f, 0f);
        }

        //神装界面
        if (null != UIManager.GetUIByUIInfo(UIInfo.FlowerUI))
        {
            GameObject mUI = UIManager.GetUIByUIInfo(UIInfo.FlowerUI);
            mUI.transform.localPosition = new Vector3(0f, 0f, 0f);
        }

        
    }

    #endregion

    //跳转到神装强化界面
    void AddSopThreePanelEvent(bool mSucc, object[] mPram)
    {
        // Acts only while UIManager reports a SopThree tip panel; it reopens that tip UI and fires
        // the event that returns to it.
        if (UIManager.Instance().HaveSopThreeTipPanel)
        {
            UIManager.Instance().CloseOrOpenTipUI(true);
            CEventManager.Instance.FireEvent(EEventType.Event_GodEquipShopBackToSopThree);
        }
    }

    void UpdateRedPoint()
    {
        // Only tab 0 has a red point, and it is driven by CheckShangChengTab; this runs at setup
        // and on each Event_ShopRedPoint.
        ShowTabRedPoint(0, GameManager.gameManager.UpAndRedPointManager.CheckShangChengTab());
    }

    void ShowTabRedPoint(int indexId,bool isShow)
    {
        // Does nothing while m_tabsControl has not been set.
        if (m_tabsControl != null)
            m_tabsControl.SetRedPointState(indexId, isShow);
    }
}

/// <summary>
/// Base for shop sub-pages; m_parentPanel stays null until SetParent is called.
/// </summary>
public class ShopTabTypeBase : ComponentBase
{
    protected ShopTabLogic m_parentPanel;

    #region UI函数

    public void SetParent(ShopTabLogic parentPanel)
    {
        m_parentPanel = parentPanel;
    }
    #endregion
}
