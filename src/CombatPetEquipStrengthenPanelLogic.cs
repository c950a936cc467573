/*
 * Drives a two-tab panel for upgrading war-pet equipment. Tab 1 raises an item's strengthen level
 * by spending the shared EquipStrengthenScore, and tab 2 raises its star level by spending
 * backpack items. On Awake it binds widgets by list index, collects the equipped items of all war
 * pets into a sorted list, fills grid rows whose GameObject name holds the item Guid, and selects
 * one row. The upgrade buttons send CG_StrengthenLevelUp. The success event refreshes the data,
 * redraws the active tab, plays effects and, in auto mode, sends the next request. Update animates
 * the experience bar from nOldExp toward nNewExp each frame while tab 1 is shown.
 */
using Games.GlobeDefine;
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Hooks into ComponentBase through the Awake, OnEnable, OnDisable, OnDestroy and Update overrides.
/// All widget fields below stay null until InitInspector runs, so that call must come before any
/// other method touches the UI.
/// </summary>
public class CombatPetEquipStrengthenPanelLogic : ComponentBase
{
    #region Inspector
    private UIGrid m_grid;
    private Transform m_gridTr;
    private GameObject m_equipPrefab;
    private GameObject m_noEquipTip;

    private GameObject m_strengthenBtnList;
    private GameObject m_starUpgradeBtnList;

    private GameObject m_strengthenPanel;
    private GameObject m_starUpgradePanel;

    private CombatPetItemCtrl m_strengthenPanelShowEquipItem;
    private UIProgressBar m_strengthenProgressBar;
    private GameObject m_strengthenCurAttrPanel;
    private GameObject m_strengthenNextAttrPanel;
    private GameObject m_strengthenLevelPanel;
    private GameObject m_strengthenMaxLevel;

    private GameObject m_StarUpgradeLeftEquipItemRoot;
    private GameObject m_StarUpgradeRighttEquipItemRoot;

    private CombatPetItemCtrl m_StarUpgradeLeftEquipItem;
    private CombatPetItemCtrl m_StarUpgradeRighttEquipItem;
    private GameObject m_StarUpgradeMaxLevel;

    private UIItemCtrl m_StarUpgradeLeftCostItem;
    private UIItemCtrl m_StarUpgradeRightCostItem;
    private GameObject m_starUpgradeCostItemShow;

    private GameObject m_cancleAutoLevelUpBtnGo;
    private GameObject m_autoLevelUpBtnGo;
    private GameObject m_noEquipPanel;
    private GameObject m_strengthenBtnRoot;
    private GameObject m_starUpgradeBtnRoot;

    private GameObject m_strengthenEquipEffectRoot;
    private GameObject m_starUpgradeEquipEffectRoot;

    private GameObject m_strengthenRedPoint;
    private GameObject m_starUpgradeRedPoint;

    private GameObject m_expEffectRoot;

    private UILabel m_panelTitle;
    private UILabel m_panelTips;

    private UILabel m_progressBarShowNum;
    private UILabel m_strengthenCostMoney;

    /// <summary>
    /// Each attribute column has exactly three label slots. Every attribute loop stops at the array
    /// Length, so a table row with more than three attributes shows only its first three.
    /// </summary>
    private UILabel[] m_strengthenCurAttrDescList = new UILabel[3];
    private UILabel[] m_strengthenCurAttrValueList = new UILabel[3];
    private UILabel[] m_strengthenNextAttrDescList = new UILabel[3];
    private UILabel[] m_strengthenNextAttrValueList = new UILabel[3];
    private UILabel[] m_starUpgradeMaxAttrDescList = new UILabel[3];
    private UILabel[] m_starUpgradeMaxAttrValueList = new UILabel[3];
    private UILabel m_starUpgradeLeftCostItemNum;
    private UILabel m_starUpgradeRightCostItemNum;

    private UILabel m_strengthenCurLevel;
    private UILabel m_strengthenNextLevel;

    private UIButton m_levelUpBtn;
    private UIButton m_autoLevelUpBtn;
    private UIButton m_starUpGradeBtn;

    private GameObject m_jinDuTiaoEffect;
    private UIScrollView m_equipListScrollView;
    #endregion
    /// <summary>
    /// Guid of the selected row, or -1 before any selection. OnShowEquipItemClick returns early
    /// when the clicked Guid equals this value, so clicking the selected row again does nothing.
    /// </summary>
    private long m_curSelectEquipGuid = -1;
    /// <summary>
    /// Data entry for the selected row. The refresh methods rebuild the lists from WarPetData, then
    /// reassign this field to the entry with the matching Guid so the detail panels read the newest
    /// values.
    /// </summary>
    private Shark.SMDWarPetEquipData m_curSelectEquipData = null;
    /// <summary>
    /// Active tab. 1 selects the strengthen layout and SetStrengthenPanelInfo; 2 selects the star
    /// layout and SetStarUpgradePanelInfo. SetShowEquip also reads it to choose each row's level
    /// text and red-point rule.
    /// </summary>
    private int m_curPanelIndex = 1;
    
    /// <summary>
    /// Grid order source. Row i of the grid shows entry i after UpdatePanel or UpdatePanelData, but
    /// UpdatePanelAfterSuccess swaps entries in place without re-sorting.
    /// </summary>
    private List<Shark.SMDWarPetEquipData> m_showEquipList = new List<Shark.SMDWarPetEquipData>();
    /// <summary>
    /// Equipped items of all war pets, in WarPetList order. It is used for the IsEquiped flags and
    /// is the list that m_showEquipList is filled from.
    /// </summary>
    private List<Shark.SMDWarPetEquipData> m_equipedList = new List<Shark.SMDWarPetEquipData>();
    /// <summary>
    /// While true, each success event calls ConfirmLevelUp again, so strengthen requests chain
    /// until CanLevelUp fails or a cancel path clears the flag through OnCancleAutoLevelUp.
    /// </summary>
    private bool bIsAuto = false;
    /// <summary>
    /// Value from Utils.GetBitNumOfItemShowTypeList, computed once in Awake and passed to
    /// ChangeItem of both star-upgrade cost widgets.
    /// </summary>
    private int bitNum;
    /// <summary>
    /// Starts false so the automatic first selection made while the panel builds plays no click
    /// sound. Every later row selection plays it.
    /// </summary>
    private bool m_canplayListItemSound = false;
    /// <summary>
    /// When true, Update snaps the bar to nNewExp instead of animating. Cancel paths set it; only
    /// the manual and auto strengthen buttons clear it.
    /// </summary>
    private bool IsOnclickCancleBtn = false;
    

    #region Init
    /// <summary>
    /// Binds widgets from the GetAttrList lists by fixed position. The order must match how those
    /// lists are filled, because inserting or removing an entry shifts every later binding.
    /// </summary>
    private void InitInspector()
    {
        List<GameObject> goList = GetAttrList().m_lstGameObj;
        List<UILabel> txtList = GetAttrList().m_lstLabel;
        List<UIButton> btnList = GetAttrList().m_lstUIButton;
        m_grid = goList[0].GetComponent<UIGrid>();
        m_gridTr = m_grid.transform;
        m_equipPrefab = goList[1];
        m_noEquipTip = goList[2];
        m_strengthenBtnList = goList[3];
        m_starUpgradeBtnList = goList[4];
        m_strengthenPanel = goList[5];
        m_starUpgradePanel = goList[6];
        // CheckAndAddComp is used for the item controls, so the target objects may lack the
        // component beforehand; plain GetComponent is used where the component must already exist.
        m_strengthenPanelShowEquipItem = CheckAndAddComp<CombatPetItemCtrl>(goList[7]);
        m_strengthenProgressBar = goList[8].GetComponent<UIProgressBar>();
        m_strengthenCurAttrPanel = goList[9];
        m_strengthenNextAttrPanel = goList[10];
        m_strengthenLevelPanel = goList[11];
        m_strengthenMaxLevel = goList[12];
        m_StarUpgradeLeftEquipItemRoot = goList[13];
        m_StarUpgradeRighttEquipItemRoot = goList[14];
        m_StarUpgradeLeftEquipItem = CheckAndAddComp<CombatPetItemCtrl>(goList[15]);
        m_StarUpgradeRighttEquipItem = CheckAndAddComp<CombatPetItemCtrl>(goList[16]);
        m_StarUpgradeMaxLevel = goList[17];
        
        m_StarUpgradeLeftCostItem = CheckAndAddComp<UIItemCtrl>(goList[18]);
        m_StarUpgradeRightCostItem = CheckAndAddComp<UIItemCtrl>(goList[19]);
        m_starUpgradeCostItemShow = goList[20];
        m_cancleAutoLevelUpBtnGo = goList[21];
        m_autoLevelUpBtnGo = goList[22];
        m_noEquipPanel = goList[23];
        m_strengthenBtnRoot = goList[24];
        m_starUpgradeBtnRoot = goList[25];
        m_strengthenEquipEffectRoot = goList[26];
        m_starUpgradeEquipEffectRoot = goList[27];
        m_strengthenRedPoint = goList[28];
        m_starUpgradeRedPoint = goList[29];
        m_expEffectRoot = goList[30];
        m_equipListScrollView = goList[31].GetComponent<UIScrollView>();
        m_jinDuTiaoEffect = goList[32];
        m_panelTitle = txtList[0];
        m_panelTips = txtList[1];
        m_progressBarShowNum = txtList[2];
        m_strengthenCostMoney = txtList[3];
        m_strengthenCurAttrDescList[0] = txtList[4];
        m_strengthenCurAttrDescList[1] = txtList[5];
        m_strengthenCurAttrDescList[2] = txtList[6];
        m_strengthenCurAttrValueList[0] = txtList[7];
        m_strengthenCurAttrValueList[1] = txtList[8];
        m_strengthenCurAttrValueList[2] = txtList[9];
        m_strengthenNextAttrDescList[0] = txtList[10];
        m_strengthenNextAttrDescList[1] = txtList[11];
        m_strengthenNextAttrDescList[2] = txtList[12];
        m_strengthenNextAttrValueList[0] = txtList[13];
        m_strengthenNextAttrValueList[1] = txtList[14];
        m_strengthenNextAttrValueList[2] = txtList[15];
        m_starUpgradeMaxAttrDescList[0] = txtList[16];
        m_starUpgradeMaxAttrDescList[1] = txtList[17];
        m_starUpgradeMaxAttrDescList[2] = txtList[18];
        m_starUpgradeMaxAttrValueList[0] = txtList[19];
        m_starUpgradeMaxAttrValueList[1] = txtList[20];
        m_starUpgradeMaxAttrValueList[2] = txtList[21];
        m_starUpgradeLeftCostItemNum = txtList[22];
        m_starUpgradeRightCostItemNum = txtList[23];
        m_strengthenCurLevel = txtList[24];
        m_strengthenNextLevel = txtList[25];
        

        // Button positions 0 to 6 map to close, the two tab headers, single strengthen, auto
        // strengthen, star upgrade and auto cancel.
        btnList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        btnList[1].onClick.Add(new EventDelegate(OnStrengthenListSelectBtnClick));
        btnList[2].onClick.Add(new EventDelegate(OnStarUpgradeListSelectBtnClick));
        m_levelUpBtn = btnList[3];
        m_levelUpBtn.onClick.Add(new EventDelegate(OnStrengthenBtnClick));
        m_autoLevelUpBtn = btnList[4];
        m_autoLevelUpBtn.onClick.Add(new EventDelegate(OnAutoStrengthenBtnClick));
        m_starUpGradeBtn = btnList[5];
        m_starUpGradeBtn.onClick.Add(new EventDelegate(OnStarUpgradeBtnClick));
        btnList[6].onClick.Add(new EventDelegate(OnAutoStrengthenCancleBtnClick));
        

    }

    /// <summary>
    /// Read through the global pool on every access, so each use sees the latest server-updated
    /// war-pet state rather than a snapshot.
    /// </summary>
    private WarPetData WarPetData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WarPetData;
        }
    }
    /// <summary>
    /// The order matters. InitInspector must bind widgets first, OnEnable registers the event
    /// handlers, InitPanel builds the list and selects a row, CheckRedPoint sets the tab markers,
    /// and the per-frame timer starts last once the state Update reads is in place.
    /// </summary>
    public override void Awake()
    {
        bitNum = Utils.GetBitNumOfItemShowTypeList(13002);
        InitInspector();
        // Called by hand so the handlers are registered as part of Awake, before InitPanel runs.
        OnEnable();
        InitPanel();
        CheckRedPoint();
        CreateUpdateTimer(UpdateTimerType.FRAME);
        
    }

    public override void OnEnable()
    {
        // The success event carries a type (1 for strengthen, 2 for star upgrade) and whether a
        // level was gained. Both are passed to OnStrengthenOrStarUpgradeSucess.
        CEventManager.Instance.RegisterEvent<int, bool>(EEventType.Event_CombatPetEquipStrengthenOrStarUpgradeSuccess, OnStrengthenOrStarUpgradeSucess);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OpenComatPetStarUpgradePanel, OnOpenStarUpgradePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_RedPoint_WarPetTab, CheckRedPoint);
    }
    /// <summary>
    /// Removes the same three handlers with matching signatures, so they stop firing while the
    /// panel is disabled.
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, bool>(EEventType.Event_CombatPetEquipStrengthenOrStarUpgradeSuccess, OnStrengthenOrStarUpgradeSucess);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OpenComatPetStarUpgradePanel, OnOpenStarUpgradePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RedPoint_WarPetTab, CheckRedPoint);
    }

    /// <summary>
    /// Every effect this class creates is tagged with this group name, which lets OnDestroy remove
    /// all of them with one call.
    /// </summary>
    static string EFFECTGROUPNAME = "WarPetStrengthenPnaelEffect";

    /// <summary>
    /// Removes lingering effects. If auto mode is running, it ends it through the same cancel path
    /// as the cancel button so bIsAuto and the button states are reset.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        EffectManager.Instance.RemoveByGroupName(EFFECTGROUPNAME);

        if (bIsAuto)
        {
            IsOnclickCancleBtn = true;
            OnCancleAutoLevelUp();
        }


    }

    /// <summary>
    /// Handles the external request to show the star tab. It mirrors
    /// OnStarUpgradeListSelectBtnClick but plays no sound and has no auto-mode check of its own.
    /// </summary>
    private void OnOpenStarUpgradePanel()
    {
        if (m_curPanelIndex == 2)
        {
            return;
        }
        m_curPanelIndex = 2;
        m_panelTitle.text = StrDictionary.GetClientDictionaryString(30010022);
        SetSelectBtnState(m_strengthenBtnList, false);
        SetSelectBtnState(m_starUpgradeBtnList, true);
        if (m_curSelectEquipData == null)
        {
            m_noEquipPanel.SetActive(true);
            m_panelTips.gameObject.SetActive(false);
            m_strengthenPanel.SetActive(false);
            m_starUpgradePanel.SetActive(false);
        }
        else
        {
            m_noEquipPanel.SetActive(false);
            m_panelTips.gameObject.SetActive(true);
            m_strengthenPanel.SetActive(false);
            m_starUpgradePanel.SetActive(true);
            SetStarUpgradePanelInfo();
        }
        // Rebuilding the rows after m_curPanelIndex changes is needed because SetShowEquip picks
        // the level text and red-point rule by tab. Without it the rows would keep the previous
        // tab's display.
        UpdatePanelData();

    }
    #endregion
    #region Update
    /// <summary>
    /// First build of the list. It sets the tip text, collects and sorts the equipped items, then
    /// hands off to UpdatePanel for rows and selection.
    /// </summary>
    private void InitPanel()
    {
        m_panelTips.text = StrDictionary.GetClientDictionaryString(30010024);
        m_showEquipList.Clear();
        m_equipedList.Clear();
        // Concatenates each war pet's EquipedList in WarPetList order. Sorting afterward decides
        // the final row order.
        for (int i = 0; i < WarPetData.WarPetList.Count; i++)
        {
            m_equipedList.AddRange(WarPetData.WarPetList[i].EquipedList);
        }
        
        m_showEquipList.AddRange(m_equipedList);
        // List.Sort is not stable, so items for which SortEquipItem returns 0 may appear in any
        // relative order.
        m_showEquipList.Sort(SortEquipItem);
        m_noEquipTip.SetActive(m_showEquipList.Count <= 0);
        UpdatePanel();

    }

    /// <summary>
    /// Fills the grid, selects a row and applies the current tab's header and panel visibility. It
    /// expects m_showEquipList to be filled already.
    /// </summary>
    private void UpdatePanel()
    {
        for (int i = 0; i < m_showEquipList.Count; i++)
        {
            // Existing children are reused by index and only missing rows are created. For
            // example, with 3 children and 5 items, rows 0 to 2 are refreshed and two new rows are
            // instantiated for items 3 and 4.
            if (i > m_gridTr.childCount - 1)
            {
                GameObject go = Instantiate(m_equipPrefab, m_gridTr);
                SetShowEquip(go, m_showEquipList[i]);
            }
            else
            {
                SetShowEquip(m_gridTr.GetChild(i).gameObject, m_showEquipList[i]);
            }
        }
        m_grid.Reposition();
        bool bShowPanel =(m_showEquipList.Count > 0);
        if (bShowPanel)
        {
            // A positive pool Guid is a selection requested from outside this panel. The loop
            // finds the row whose name parses to it; if none matches, nIndex stays 0 and the first
            // row is selected.
            if (GameManager.gameManager.PlayerDataPool.WarPetEquipCurSelectEquipGuid > 0)
            {
                //选中详情列表特定战宠装备
                int nIndex = 0;
                long guid = 0;
                for (int i = 0; i < m_gridTr.childCount; i++)
                {
                    if (long.TryParse(m_gridTr.GetChild(i).name, out guid))
                    {
                        if (guid == GameManager.gameManager.PlayerDataPool.WarPetEquipCurSelectEquipGuid)
                        {
                            nIndex = i;
                            break;
                        }
                    }
                    
                }
                // The generic click handler is reused so that selection, highlighting and panel
                // filling follow one path.
                OnShowEquipItemClick(m_gridTr.GetChild(nIndex).gameObject);
                // MoveScroll takes a one-based position, hence the plus one.
                MoveScroll(nIndex + 1);

                // Reset to -1 so the outside request applies only once and later rebuilds fall
                // back to the first row.
                GameManager.gameManager.PlayerDataPool.WarPetEquipCurSelectEquipGuid = -1;
            }
            else
            {
                OnShowEquipItemClick(m_gridTr.GetChild(0).gameObject);
            }
            
            m_noEquipPanel.SetActive(false);
        }
        else
        {
            m_noEquipPanel.SetActive(true);
            m_panelTips.gameObject.SetActive(false);
        }
        // Only the header and panel visibility are set here. The detail content was already filled
        // by OnShowEquipItemClick above for the current tab.
        if (m_curPanelIndex == 1)
        {
            m_panelTitle.text = StrDictionary.GetClientDictionaryString(30010003);
            SetSelectBtnState(m_strengthenBtnList, true);
            SetSelectBtnState(m_starUpgradeBtnList, false);
            if (bShowPanel)
            {
                m_strengthenPanel.SetActive(true);
                m_starUpgradePanel.SetActive(false);
                m_panelTips.gameObject.SetActive(false);
            }
        }
        else if (m_curPanelIndex == 2)
        {
            m_panelTitle.text = StrDictionary.GetClientDictionaryString(30010022);
            SetSelectBtnState(m_strengthenBtnList, false);
            SetSelectBtnState(m_starUpgradeBtnList, true);
            if (bShowPanel)
            {
                m_strengthenPanel.SetActive(false);
                m_starUpgradePanel.SetActive(true);
                m_panelTips.gameObject.SetActive(true);
            }
        }


    }
    /// <summary>
    /// Multiplied by the row position in MoveScroll to get the content distance to that row.
    /// </summary>
    private int m_tagHight = 102;
    /// <summary>
    /// Kept between calls, so when MoveScroll's condition is false the previous offset, initially
    /// 0, is reapplied.
    /// </summary>
    float TagPos = 0;
    /// <summary>
    /// Scrolls the list so a row far down stays visible. Positions 1 to 4 return without scrolling.
    /// </summary>
    private void MoveScroll(int index)
    {
        if (index < 5)
        {
            return;
        }
        else if (m_equipListScrollView.GetComponent<UIPanel>() != null)
        {
            // Scrolls only when the row's bottom edge (index times row height) lies beyond the
            // visible height minus the current clip offset. Example: view height 450, offset 0,
            // index 6 gives 450 < 612, so TagPos = 450 − 612 = −162.
            if (m_equipListScrollView.GetComponent<UIPanel>().GetViewSize().y - m_equipListScrollView.GetComponent<UIPanel>().clipOffset.y < index * m_tagHight)
            {
                TagPos = m_equipListScrollView.GetComponent<UIPanel>().GetViewSize().y - (index) * m_tagHight;
            }
            // The clip offset and the transform y are set in opposite directions, as NGUI scroll
            // views pair them, so the clipped window moves over the content. With TagPos −162 the
            // y becomes 162 − 7 = 155.
            m_equipListScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, TagPos);
            m_equipListScrollView.transform.localPosition = new Vector2(-415, -TagPos - 7.0f);
        }
    }
    /// <summary>
    /// Refresh after a successful upgrade. It swaps each shown entry for its fresh copy by Guid
    /// without re-sorting, so the row order stays put while the selected item's levels change.
    /// </summary>
    private void UpdatePanelAfterSuccess()
    {
        // Rebuilt from the server-updated pets, because the old entries hold the levels from
        // before the upgrade.
        m_equipedList.Clear();
        for (int i = 0; i < WarPetData.WarPetList.Count; i++)
        {
            m_equipedList.AddRange(WarPetData.WarPetList[i].EquipedList);
        }
        // Entries whose Guid is no longer found keep their old data. The list length never changes
        // here.
        for (int i = 0; i < m_showEquipList.Count; i++)
        {
            for (int j = 0; j < m_equipedList.Count; j++)
            {
                if (m_showEquipList[i].Guid == m_equipedList[j].Guid)
                {
                    m_showEquipList[i] = m_equipedList[j];
                    break;
                }
            }
        }
        m_noEquipTip.SetActive(m_showEquipList.Count <= 0);
        // Re-pointing the selection at the fresh entry lets the following SetStrengthenPanelInfo
        // or SetStarUpgradePanelInfo show the new levels.
        for (int i = 0; i < m_showEquipList.Count; i++)
        {
            if (m_showEquipList[i].Guid == m_curSelectEquipData.Guid)
            {
                m_curSelectEquipData = m_showEquipList[i];
                break;
            }
        }
        // Rows are matched by name rather than index, because a row's position and its list
        // position are only known to agree after a full rebuild.
        for (int i = 0; i < m_showEquipList.Count; i++)
        {
            for (int j = 0; j < m_gridTr.childCount; j++)
            {
                if (m_gridTr.GetChild(j).name.Equals(m_showEquipList[i].Guid.ToString()))
                {
                    SetShowEquip(m_gridTr.GetChild(j).gameObject, m_showEquipList[i]);
                    break;
                }
            }

        }

    }
    /// <summary>
    /// Full rebuild used after a tab switch. It re-sorts, keeps the selected Guid by re-pointing
    /// m_curSelectEquipData, and redraws rows by index, but does not change the selection
    /// highlight.
    /// </summary>
    private void UpdatePanelData()
    {
        m_showEquipList.Clear();
        m_equipedList.Clear();
        for (int i = 0; i < WarPetData.WarPetList.Count; i++)
        {
            m_equipedList.AddRange(WarPetData.WarPetList[i].EquipedList);
        }

        m_showEquipList.AddRange(m_equipedList);
        m_showEquipList.Sort(SortEquipItem);
        m_noEquipTip.SetActive(m_showEquipList.Count <= 0);
        // Reads m_curSelectEquipData.Guid, so a selection must already exist when this runs.
        for (int i = 0; i < m_showEquipList.Count; i++)
        {
            if (m_showEquipList[i].Guid == m_curSelectEquipData.Guid)
            {
                m_curSelectEquipData = m_showEquipList[i];
                break;
            }
        }
        // Same reuse-or-instantiate rule as UpdatePanel: row i gets entry i, and extra rows are
        // created only when the list outgrows the grid.
        for (int i = 0; i < m_showEquipList.Count; i++)
        {
            if (i > m_gridTr.childCount - 1)
            {
                GameObject go = Instantiate(m_equipPrefab, m_gridTr);
                SetShowEquip(go, m_showEquipList[i]);
            }
            else
            {
                SetShowEquip(m_gridTr.GetChild(i).gameObject, m_showEquipList[i]);
            }

        }
        m_grid.Reposition();
    }

    
    /// <summary>
    /// Fills one grid row. The Guid stored as the object name is the key that the click handler and
    /// the success refresh parse back, so it is set first.
    /// </summary>
    private void SetShowEquip(GameObject go, Shark.SMDWarPetEquipData equipData)
    {
        go.name = equipData.Guid.ToString();
        Transform tr = null;
        //名字
        tr = go.transform.Find("Name");
        if (tr != null)
        {
            tr.GetComponent<UILabel>().text = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(equipData.TabId).Name;
        }
        //强化等級
        tr = go.transform.Find("Level");
        if (tr != null)
        {
            // Strengthen tab shows a fixed prefix plus the strengthen level. The star tab shows a
            // tier text plus a position within the tier.
            if (m_curPanelIndex == 1)
            {
                if (!tr.gameObject.activeSelf)
                {
                    tr.gameObject.SetActive(true);
                }
                tr.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(30010020) + equipData.StrengthenLevel.ToString();
            }
            else
            {
                // Stars are grouped in threes. Stars 1–3 use one tier string, 4–6 another and 7
                // and up a third, and nNum is the position 1–3 within the tier. Example: star 5
                // gives the middle tier and 5 % 3 = 2; star 6 gives 6 % 3 = 0 and 6 / 3 = 2 > 0,
                // so nNum is 3.
                int olvStrId = -1;
                int chinaNumStrId = -1;
                int nNum = -1;
                if (equipData.StarLevel > 6)
                {
                    olvStrId = 30010042;
                }
                else if (equipData.StarLevel > 3)
                {
                    olvStrId = 30010041;
                }
                else
                {
                    olvStrId = 30010040;
                }
                // A multiple of three maps to position 3 unless the star level is 0. Star 0 sets
                // nNum to 0, and the label is then hidden.
                if (equipData.StarLevel % 3 == 0)
                {
                    if (equipData.StarLevel / 3 > 0)
                    {
                        nNum = 3;
                    }
                    else
                    {
                        nNum = 0;
                    }
                }
                else
                {
                    nNum = equipData.StarLevel % 3;
                }
                switch (nNum)
                {
                    case 1: chinaNumStrId = 30008182; break;
                    case 2: chinaNumStrId = 30008183; break;
                    case 3: chinaNumStrId = 30008184; break;
                }
                if (nNum == 0)
                {
                    tr.gameObject.SetActive(false);
                }
                else
                {
                    tr.gameObject.SetActive(true);
                    tr.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(olvStrId)
                        + StrDictionary.GetClientDictionaryString(chinaNumStrId);
                }
            }
            

        }
        //icon
        tr = go.transform.Find("ItemRoot/Item");
        if (tr != null)
        {
            // CheckAndAddComp attaches the item control on first use, so rows created from the
            // prefab work without it.
            CombatPetItemCtrl itemCtrl = CheckAndAddComp<CombatPetItemCtrl>(tr.gameObject);
            itemCtrl.SetItem(equipData, -1, -1, null, false);
            itemCtrl.IsShowBtn(false);
            // The equipped flag is based on membership in m_equipedList.
            itemCtrl.IsEquiped(m_equipedList.Contains(equipData));
        }
        //是否可升级
         tr = go.transform.Find("RedPoint");
         if (tr != null)
         {
            // The strengthen marker lights when a next-level row exists and the score covers its
            // CostExp. The missing row at max level hides it.
            if (m_curPanelIndex == 1)
            {
                // Table keys combine Component and level as Component * 1000 + level. Example:
                // Component 3 at strengthen level 7 looks up 3008 for the next level.
                Shark.Tab_WarPetEquipLevelUp nextLevelUpData = Shark.DataInstance<Shark.Tab_WarPetEquipLevelUp>.Instance.GetDataById(equipData.Component * 1000 + equipData.StrengthenLevel + 1);
                if (nextLevelUpData == null)
                {
                    tr.gameObject.SetActive(false);
                }
                else
                {
                    tr.gameObject.SetActive(WarPetData.EquipStrengthenScore >= nextLevelUpData.CostExp);
                }
            }
            else
            {
                // Same key scheme on the star table, with StarLevel + 1 as the target star.
                Shark.Tab_WarPetEquipStarLevelUp nextLevelUpData = Shark.DataInstance<Shark.Tab_WarPetEquipStarLevelUp>.Instance.GetDataById(
                    equipData.Component * 1000 + equipData.StarLevel + 1);
                if (nextLevelUpData == null)
                {
                    tr.gameObject.SetActive(false);
                }
                else
                {
                    // The marker needs the first cost item count to reach its required number and
                    // the star level to be below MaxStar. If a second cost exists, its count must
                    // also exceed the second required number.
                    bool bCanUpStar = false;
                    int costItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nextLevelUpData.CostItemIdList[0]);
                    Shark.Tab_WarPetEquip tabDB = Shark.DataInstance<Shark.Tab_WarPetEquip>.Instance.GetDataById(equipData.TabId);
                    // A negative second cost id means the step has only one cost item.
                    if (nextLevelUpData.CostItemIdList[1] < 0)
                    {
                        if (costItemCount >= nextLevelUpData.CostItemNumList[0] && equipData.StarLevel < tabDB.MaxStar)
                        {
                            bCanUpStar = true;
                        }
                    }
                    else
                    {
                        int cosItemCount1 = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nextLevelUpData.CostItemIdList[1]);
                        if (costItemCount >= nextLevelUpData.CostItemNumList[0] && cosItemCount1 > nextLevelUpData.CostItemNumList[1]
                            && equipData.StarLevel < tabDB.MaxStar)
                        {
                            bCanUpStar = true;
                        }
                    }
                    tr.gameObject.SetActive(bCanUpStar);

                }
            }
         }
        
        // Assigned with = rather than added, so redrawing the same row repeatedly leaves exactly
        // one click handler on it.
        UIEventListener.Get(go).onClick = OnShowEquipItemClick;
    }
    /// <summary>
    /// Clears every row's highlight before one row is marked, since the previously selected row is
    /// not tracked by index.
    /// </summary>
    private void SetAllShowEquipUnSelect()
    {
        for (int i = 0; i < m_gridTr.childCount; i++)
        {
            SetShowEquipSelectState(m_gridTr.GetChild(i), false);
        }
    }

    /// <summary>
    /// Toggles the Select and UnSelect children and recolors the Name and Level labels. Missing
    /// children are skipped.
    /// </summary>
    private void SetShowEquipSelectState(Transform go, bool isSelect)
    {
        Transform tr;
        tr = go.Find("Button/UnSelect");
        if (tr != null)
        {
            tr.gameObject.SetActive(!isSelect);
        }
        tr = go.Find("Button/Select");
        if (tr != null)
        {
            tr.gameObject.SetActive(isSelect);
        }
        tr = go.Find("Name");
        if (tr != null)
        {
            tr.GetComponent<UILabel>().color = isSelect ? Utils.GetColorByString("2D303C") : Utils.GetColorByString("DCE3EC");
        }
        tr = go.Find("Level");
        if (tr != null)
        {
            tr.GetComponent<UILabel>().color = isSelect ? Utils.GetColorByString("2D303C") : Utils.GetColorByString("4263DC");
        }
    }

    /// <summary>
    /// Tab header toggle between the InactiveBtn and ActivityBtn children of the given header.
    /// </summary>
    private void SetSelectBtnState(GameObject go, bool isSelect)
    {
        Transform tr;
        tr = go.transform.Find("InactiveBtn");
        if (tr != null)
        {
            tr.gameObject.SetActive(!isSelect);
        }
        tr = go.transform.Find("ActivityBtn");
        if (tr != null)
        {
            tr.gameObject.SetActive(isSelect);
        }
    }

    /// <summary>
    /// Fills the strengthen panel for the selected item. Pass false on the success path so the bar
    /// is left where it is and Update can animate from nOldExp to nNewExp.
    /// </summary>
    private void SetStrengthenPanelInfo(bool isSetExpBar = true)
    {
        if (m_curSelectEquipData == null)
        {
            return;
        }
        m_strengthenPanelShowEquipItem.SetItem(m_curSelectEquipData, -1, -1, null, false);
        m_strengthenPanelShowEquipItem.IsShowBtn(false);
        m_strengthenPanelShowEquipItem.IsEquiped(m_equipedList.Contains(m_curSelectEquipData));
        //下一級屬性，最大強化等級顯示
        bool bCanLevelUp = false;
        bool bCalStrengthenLevelUp = false;
        // Next-level row for the selected item. It is null at max strengthen level, which selects
        // the max-level layout below.
        Shark.Tab_WarPetEquipLevelUp nextLevelUpData = Shark.DataInstance<Shark.Tab_WarPetEquipLevelUp>.Instance.GetDataById(m_curSelectEquipData.Component * 1000 + m_curSelectEquipData.StrengthenLevel + 1);
        if (nextLevelUpData != null)
        {
             // The level-up button is enabled only when a next level exists and the score covers
             // its CostExp. Both flags are combined at the end.
             bCalStrengthenLevelUp = true;
             bCanLevelUp = WarPetData.EquipStrengthenScore >= nextLevelUpData.CostExp;

            //下一级属性显示

            m_strengthenCurAttrPanel.transform.localPosition = Vector3.zero;

            // Next-level layout: the next-attribute column, the level labels and the cost line are
            // shown and the max-level marker is hidden.
            m_strengthenNextAttrPanel.SetActive(true);
            m_strengthenMaxLevel.SetActive(false);
            m_strengthenLevelPanel.SetActive(true);

            //强化消耗货币
            m_strengthenCostMoney.transform.parent.gameObject.SetActive(true);
            // Strings are built with pooled StringBuilders, and each one is recycled right after
            // ToString before the next Get.
            StringBuilder sb = MyStrBuilder.Get();
            // The owned-score part gets a different color tag when the score is below the cost.
            // The slash and the required cost always use the second tag.
            sb.Append(WarPetData.EquipStrengthenScore < nextLevelUpData.CostExp ? "[F93F4C]" : "[FFEAC5]");
            sb.Append(Utils.GetBigValueString(WarPetData.EquipStrengthenScore));
            sb.Append("[FFEAC5]/");
            sb.Append(nextLevelUpData.CostExp);
            string s = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_strengthenCostMoney.text = s;

            m_strengthenBtnRoot.SetActive(true);

            //强化等级
            sb = MyStrBuilder.Get();
            sb.Append("+");
            sb.Append(m_curSelectEquipData.StrengthenLevel);
            s = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_strengthenCurLevel.text = s;
            sb = MyStrBuilder.Get();
            sb.Append("+");
            sb.Append(m_curSelectEquipData.StrengthenLevel + 1);
            s = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_strengthenNextLevel.text = s;

            //进度条
            if (isSetExpBar)
            {
                // Setting both to SkilledExp means Update sees no change and does not animate. The
                // bar is set directly instead. Example: SkilledExp 30 and LevelUpExp 120 give
                // 0.25.
                nOldExp = m_curSelectEquipData.SkilledExp;
                nNewExp = m_curSelectEquipData.SkilledExp;
                m_strengthenProgressBar.Set((float)m_curSelectEquipData.SkilledExp / (float)nextLevelUpData.LevelUpExp);
                // The bar effect is shown only while the bar has a positive fill.
                m_jinDuTiaoEffect.SetActive(m_strengthenProgressBar.value > 0);
            }
            
            m_progressBarShowNum.gameObject.SetActive(true);
            sb = MyStrBuilder.Get();
            sb.Append(m_curSelectEquipData.SkilledExp);
            sb.Append("/");
            sb.Append(nextLevelUpData.LevelUpExp);
            s = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_progressBarShowNum.text = s;

            // Shows up to three next-level attributes. Entries with a negative id or value are
            // hidden, and slots beyond the row's AttrIdList count keep whatever they showed
            // before.
            for (int i = 0; i < m_strengthenNextAttrDescList.Length; i++)
            {
                if (i < nextLevelUpData.AttrIdList.Count)
                {
                    int descStrId = nextLevelUpData.AttrIdList[i];
                    int value = nextLevelUpData.AttrValList[i];
                    if (descStrId < 0 || value < 0)
                    {
                        m_strengthenNextAttrDescList[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_strengthenNextAttrDescList[i].gameObject.SetActive(true);
                        // The attribute id is used both as a dictionary string id for the name and
                        // as an EPropertyType for value formatting.
                        m_strengthenNextAttrDescList[i].text = UITool.FormatAttrStr(StrDictionary.GetClientDictionaryString(descStrId), "：");
                        m_strengthenNextAttrValueList[i].text = UIManager.GetAttrValueTxt(value, (Shark.EPropertyType)descStrId, 0);
                    }

                }
            }
        }
        else
        {
            bCalStrengthenLevelUp = false;
            // Max-level layout: the current column moves to a fixed x offset, the bar is shown
            // full, and the cost line and buttons are hidden.
            m_strengthenCurAttrPanel.transform.localPosition = new Vector3(222, 0, 0);
            m_strengthenNextAttrPanel.SetActive(false);
            m_strengthenMaxLevel.SetActive(true);
            m_strengthenLevelPanel.SetActive(false);
            //强化消耗货币
            m_strengthenCostMoney.transform.parent.gameObject.SetActive(false);
            m_strengthenProgressBar.Set(1.0f);
            if (!m_jinDuTiaoEffect.activeSelf)
            {
                m_jinDuTiaoEffect.SetActive(true);
            }
            m_progressBarShowNum.gameObject.SetActive(false);

            m_strengthenBtnRoot.SetActive(false);
        }

       

        //当前属性
        if (m_curSelectEquipData.StrengthenLevel > 0)
        {
            // At level 1 and above, the current attributes come from the row keyed by the current
            // level itself.
            Shark.Tab_WarPetEquipLevelUp curLevelData = Shark.DataInstance<Shark.Tab_WarPetEquipLevelUp>.Instance
                .GetDataById(m_curSelectEquipData.Component * 1000 + m_curSelectEquipData.StrengthenLevel);
            if (curLevelData != null)
            {
                for (int i = 0; i < m_strengthenCurAttrDescList.Length; i++)
                {
                    if (i < curLevelData.AttrIdList.Count)
                    {
                        int descStrId = curLevelData.AttrIdList[i];
                        int value = curLevelData.AttrValList[i];
                        if (descStrId < 0 || value < 0)
                        {
                            m_strengthenCurAttrDescList[i].gameObject.SetActive(false);
                        }
                        else
                        {
                            m_strengthenCurAttrDescList[i].gameObject.SetActive(true);
                            m_strengthenCurAttrDescList[i].text = UITool.FormatAttrStr(StrDictionary.GetClientDictionaryString(descStrId), "：");
                            m_strengthenCurAttrValueList[i].text = UIManager.GetAttrValueTxt(value, (Shark.EPropertyType)descStrId, 0);
                        }

                    }
                }
            }
        }
        else
        {
            //当前为0级
            for (int i = 0; i < m_strengthenCurAttrDescList.Length; i++)
            {
                // At level 0 there is no current row, so the next level's attribute names are
                // shown with value 0 to show which stats the first strengthen will add.
                if (i < nextLevelUpData.AttrIdList.Count)
                {
                    int descStrId = nextLevelUpData.AttrIdList[i];
                    // With value fixed at 0, only a negative attribute id hides a slot in this
                    // branch.
                    int value =0;
                    if (descStrId < 0 || value < 0)
                    {
                        m_strengthenCurAttrDescList[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        m_strengthenCurAttrDescList[i].gameObject.SetActive(true);
                        m_strengthenCurAttrDescList[i].text = UITool.FormatAttrStr(StrDictionary.GetClientDictionaryString(descStrId), "：");
                        m_strengthenCurAttrValueList[i].text = UIManager.GetAttrValueTxt(value, (Shark.EPropertyType)descStrId, 0);
                    }

                }
            }
        }
        // During auto mode the single-strengthen button stays disabled so manual clicks cannot add
        // requests alongside the chain.
        if (!bIsAuto)
        {
            m_levelUpBtn.isEnabled = bCanLevelUp && bCalStrengthenLevelUp;

        }
        else
        {
            m_levelUpBtn.isEnabled = false;
        }
        // The auto button follows affordability alone, even while auto mode is running.
        m_autoLevelUpBtn.isEnabled = bCanLevelUp && bCalStrengthenLevelUp;
    }

    /// <summary>
    /// Fills the star panel. The left slot shows the current item, the right slot a preview at one
    /// star higher, and the costs come from the next star row.
    /// </summary>
    private void SetStarUpgradePanelInfo()
    {
        if (m_curSelectEquipData == null)
        {
            return;
        }
        m_StarUpgradeLeftEquipItem.SetItem(m_curSelectEquipData, -1, -1, null, false);
        m_StarUpgradeLeftEquipItem.IsShowBtn(false);
        m_StarUpgradeLeftEquipItem.IsEquiped(m_equipedList.Contains(m_curSelectEquipData));

        // A separate preview object so raising StarLevel does not change the selected item. It
        // copies Component, TabId, StrengthenLevel, Guid and SkilledExp.
        Shark.SMDWarPetEquipData nextStarLevelEquipData = new Shark.SMDWarPetEquipData();
        nextStarLevelEquipData.Component = m_curSelectEquipData.Component;
        nextStarLevelEquipData.TabId = m_curSelectEquipData.TabId;
        nextStarLevelEquipData.StrengthenLevel = m_curSelectEquipData.StrengthenLevel;
        nextStarLevelEquipData.Guid = m_curSelectEquipData.Guid;
        nextStarLevelEquipData.SkilledExp = m_curSelectEquipData.SkilledExp;
        nextStarLevelEquipData.StarLevel = m_curSelectEquipData.StarLevel + 1;

        m_StarUpgradeRighttEquipItem.SetItem(nextStarLevelEquipData, -1, -1, null, false);
        m_StarUpgradeRighttEquipItem.IsShowBtn(false);
        m_StarUpgradeRighttEquipItem.IsEquiped(m_equipedList.Contains(m_curSelectEquipData));

        Shark.Tab_WarPetEquipStarLevelUp nextLevelUpData = Shark.DataInstance<Shark.Tab_WarPetEquipStarLevelUp>.Instance.GetDataById(
            m_curSelectEquipData.Component * 1000 + m_curSelectEquipData.StarLevel + 1);
        // A next star row means another star can be bought. A missing row selects the max-star
        // layout, which shows the current star's attributes instead of costs.
        if (nextLevelUpData != null)
        {
            m_StarUpgradeMaxLevel.SetActive(false);
            m_StarUpgradeLeftEquipItemRoot.transform.localPosition = new Vector3(-168, 0, 0);
            m_StarUpgradeRighttEquipItemRoot.SetActive(true);
            m_starUpgradeCostItemShow.SetActive(true);
            m_starUpgradeBtnRoot.SetActive(true);

            // Starts true and is cleared by any cost the backpack cannot cover.
            bool bCanStarUpgrade = true;

            // A throwaway item carrying the cost id and the owned count, used only to drive the
            // cost widget's display.
            Games.Item.CItem tempItem = new Games.Item.CItem();
            tempItem.ItemId = nextLevelUpData.CostItemIdList[0];
            int nCostItem1Count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nextLevelUpData.CostItemIdList[0]);
            tempItem.ItemCount = nCostItem1Count;
            m_StarUpgradeLeftCostItem.ChangeItem(tempItem, bitNum);
            m_StarUpgradeLeftCostItem.SetBtnOnClickNoneBtn();
            // The owned count gets a different color tag when short. The required count always
            // uses the second tag.
            if (nCostItem1Count < nextLevelUpData.CostItemNumList[0])
            {
                bCanStarUpgrade = false;
                m_starUpgradeLeftCostItemNum.text = string.Format("[ff5d6bff]{0}[-][5fffb9ff]/{1}[-]", nCostItem1Count, nextLevelUpData.CostItemNumList[0]);
            }
            else
            {
                m_starUpgradeLeftCostItemNum.text = string.Format("[5fffb9ff]{0}[-][5fffb9ff]/{1}[-]", nCostItem1Count, nextLevelUpData.CostItemNumList[0]);
            }


            



            // The backpack count is read before the id is checked. When the id is negative the
            // item is replaced by null, the widget is locked and the count label is hidden.
            Games.Item.CItem tempItem1 = new Games.Item.CItem();
            tempItem1.ItemId = nextLevelUpData.CostItemIdList[1];
            int nCostItem2Count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(nextLevelUpData.CostItemIdList[1]);
            tempItem1.ItemCount = nCostItem2Count;
            if (nextLevelUpData.CostItemIdList[1] < 0)
            {
                tempItem1 = null;
            }
            m_StarUpgradeRightCostItem.ChangeItem(tempItem1, bitNum);
            m_StarUpgradeRightCostItem.SetBtnOnClickNoneBtn();
            if (nextLevelUpData.CostItemIdList[1] < 0)
            {
                m_StarUpgradeRightCostItem.SetLock(true);
                m_starUpgradeRightCostItemNum.gameObject.SetActive(false);
            }
            else
            {
                m_StarUpgradeRightCostItem.SetLock(false);
                m_starUpgradeRightCostItemNum.gameObject.SetActive(true);
            }
            // The second cost is checked only when its label is visible, which happens only when a
            // second cost id exists.
            if (m_starUpgradeRightCostItemNum.gameObject.activeSelf)
            {
                if (nCostItem2Count < nextLevelUpData.CostItemNumList[1])
                {
                    bCanStarUpgrade = false;
                    m_starUpgradeRightCostItemNum.text = string.Format("[ff5d6bff]{0}[-][5fffb9ff]/{1}[-]", nCostItem2Count, nextLevelUpData.CostItemNumList[1]);
                }
                else
                {
                    m_starUpgradeRightCostItemNum.text = string.Format("[5fffb9ff]{0}[-][5fffb9ff]/{1}[-]", nCostItem2Count, nextLevelUpData.CostItemNumList[1]);
                }
            }
            // The button reflects item costs only. The MaxStar limit is checked later in
            // OnStarUpgradeBtnClick.
            m_starUpGradeBtn.isEnabled = bCanStarUpgrade;

        }
        else
        {
            // The current star's row supplies the attributes shown at max star, following the same
            // negative-entry rules as the strengthen columns.
            Shark.Tab_WarPetEquipStarLevelUp curLevelData = Shark.DataInstance<Shark.Tab_WarPetEquipStarLevelUp>.Instance
                .GetDataById(m_curSelectEquipData.Component * 1000 + m_curSelectEquipData.StarLevel);
            if (curLevelData != null)
            {
                for (int i = 0; i < m_starUpgradeMaxAttrDescList.Length; i++)
                {
                    if (i < curLevelData.AttrIdList.Count)
                    {
                        int descStrId = curLevelData.AttrIdList[i];
                        int value = curLevelData.AttrValList[i];
                        if (descStrId < 0 || value < 0)
                        {
                            m_starUpgradeMaxAttrDescList[i].gameObject.SetActive(false);
                        }
                        else
                        {
                            m_starUpgradeMaxAttrDescList[i].gameObject.SetActive(true);
                            m_starUpgradeMaxAttrDescList[i].text = UITool.FormatAttrStr(StrDictionary.GetClientDictionaryString(descStrId), "：");
                            m_starUpgradeMaxAttrValueList[i].text = UIManager.GetAttrValueTxt(value, (Shark.EPropertyType)descStrId, 0);
                        }

                    }
                }
            }
            m_StarUpgradeMaxLevel.SetActive(true);
            m_StarUpgradeLeftEquipItemRoot.transform.localPosition = Vector3.zero;
            m_StarUpgradeRighttEquipItemRoot.SetActive(false);
            m_starUpgradeCostItemShow.SetActive(false);
            this.m_starUpgradeBtnRoot.SetActive(false);
        }

    }

   

    /// <summary>
    /// Handles server confirmation. It refreshes the data first so the panel methods read the new
    /// levels, then redraws and plays effects by type, and in auto mode sends the next request.
    /// </summary>
    private void OnStrengthenOrStarUpgradeSucess(int type, bool isLevelUp)
    {
        UpdatePanelAfterSuccess();
        
        switch (type)
        {
            case 1:
                // False keeps the bar in place. Setting nNewExp afterward creates the difference
                // that Update animates.
                SetStrengthenPanelInfo(false);

                nNewExp = m_curSelectEquipData.SkilledExp;
                // A level gain plays an extra pair of effects and sounds, while a plain experience
                // gain plays one effect.
                if (isLevelUp)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_QHCG_01_tip", m_strengthenEquipEffectRoot, 0,EFFECTGROUPNAME, 1200);
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22036);
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jindutiao_03_tip", m_expEffectRoot, 0,EFFECTGROUPNAME, 1000);
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22035);
                }
                else
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_QHCG_02_tip", m_strengthenEquipEffectRoot, 0, EFFECTGROUPNAME, 700);
                    GameManager.gameManager.SoundManager.PlaySoundEffect(22035);
                    
                }
                break;
            // Star upgrade: the panel is redrawn for the new star and the item-use effect plays on
            // the first cost slot.
            case 2:
                SetStarUpgradePanelInfo();
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_ZCshengxing_01", m_starUpgradeEquipEffectRoot, 0,EFFECTGROUPNAME, 1500);

                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", this.m_StarUpgradeLeftCostItem.gameObject, 0, EFFECTGROUPNAME, 1000);
                GameManager.gameManager.SoundManager.PlaySoundEffect(21027);
                // The row keyed by the new StarLevel is the one that was just paid for, since each
                // star's row holds the cost of reaching it. Its second cost id decides whether the
                // second slot also gets the effect.
                Shark.Tab_WarPetEquipStarLevelUp nextLevelUpData = Shark.DataInstance<Shark.Tab_WarPetEquipStarLevelUp>.Instance.GetDataById(
                   m_curSelectEquipData.Component * 1000 + m_curSelectEquipData.StarLevel);
                if (nextLevelUpData != null)
                {
                    if (nextLevelUpData.CostItemIdList[1] > 0)
                    {
                        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_djshiyong_01_Tip", this.m_StarUpgradeRightCostItem.gameObject, 0, EFFECTGROUPNAME, 1000);
                    }
                }

                break;
        }
        // Chaining point of auto mode. ConfirmLevelUp stops the chain by cancelling when
        // CanLevelUp fails.
        if (bIsAuto)
        {

            ConfirmLevelUp();
        }


    }

    /// <summary>
    /// Row click handler. The Guid comes from the object name, and names that do not parse are
    /// ignored.
    /// </summary>
    private void OnShowEquipItemClick(GameObject go)
    {
        long guid = -1;
        if (!long.TryParse(go.name, out guid))
        {
            return;
        }
        // Re-selecting the same Guid returns before any sound, cancel or redraw.
        if (m_curSelectEquipGuid == guid)
        {
            return;
        }

        m_curSelectEquipGuid = guid;
        // Switching items stops auto mode so the chain does not continue on a different item.
        if (bIsAuto)
        {
            IsOnclickCancleBtn = true;
            OnCancleAutoLevelUp();
        }

        // The first call only arms the sound, so the automatic selection on open is silent.
        if (m_canplayListItemSound)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
        else
        {
            m_canplayListItemSound = true;
        }

        // If no entry matches the Guid, m_curSelectEquipData keeps its previous value.
        for (int i = 0; i < m_showEquipList.Count; i++)
        {
            if (m_showEquipList[i].Guid == guid)
            {
                m_curSelectEquipData = m_showEquipList[i];
                break;
            }
        }
        SetAllShowEquipUnSelect();
        SetShowEquipSelectState(go.transform, true);
        // Only the active tab's detail panel is filled. The other one is filled when its tab is
        // opened.
        if (m_curPanelIndex == 1)
        {
            SetStrengthenPanelInfo();
        }
        else if (m_curPanelIndex == 2)
        {
            SetStarUpgradePanelInfo();
        }

    }


    #endregion
    #region Click
    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.CloseUI(UIInfo.CombatPetEquipStrengthenPanel);
    }

    /// <summary>
    /// Switches to the strengthen tab. It returns early if the tab is already active, and the
    /// no-equipment layout is used when nothing is selected.
    /// </summary>
    private void OnStrengthenListSelectBtnClick()
    {
        if (m_curPanelIndex == 1)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        m_curPanelIndex = 1;
        m_panelTitle.text = StrDictionary.GetClientDictionaryString(30010003);
        SetSelectBtnState(m_strengthenBtnList, true);
        SetSelectBtnState(m_starUpgradeBtnList, false);
        if (m_curSelectEquipData == null)
        {
            m_noEquipPanel.SetActive(true);
            m_strengthenPanel.SetActive(false);
            m_starUpgradePanel.SetActive(false);
        }
        else
        {
            m_noEquipPanel.SetActive(false);
            m_strengthenPanel.SetActive(true);
            m_starUpgradePanel.SetActive(false);
            SetStrengthenPanelInfo();
        }
        // The tip label belongs to the star tab, so it is hidden here in both branches.
        m_panelTips.gameObject.SetActive(false);
        // Rebuilds the rows so the level text and red points follow the strengthen rules.
        UpdatePanelData();
    }

    /// <summary>
    /// Switches to the star tab. Auto strengthen is cancelled first because its chain only sends
    /// strengthen requests.
    /// </summary>
    private void OnStarUpgradeListSelectBtnClick()
    {
        if (m_curPanelIndex == 2)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (bIsAuto)
        {
            IsOnclickCancleBtn = true;
            OnCancleAutoLevelUp();
        }
        m_curPanelIndex = 2;
        m_panelTitle.text = StrDictionary.GetClientDictionaryString(30010022);
        SetSelectBtnState(m_strengthenBtnList, false);
        SetSelectBtnState(m_starUpgradeBtnList, true);
        if (m_curSelectEquipData == null)
        {
            m_noEquipPanel.SetActive(true);
            m_panelTips.gameObject.SetActive(false);
            m_strengthenPanel.SetActive(false);
            m_starUpgradePanel.SetActive(false);
        }
        else
        {
            m_noEquipPanel.SetActive(false);
            m_panelTips.gameObject.SetActive(true);
            m_strengthenPanel.SetActive(false);
            m_starUpgradePanel.SetActive(true);
            SetStarUpgradePanelInfo();
        }
        UpdatePanelData();
    }

    /// <summary>
    /// Sends one strengthen request. Clearing the cancel flag lets Update animate the gain that the
    /// success event will report.
    /// </summary>
    private void OnStrengthenBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        IsOnclickCancleBtn = false;
        ConfirmLevelUp();
    }


    /// <summary>
    /// Starts auto mode. It swaps the auto button for the cancel button, disables single strengthen
    /// and sends the first request; later ones come from the success handler.
    /// </summary>
    private void OnAutoStrengthenBtnClick()
    { 
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        bIsAuto = true;
        IsOnclickCancleBtn = false;
        m_levelUpBtn.isEnabled = false;
        m_autoLevelUpBtnGo.gameObject.SetActive(false);
        m_cancleAutoLevelUpBtnGo.gameObject.SetActive(true);

        ConfirmLevelUp();
    }

    private void OnAutoStrengthenCancleBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        IsOnclickCancleBtn = true;
        OnCancleAutoLevelUp();
    }

    /// <summary>
    /// Ends auto mode and restores the buttons, then recomputes their enabled state with the same
    /// score-against-CostExp rule as SetStrengthenPanelInfo. It reads m_curSelectEquipData, so a
    /// selection must exist.
    /// </summary>
    private void OnCancleAutoLevelUp()
    {
        bIsAuto = false;
        m_levelUpBtn.isEnabled = true;
        m_autoLevelUpBtnGo.gameObject.SetActive(true);
        m_cancleAutoLevelUpBtnGo.gameObject.SetActive(false);

        bool bCanLevelUp = false;
        bool bCalStrengthenLevelUp = false;
        Shark.Tab_WarPetEquipLevelUp nextLevelUpData = Shark.DataInstance<Shark.Tab_WarPetEquipLevelUp>.Instance.GetDataById(m_curSelectEquipData.Component * 1000 + m_curSelectEquipData.StrengthenLevel + 1);
        if (nextLevelUpData != null)
        {
            bCalStrengthenLevelUp = true;
            bCanLevelUp = WarPetData.EquipStrengthenScore >= nextLevelUpData.CostExp;
            
        }
        else
        {
            bCalStrengthenLevelUp = false;
        }
        // This overrides the unconditional enable above, so both buttons stay disabled at max
        // level or when the score is short.
        m_levelUpBtn.isEnabled = bCanLevelUp && bCalStrengthenLevelUp;
        m_autoLevelUpBtn.isEnabled = bCanLevelUp && bCalStrengthenLevelUp;
    }

    /// <summary>
    /// Sends a strengthen request after CanLevelUp passes. A failed check during auto mode cancels
    /// it, which is how the chain ends at max level or when the score runs out.
    /// </summary>
    private void ConfirmLevelUp()
    {
        if (!CanLevelUp())
        {
            if (bIsAuto)
            {
                IsOnclickCancleBtn = true;
                OnCancleAutoLevelUp();
            }
            return;
        }
        Shark.CG_StrengthenLevelUp msg = new Shark.CG_StrengthenLevelUp();
        msg.Type = 1;

        // The owning war pet is found by scanning each pet's EquipedList. It stays -1 if none
        // holds the item, and the last match wins.
        long warPetGuid = -1;
        if (m_showEquipList.Contains(m_curSelectEquipData))
        {
            for (int j = 0; j < WarPetData.WarPetList.Count; j++)
            {
                if (WarPetData.WarPetList[j].EquipedList.Contains(m_curSelectEquipData))
                {
                    warPetGuid = WarPetData.WarPetList[j].Guid;
                }
            }
        }
        msg.WarPetGuid = warPetGuid;
        // The item Guid comes from the stored selection Guid rather than from
        // m_curSelectEquipData.
        msg.EquipGuid = m_curSelectEquipGuid;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Sends a star-upgrade request. At or above MaxStar it shows a tip and sends nothing. Item
    /// costs are not rechecked here; the button's enabled state covers them.
    /// </summary>
    private void OnStarUpgradeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_curSelectEquipData.StarLevel >= DataInstance<Tab_WarPetEquip>.Instance.GetDataById(m_curSelectEquipData.TabId).MaxStar)
        {
            MessageTipManager.ShowTips(30010049);
            return;
        }
        Shark.CG_StrengthenLevelUp msg = new Shark.CG_StrengthenLevelUp();
        msg.Type = 2;
        long warPetGuid = -1;
        if (m_showEquipList.Contains(m_curSelectEquipData))
        {
            for (int j = 0; j < WarPetData.WarPetList.Count; j++)
            {
                if (WarPetData.WarPetList[j].EquipedList.Contains(m_curSelectEquipData))
                {
                    warPetGuid = WarPetData.WarPetList[j].Guid;
                }
            }
        }
        msg.WarPetGuid = warPetGuid;
        msg.EquipGuid = m_curSelectEquipGuid;
        NetworkSystem.Instance.SendMessage(msg);

    }

    //排序
    private int SortEquipItem(SMDWarPetEquipData vItem1, SMDWarPetEquipData vItem2)
    {
        // Comparison for List.Sort. An item with no table row sorts after the other, checking the
        // first item before the second. Then higher Quality comes first, then lower equip
        // Component, then higher strengthen level, then lower table Component. Example: same
        // Quality with Components 2 and 5 puts 2 first.
        Tab_WarPetEquip tabItem1 = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vItem1.TabId);
        if (tabItem1 == null)
        {
            return 1;
        }
        Tab_WarPetEquip tabItem2 = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(vItem2.TabId);
        if (tabItem2 == null)
        {
            return -1;
        }
        //品阶
        if ((int)tabItem1.Quality != (int)tabItem2.Quality)
        {
            // Negative means vItem1 first, so the larger Quality is placed earlier.
            if ((int)tabItem1.Quality > (int)tabItem2.Quality)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        //战宠Id
        if (vItem1.Component != vItem2.Component)
        {
            // Ascending order on the equip's Component.
            if (vItem1.Component > vItem2.Component)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
        //强化等级
        if (vItem1.StrengthenLevel != vItem2.StrengthenLevel)
        {
            // Descending order on strengthen level, so more strengthened items rise.
            if (vItem1.StrengthenLevel > vItem2.StrengthenLevel)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }

        //部位
        if (tabItem1.Component != tabItem2.Component)
        {
            // Last key is the table's Component. Items equal on all keys compare as 0.
            if (tabItem1.Component > tabItem2.Component)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
        // Equal on every key. Because List.Sort is unstable, such items may swap places between
        // rebuilds.
        return 0;
    }

    /// <summary>
    /// Gate for each strengthen request. It needs a selection with a table row, the current level's
    /// row when the level is above 0, a next-level row, and enough score for its CostExp.
    /// </summary>
    private bool CanLevelUp()
    {
        if (m_curSelectEquipData == null)
        {
            return false;
        }
        // The level-table keys here are built from the table row's Component, using the same *1000
        // scheme as elsewhere.
        Tab_WarPetEquip tabDB = DataInstance<Tab_WarPetEquip>.Instance.GetDataById(m_curSelectEquipData.TabId);
        if (tabDB == null)
        {
            return false;
        }
        if (m_curSelectEquipData.StrengthenLevel > 0)
        {
            Tab_WarPetEquipLevelUp curLevelDB = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById(tabDB.Component * 1000 + m_curSelectEquipData.StrengthenLevel);
            if (curLevelDB == null)
            {
                return false;
            }
        }
        Tab_WarPetEquipLevelUp nextLevelUpDataDB = DataInstance<Tab_WarPetEquipLevelUp>.Instance.GetDataById(tabDB.Component * 1000 + m_curSelectEquipData.StrengthenLevel + 1);
        if (nextLevelUpDataDB == null)
        {
            return false;
        }
        int haveItemCount = WarPetData.EquipStrengthenScore;
        int costItemCount = nextLevelUpDataDB.CostExp;
        // The score must be at least CostExp; equal is enough.
        if (haveItemCount < costItemCount)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Sets the tab-header markers from WarPetData's own checks. It runs on Awake and whenever the
    /// red-point event fires.
    /// </summary>
    private void CheckRedPoint()
    {
        m_strengthenRedPoint.SetActive(WarPetData.CanShowWarPetEquipStrengthenRedPoint());
        m_starUpgradeRedPoint.SetActive(WarPetData.CanShowWarPetEquipStarUpgradeRedPoint());
    }

    #endregion
    /// <summary>
    /// Animation state: nOldExp and nNewExp are the last shown and latest raw experience. fOld is
    /// the fraction on the bar and fNow the target fraction.
    /// </summary>
    private int nOldExp = -1;
    private int nNewExp = 0;
    public float fOld = 0;
    public  float fNow = 0;
    /// <summary>
    /// Per-frame bar animation, active only on the strengthen tab with a selected item below max
    /// level.
    /// </summary>
    public override void Update()
    {
        if (m_curPanelIndex == 1)
        {
            if (m_curSelectEquipData == null)
            {
                return;
            }
             // Looked up every frame from the current data, so after a level-up both fractions use
             // the new level's LevelUpExp.
             Shark.Tab_WarPetEquipLevelUp nextLevelUpData = Shark.DataInstance<Shark.Tab_WarPetEquipLevelUp>.Instance.GetDataById(m_curSelectEquipData.Component * 1000 + m_curSelectEquipData.StrengthenLevel + 1);
            if (nextLevelUpData == null)
            {
                return;
            }
            // Cancel mode snaps the bar to the latest experience and marks it seen, so no
            // animation is left pending.
            if (IsOnclickCancleBtn)
            {
                fOld = nNewExp / (float)nextLevelUpData.LevelUpExp; 
                fNow = fOld;
                nOldExp = nNewExp;
                UpdateExp(fOld);
            }
            else
            {
                // A new experience value starts an animation from the old fraction to the new one.
                if (nOldExp != nNewExp)
                {
                    fOld = nOldExp / (float)nextLevelUpData.LevelUpExp;
                    fNow = nNewExp / (float)nextLevelUpData.LevelUpExp;
                    nOldExp = nNewExp;

                    // A target below the start means the experience wrapped through a level-up.
                    // The bar first fills to 1, then restarts. Example with LevelUpExp 100: old 80
                    // and new 20 give fOld 0.8 and fNow 0.2, so fNow becomes 1.
                    if (fOld > fNow)
                    {
                        fNow = 1;
                    }
                }
                // Advances by half a bar per second, so a full bar takes about two seconds.
                if (fOld < fNow)
                {
                    fOld += Time.deltaTime * 0.5f;
                    // Clamped to the target except when the target is 1, so fOld can pass 1 and
                    // trigger the wrap branch below.
                    if (fNow != 1 && fOld > fNow)
                    {
                        fOld = fNow;
                    }
                    UpdateExp(fOld);
                }
                // After a wrap, the bar restarts at 0 and aims at the new experience fraction. In
                // the example above it then grows from 0 to 0.2.
                if (fOld >= 1)
                {
                    fNow = nNewExp / (float)nextLevelUpData.LevelUpExp;
                    fOld = 0;
                    UpdateExp(fOld);
                
                }
            }
        }
    }
    /// <summary>
    /// Applies a fill value to the bar and keeps the bar effect visible only while the fill is
    /// above zero.
    /// </summary>
    public void UpdateExp(float nExp)
    {
        m_strengthenProgressBar.value = nExp;
        // SetActive is called only when the wanted state differs from the current one, which
        // avoids a call every frame during animation.
        if(m_jinDuTiaoEffect.activeSelf != m_strengthenProgressBar.value > 0)
        {
            m_jinDuTiaoEffect.SetActive(m_strengthenProgressBar.value > 0);
        }
    }
 
}
