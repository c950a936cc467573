/*
 * Drives a five-page equipment panel. It shows one child page of m_GodWeaponPanel at a time,
 * remembers the chosen index in UIManager's cache, and reopens that page on start or when
 * Event_SopThreeCallBackTab arrives. Tab switches come from the Switch methods, which first check
 * that the right-hand attribute page has a known name, or from the bag through
 * Event_BagToGodEquip, whose isBagSop flag suppresses the extend event that SetActiveContentTab
 * would otherwise fire. Event handlers are registered in OnEnable and removed in OnDisable and
 * OnDestroy. Static helpers map an item quality to a border sprite name and scroll an NGUI grid to
 * a row.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;

public class GodEquipPnael : ComponentBase
{
    public UIAttributePage RightTabAttributePage;
    //Tab页面
    public GameObject ForgeTab;
    public GameObject ExtendTab;
    public GameObject SopTab;
    public GameObject ChangeTab;
    public GameObject HandMadeTab;
    public GameObject m_GodWeaponPanel;
    public GameObject m_GodWeaponTab;

    /// <summary>
    /// Set by BagToGodEquip from the event's flag. While it is true, Start skips restoring the
    /// cached page and SetActiveContentTab fires no Event_GodEquipChangeToExtend. Only Start sets
    /// it back to false.
    /// </summary>
    private bool isBagSop = false;

    /// <summary>
    /// 最大的Tab数量
    /// </summary>
    private const int MAX_TAB_COUNT = 5;
    /// <summary>
    /// 当前激活的页面
    /// </summary>
    /// 
    private GameDefine_Globe.GodEquipPanelTabType m_currentTabIndex;
    /// <summary>
    /// 在激活两个页面时，判定是否做切换操作.未切换，则不再激活对应的页面
    /// </summary>
    private bool isSwitchPanel;
    /// <summary>
    /// Written true by every SetActiveContentTab call; other code reads or clears it through this
    /// property.
    /// </summary>
    public bool IsSwitchPanel
    {
        get
        {
            return isSwitchPanel;
        }
        set
        {
            isSwitchPanel = value;
        }
    }

    /// <summary>
    /// Effect group names collected by AddEffectByGroupName, without duplicates, and removed
    /// together by DeleteEffectByGroupName.
    /// </summary>
    private List<string> effectList = new List<string>();
    /// <summary>
    /// Fills the cached dictionary string, then runs Start and OnEnable directly, so the cached
    /// page is restored and the four event handlers are registered as soon as the component wakes.
    /// </summary>
    public override void Awake()
    {
        ExAttrStr = StrDictionary.GetClientDictionaryString(2143);
        Start();
        OnEnable();
    }
    void Start()
    {
        // A panel opened from the bag leaves the page choice to BagToGodEquip, so the cached page
        // is not restored here.
        if (!isBagSop)
        {
            // A negative cache value means no page was remembered, and the forge page is shown as
            // the default.
            int tab = UIManager.GetCacheUIInfo();
            if (tab >= 0)
            {
                SetActiveContentTab((GameDefine_Globe.GodEquipPanelTabType)tab);
                // Also clicks the matching tab button so the tab strip agrees with the shown page.
                SetActiveTabBGByCallBack(tab);
            }
            else
            {
                SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.ForgeTab);
            }
            // Hides the god weapon tab strip while UIManager reports HaveSopThreeTipPanel.
            if (UIManager.Instance().HaveSopThreeTipPanel)
            {
                SetTabState(false);
            }
        }
        // Cleared on every start, so the next Start restores the cached page again.
        isBagSop = false;
    }


    /// <summary>
    /// Handler for Event_SopThreeCallBackTab: repeats Start's restore path without the isBagSop
    /// check and without hiding the tab strip.
    /// </summary>
    private void SopThreePanelCallTab()
    {
        int tab = UIManager.GetCacheUIInfo();
        if (tab >= 0)
        {
            SetActiveContentTab((GameDefine_Globe.GodEquipPanelTabType)tab);
            SetActiveTabBGByCallBack(tab);
        }
        else
        {
            SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.ForgeTab);
        }
    }


    /// <summary>
    /// 关闭界面
    /// </summary>
    public void CloseBtnOnClick()
    {
    }

    /// <summary>
    /// Handler for Event_SopChangeTab; Start also calls it with false.
    /// </summary>
    public void SetTabState(bool show)
    {
        m_GodWeaponTab.gameObject.SetActive(show);
    }
    /// <summary>
    /// 激活指定页面，非指定页面全部隐藏;
    /// </summary>
    /// <param name="tabIndex">页面序号</param>
    private void SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType tabIndex)
    {
        // The panel needs at least MAX_TAB_COUNT children, because Unity's GetChild throws for an
        // index past the last child.
        Transform contentObj = m_GodWeaponPanel.transform;
        // Only the first five children are walked. An index of 5 or more shows no page, but it
        // still becomes m_currentTabIndex.
        for (int i = 0; i < MAX_TAB_COUNT; i++)
        {
            if (i != (int)tabIndex)
            {
                contentObj.GetChild(i).gameObject.SetActive(false);
            }
            else
            {
                contentObj.GetChild(i).gameObject.SetActive(true);
                // Stores the shown index in UIManager's cache so Start and SopThreePanelCallTab
                // reopen this page next time.
                UIManager.AddCacheUIInfo(i);
                if (i >= 0)
                {
                    // Reads back the cache just written. When it matches and the switch did not
                    // come from the bag, the extend event is fired.
                    if (i == UIManager.GetCacheUIInfo() && isBagSop == false)
                    {
                        if (UIManager.ContanisCacheClickedEquip())
                        {
                            // The cached clicked-equip value is cast to long and divided by ten
                            // with integer division, e.g. 1234 becomes guid 123; with no cached
                            // equip the event carries 0.
                            long guid = (long)UIManager.GetCacheClickedEquip() / 10;
                            CEventManager.Instance.FireEvent<long, bool>(EEventType.Event_GodEquipChangeToExtend, guid);
                        }
                        else
                        {
                            CEventManager.Instance.FireEvent<long, bool>(EEventType.Event_GodEquipChangeToExtend, 0);
                        }
                    }
                }
            }
        }
        
        m_currentTabIndex = tabIndex;

        isSwitchPanel = true;
    }

    /// <summary>
    /// Simulates a click on the tab button for an index: 0 ForgeTab, 1 SopTab, 2 ExtendTab, 3
    /// ChangeTab, 4 HandMadeTab. Any other index finds no button and nothing is clicked. Each tab
    /// needs a child named InactiveBtn carrying a ProUIButton.
    /// </summary>
    private void SetActiveTabBGByCallBack(int tabIndex)
    {
        ProUIButton proTabButton = null;
        switch (tabIndex)
        {
            case 0:
                proTabButton = ForgeTab.transform.Find("InactiveBtn").GetComponent<ProUIButton>();
                break;
            case 1:
                proTabButton = SopTab.transform.Find("InactiveBtn").GetComponent<ProUIButton>();
                break;
            case 2:
                proTabButton = ExtendTab.transform.Find("InactiveBtn").GetComponent<ProUIButton>();
                break;
            case 3:
                proTabButton = ChangeTab.transform.Find("InactiveBtn").GetComponent<ProUIButton>();
                break;
            case 4:
                proTabButton = HandMadeTab.transform.Find("InactiveBtn").GetComponent<ProUIButton>();
                break;
        }
        if (proTabButton != null)
            proTabButton.onClickObj(proTabButton);
    }
    /// <summary>
    /// 切换转盘
    /// </summary>
    public void SwitchForgeTab()
    {
        //找寻
        string tabName = RightTabAttributePage.curActivePage.gameObject.name;
        // The active right-hand page name only gates the switch: any of the five known names lets
        // it through, whichever page it is, and then the forge page is shown.
        GameDefine_Globe.GodEquipPanelTabType type = GetTabType(tabName);
        if (type == GameDefine_Globe.GodEquipPanelTabType.InvalidTab)
        {
            LogModule.ErrorLog("TattooPanel : SwitchForgeTab () is error TabType .");
            return;
        }
        // Unlike SwitchSophisticationTab and SwitchExtendTab, no tab button is clicked here, so
        // this method does not update the tab strip.
        SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.ForgeTab);        
    }
    /// <summary>
    /// Handler for Event_BagToGodEquip. The flag is stored before switching so SetActiveContentTab
    /// sees it. Types 1 to 4 pick forge, sop, extend and change; there is no bag route to the
    /// hand-made page.
    /// </summary>
    private void BagToGodEquip(int type,bool isBag)
    {
        isBagSop = isBag;
        switch(type)
        {
            case 1:
                BagToForgePanel();
                break;
            case 2:
                BagToSopPanel();
                break;
            case 3:
                BagToExtendPanel();
                break;
            case 4:
                BagToChangePanel();
                break;
            default:
                // Reached for 0, negative values or values above 4; isBagSop stays set.
                LogModule.ErrorLog("It is a error type of GodEquipPanle");
                break;
        }
    }
    public void BagToSopPanel()
    {
        SwitchSophisticationTab();
    }
    public void BagToForgePanel()
    {
        SwitchForgeTab();
    }
    public void BagToExtendPanel()
    {
        SwitchExtendTab();
    }
    public void BagToChangePanel()
    {
        SwitchChangeTab();
    }
    /// <summary>
    /// 切换到成长
    /// </summary>
    public void SwitchSophisticationTab()
    {
        //找寻
        string tabName = RightTabAttributePage.curActivePage.gameObject.name;
        GameDefine_Globe.GodEquipPanelTabType type = GetTabType(tabName);
        if (type == GameDefine_Globe.GodEquipPanelTabType.InvalidTab)
        {
            LogModule.ErrorLog("TattooPanel : SwitchSophisticationTab () is error TabType .");
            return;
        }
        SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.SophisticationTab);
        // Clicks the tab button after the page is shown so the tab strip follows.
        ProUIButton proTabButton = SopTab.transform.Find("InactiveBtn").GetComponent<ProUIButton>();
        proTabButton.onClickObj(proTabButton);
    }
    /// <summary>
    /// 切换附灵
    /// </summary>
    public void SwitchExtendTab()
    {
        //找寻
        string tabName = RightTabAttributePage.curActivePage.gameObject.name;
        GameDefine_Globe.GodEquipPanelTabType type = GetTabType(tabName);
        if (type == GameDefine_Globe.GodEquipPanelTabType.InvalidTab)
        {
            LogModule.ErrorLog("TattooPanel : SwitchExtendTab () is error TabType .");
            return;
        }
        SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.ExtendTab);
        ProUIButton proTabButton = ExtendTab.transform.Find("InactiveBtn").GetComponent<ProUIButton>();
        proTabButton.onClickObj(proTabButton);
    }
    /// <summary>
    /// 切换转换
    /// </summary>
    public void SwitchChangeTab()
    {
        //找寻
        string tabName = RightTabAttributePage.curActivePage.gameObject.name;
        GameDefine_Globe.GodEquipPanelTabType type = GetTabType(tabName);
        if (type == GameDefine_Globe.GodEquipPanelTabType.InvalidTab)
        {
            LogModule.ErrorLog("TattooPanel : SwitchChangeTab () is error TabType .");
            return;
        }
        SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.ChangeTab);
    }

    /// <summary>
    /// 切换手打
    /// </summary>
    public void SwitchHandMadeTab()
    {
        //找寻
        string tabName = RightTabAttributePage.curActivePage.gameObject.name;
        GameDefine_Globe.GodEquipPanelTabType type = GetTabType(tabName);
        if (type == GameDefine_Globe.GodEquipPanelTabType.InvalidTab)
        {
            LogModule.ErrorLog("TattooPanel : SwitchHandMadeTab () is error TabType .");
            return;
        }

        SetActiveContentTab(GameDefine_Globe.GodEquipPanelTabType.HandMade);
    }

    /// <summary>
    /// 获取页面类型
    /// </summary>
    /// <returns></returns>
    GameDefine_Globe.GodEquipPanelTabType GetTabType(string tab_Name)
    {
        // Maps the GameObject name of the active right-hand page to a tab type. Names are matched
        // exactly and case-sensitively; anything else, including null, gives InvalidTab.
        switch (tab_Name)
        {
            case "ForgeTab":
                return GameDefine_Globe.GodEquipPanelTabType.ForgeTab;
            case "SophisticationTab":
                return GameDefine_Globe.GodEquipPanelTabType.SophisticationTab;
            case "ExtendTab":
                return GameDefine_Globe.GodEquipPanelTabType.ExtendTab;
            case "ChangeTab":
                return GameDefine_Globe.GodEquipPanelTabType.ChangeTab;
            case "HandMadeTab":
                return GameDefine_Globe.GodEquipPanelTabType.HandMade;
            default:
                return GameDefine_Globe.GodEquipPanelTabType.InvalidTab;
        }
    }
    //物品品质信息
    public static string GetItemQualityContent(int nQuality)
    {
        // Qualities 1 to 6 map to common_border_1 through common_border_6; any other value returns
        // the initial empty string.
        string strQuality = "";
        switch (nQuality)
        {
            case 1:
                strQuality = "common_border_1";
                break;
            case 2:
                strQuality = "common_border_2";
                break;
            case 3:
                strQuality = "common_border_3";
                break;
            case 4:
                strQuality = "common_border_4";
                break;
            case 5:
                strQuality = "common_border_5";
                break;
            case 6:
                strQuality = "common_border_6";
                break;
            default:
                break;
        }
        return strQuality;
    }
    /// <summary>
    /// 界面跳转
    /// </summary>
    /// <param name="nIndex">界面序号</param>
    public static void MoveScrollView(int nIndex, GameObject m_Grid)
    {
        // m_Grid's parent must carry both the NGUI UIPanel and UIScrollView, and m_Grid itself a
        // UIGrid; every row is taken to be cellHeight tall.
        UIPanel RightScrollPanel = m_Grid.transform.parent.GetComponent<UIPanel>();
        UIScrollView RightScrollView = m_Grid.transform.parent.GetComponent<UIScrollView>();
        UIGrid RightScrollGrid = m_Grid.transform.GetComponent<UIGrid>();
        int nCount = m_Grid.transform.childCount;
        // All rows fit inside the panel, so no scrolling is done.
        if (nCount * RightScrollGrid.cellHeight <= RightScrollPanel.height)
        {
            return;
        }
        else
        {
            // Counts the rows from nIndex to the end. If they cannot fill the panel, jumping to
            // nIndex would leave empty space, so the view springs to the bottom instead.
            float fItemNum = (float)(nCount - nIndex);
            if ((fItemNum * RightScrollGrid.cellHeight) < RightScrollPanel.height)
            {
                // E.g. 10 rows of 100, panel height 400, softness 0, nIndex 8: the 2 remaining
                // rows make 200 < 400, so fY = 1000 - 400 + 0 = 600, showing the last full screen.
                float fY = (float)nCount * RightScrollGrid.cellHeight - RightScrollPanel.height + RightScrollPanel.clipSoftness.y;
                Vector3 vecLast = new Vector3(0f, fY, 0f);
                SpringPanel.Begin(RightScrollView.gameObject, vecLast, 1000f);
            }
            else
            {
                // E.g. nIndex 3 with the same sizes: 700 >= 400, so the view moves to y 300 and
                // the clip offset to -300 at once, putting row 3 at the top. The two change by
                // opposite amounts so the clip window follows the moved content.
                RightScrollView.transform.localPosition = new Vector3(0f, ((float)nIndex) * RightScrollGrid.cellHeight, 0f);
                RightScrollPanel.clipOffset = new Vector2(0f, -((float)nIndex) * RightScrollGrid.cellHeight);
            }
        }
    }

    public override void OnEnable()
    {
        // Each registration here is matched by an unregistration in OnDisable.
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseTattooPanel, CloseBtnOnClick);
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_BagToGodEquip, BagToGodEquip);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SopChangeTab, SetTabState);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SopThreeCallBackTab, SopThreePanelCallTab);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseTattooPanel, CloseBtnOnClick);
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_BagToGodEquip, BagToGodEquip);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_SopChangeTab, SetTabState);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SopThreeCallBackTab, SopThreePanelCallTab);
    }
    public override void OnDestroy()
    {
        // Unregisters the handlers again when the component is destroyed.
        OnDisable();
    }

    /// <summary>
    /// 添加特效
    /// </summary>
    /// <param name="name"></param>
    public void AddEffectByGroupName(string name)
    {
        // Duplicates are ignored, so each group is removed only once.
        if(!effectList.Contains(name))
        {
            effectList.Add(name);
        }
    }
    /// <summary>
    /// 删除特效
    /// </summary>
    public void DeleteEffectByGroupName()
    {
        // Removes every stored group from EffectManager, then empties the list so the next call
        // has nothing left to remove.
        for (int i = 0;i<effectList.Count;i++)
        {
            EffectManager.Instance.RemoveByGroupName(effectList[i]);
        }
        effectList.Clear();
    }

    /// <summary>
    /// 获取属性最大值
    /// </summary>
    /// <param name="equipId"></param>
    /// <param name="attrAndValue"></param>
    /// <returns></returns>
    public float GetAttrMax(int equipId, int attrAndValue)
    {
        float attrMax = 0;
        int lvAndValue = 0;
        Shark.Tab_EquipAttr attrData = Shark.DataInstance<Shark.Tab_EquipAttr>.Instance.GetDataById(equipId);
        if (attrData != null)
        {

        }
        return attrMax;
    }

    private string ExAttrStr = null;
    /// <summary>
    /// Returns dictionary string 2143, loading it on first use if Awake has not set it yet.
    /// </summary>
    public string GetExAttrStr()
    {
        if (ExAttrStr == null)
        {
            ExAttrStr = StrDictionary.GetClientDictionaryString(2143);
        }
        return ExAttrStr;
    }
}
