/*
 * Popup with two tab pages: page 1 builds AcTreasureHuntUI and page 2 builds AcDisShopUI. The base
 * class calls GetTabBtns, which reads the attribute slots, builds one page control per tab button,
 * wires the close button, labels the tabs and then runs Start. Start reads a cached UI value.
 * Values below 100 name a tab directly. Values of 100 and above hold the tab in the hundreds and a
 * hunt index in the units; that index becomes a hunt id for the hunt page. Each page component is
 * created once, the first time InitPage sees its index. A broadcast event refreshes the red point
 * on page 1.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.GlobeDefine;

public class AcTreasureHuntMainPanel : PopUIControl
{
    private GameObject m_panelContainer;
    private UIPageControl[] m_UIPageControls;
    private UIAttributePage m_UIAttributePage;        //标题页面容器。

    private int m_currentTabIndex = 0;          //当前分页
    private int mCurHuntItemId = -1;             //缓存界面时待打开的界面Id，如果为-1，则不跳转

    private AcTreasureHuntUI huntUI;
    private AcDisShopUI disShopUI;

    protected override int SubPanelBaseId
    {
        get { return 6100; }
    }

    protected override void GetTabBtns()
    {
        // Slot layout: 0 is the tab button root, 1 the main panel, 2 the UIAttributePage, and 3
        // onward the page controls.
        AttributeList mAttrList = GetAttrList();                     //拿到监视面版。
        List<GameObject> ltGoList = mAttrList.m_lstGameObj;
        RightTabButtons = ltGoList[0].transform;
        MainPanel = ltGoList[1].transform;
        m_UIAttributePage = ltGoList[2].GetComponent<UIAttributePage>();
        m_panelContainer = ltGoList[1];

        //-——---------Page页-------------------
        int childCount = ltGoList[0].transform.childCount;
        m_UIPageControls = new UIPageControl[childCount];
        for (int i = 0; i < childCount; i++)
        {
            // Page controls start at attribute slot 3, one for each tab button child, so the
            // attribute list must hold that many objects after the first three.
            m_UIPageControls[i] = ltGoList[3 + i].GetComponent<UIPageControl>();
        }
        //------关闭按钮-------
        mAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));   //为关闭按钮添加事件。
        // Tab labels need m_UIPageControls, so this must run after the loop above.
        InitPageTab();

        // Start runs last so any tab switch it triggers finds pages and buttons already wired.
        Start();
    }
    protected override void InitRedPointFunc()
    {
        SetPageRedPoint(1, GameManager.gameManager.UpAndRedPointManager.CheckActivityTreasureHunt);
    }

    protected override void RegisterEvent()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_AcTreasHuntSetRedShow, SetRedHuntPageShow);
    }

    protected override void UnRegisterEvent()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AcTreasHuntSetRedShow, SetRedHuntPageShow);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    /*
        初始化界面
    * */
    private void Start()
    {
        // Reset first so a missing or non-positive cached value leaves -1, meaning no hunt jump.
        mCurHuntItemId = -1;
        int huntType = UIManager.GetCacheUIInfo();
        if (huntType > 0)
        {
            if (huntType < 100)
                SwitchTab((GameDefine_Globe.EAcTreasureHuntType)huntType);
            else
            {
                // For example, 105 selects tab 1 and sets mCurHuntItemId to GetHuntId(5). This
                // must happen before SwitchTab, because InitPage passes the value to the hunt
                // page's Init.
                mCurHuntItemId = GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.GetHuntId(huntType % 100);
                SwitchTab((GameDefine_Globe.EAcTreasureHuntType)(huntType / 100));
            }
        }
    }    

    //PageUI控制类(子界面）
    protected override void InitPage(int nIndex, GameObject go, UIPageControl page)
    {
        if (page == null) return;
        switch (nIndex)
        {
            case 1:
                // Builds the page only on the first visit; later switches reuse it, so
                // mCurHuntItemId takes effect only once.
                if (huntUI == null)
                {
                    huntUI = CheckAndAddComp<AcTreasureHuntUI>(go);
                    huntUI.Init(mCurHuntItemId);
                    AddCompentList(huntUI);
                    page.InitControl(go);   
                }
                break;
            case 2:
                if(disShopUI == null)
                {
                    disShopUI = CheckAndAddComp<AcDisShopUI>(go);
                    disShopUI.Init();
                    AddCompentList(disShopUI);
                    page.InitControl(go);
                }
                break;
        }
    }

    protected override void RefreshRedPoint(int index = -1)
    {
        // Only page 1 has a red point; other indices are ignored.
        if (index == 1)
            SetPageRedPoint(index, GameManager.gameManager.UpAndRedPointManager.CheckActivityTreasureHunt);
    }

    //活动远古寻宝页面初始化
    private void InitPageTab()
    {
        Tab_UIInfo tabUIInfo = Shark.DataInstance<Tab_UIInfo>.Instance.GetDataById(UIManager.Instance().m_CurUIId);
        if (tabUIInfo == null) return;
        for (int i = 0; i < m_UIPageControls.Length; i++)
        {
            UIPageControl page = m_UIPageControls[i];
            // Both labels come from the same DimondTabLabelList entry i, so that list needs at
            // least one entry per tab. Both lookups use the child named InactiveTxt.
            page.InActiveGo.transform.Find("InactiveTxt").GetComponent<UILabel>().text = tabUIInfo.DimondTabLabelList[i];
            page.ActiveGo.transform.Find("InactiveTxt").GetComponent<UILabel>().text = tabUIInfo.DimondTabLabelList[i];
            ProUIButton proUIButton = page.InActiveGo.GetComponent<ProUIButton>();
            // Runs the button's own click handler once during setup, if one is set.
            if (proUIButton != null && proUIButton.onClickObj != null)
                proUIButton.onClickObj(proUIButton);
            // Assignment replaces any earlier onClick on the inactive tab object.
            UIEventListener.Get(page.InActiveGo).onClick = OnSwitchPage;
        }
    }

    private void SetRedHuntPageShow()
    {
        RefreshRedPoint(1);
    }

    /***************  点击事件 ******************/
    public void OnClickClose()
    {
        SetMainPanelClose();
        RemoveAllTab();
        m_panelContainer.SetActive(false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);
        UIManager.CloseUI(UIInfo.AcTreasureHuntMainPanel);
        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedIndex = -1;     //关闭界面后指引红点消失。
        // Clearing the selected cell means no grid cell matches the explosion filter after the
        // panel closes.
        GameManager.gameManager.PlayerDataPool.AcTreasureHuntDataList.CurSelectedHuntItemIndex = -1;
    }
    //------底部分页事件处理-------
    public void OnSwitchPage(GameObject go)
    {        
        // The tab number is the active page object's name parsed as an integer; a non-numeric name
        // is ignored.
        string go_name = m_UIAttributePage.curActivePage.gameObject.name;
        int huntType;
        if (!int.TryParse(go_name, out huntType)) return;
        SwitchTab((GameDefine_Globe.EAcTreasureHuntType)huntType);
    }
    //------------------------------------------------------
    private void SwitchTab(GameDefine_Globe.EAcTreasureHuntType type)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        SetActiveContentTab((int)type);
    }
    //------------------------------------------------------
    private void SetActiveContentTab(int tabIndex)
    {
        // Only 1 and 2 open a panel, but any index is still stored and cached below.
        switch (tabIndex)
        {
            case 1:
            case 2:
                SetPanel(tabIndex);
                break;
        }
        m_currentTabIndex = tabIndex;
        // Writes the tab through AddCacheUIInfo; Start treats GetCacheUIInfo values below 100 as a
        // plain tab number.
        UIManager.AddCacheUIInfo(m_currentTabIndex);
    }
}
