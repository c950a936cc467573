/*
 * Drives a screen that lists every Tab_ShenShouBase row on the left and, for the chosen id
 * (CurId), shows five equipment slots, attributes, skills and select/unselect buttons, plus a bag
 * popup and a popup for raising the select count. The bag popup filters and sorts
 * ShenShouData.ShenShouBagList. Awake binds widgets by index, wires clicks, builds effect objects,
 * picks the first id, fills the left list and the recycled bag list, then simulates a click on
 * that row. Button handlers mostly send network requests instead of changing data. CEventManager
 * events then redraw the screen from the shared ShenShouData, using CurId, the quality and star
 * masks and CurSelectComponent.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Shark;
using UnityEngine;
using UnityEngine.Serialization;

// 神兽图鉴 
public class ShenShouUnitUILogic : ComponentBase
{
    #region serial

    /// <summary>
    /// Each serialized reference in this region is assigned again by InitBind from the attribute
    /// list's object list during Awake, so the values that InitBind writes are the ones the rest of
    /// the class uses.
    /// </summary>
    [FormerlySerializedAs("ShenShouUnit")] [SerializeField]
    private GameObject ShenShouUnit;

    [FormerlySerializedAs("UnitList")] [SerializeField]
    private UIGrid UnitList;

    [FormerlySerializedAs("ScrollView")] [SerializeField]
    private UIScrollView ScrollView;

    /// <summary>
    /// Not serialized; InitBind fills it. Slot i shows the equipped item whose table Component
    /// equals i + 1, so Component 1 lands in slot 0 and Component 5 in slot 4.
    /// </summary>
    private ShenShouItemCtrl[] EquipList = new ShenShouItemCtrl[5];

    [FormerlySerializedAs("Icon")] [SerializeField]
    private GrayUISprite Icon;

    [FormerlySerializedAs("SelectCount")] [SerializeField]
    private UILabel SelectCount;

    [FormerlySerializedAs("FullSelectBg")] [SerializeField]
    private GameObject FullSelectBg;

    [FormerlySerializedAs("UnFullSelectBg")] [SerializeField]
    private GameObject UnFullSelectBg;

    [FormerlySerializedAs("EquipDesc")] [SerializeField]
    private UILabel EquipDesc;
    #region attr

    [FormerlySerializedAs("ActiveAttrList")] [SerializeField]
    private Transform ActiveAttrList;

    [FormerlySerializedAs("InActiveAttrList")] [SerializeField]
    private Transform InActiveAttrList;

    #endregion
    [FormerlySerializedAs("SkillList")] [SerializeField]
    private UIGrid SkillList;

    [FormerlySerializedAs("SkillUnit")] [SerializeField]
    private GameObject SkillUnit;

    [FormerlySerializedAs("SelectBtn")] [SerializeField]
    private UIButton SelectBtn;

    [FormerlySerializedAs("UnSelectBtn")] [SerializeField]
    private GameObject UnSelectBtn;
    [FormerlySerializedAs("BagRedPoint")] [SerializeField]
    private GameObject BagRedPoint;

    [FormerlySerializedAs("SelectRedPoint")] [SerializeField]
    private GameObject SelectRedPoint;

    [FormerlySerializedAs("AddSelectCountPanel")] [SerializeField]
    private GameObject AddSelectCountPanel;

    [FormerlySerializedAs("AddSelectDesc")] [SerializeField]
    private UILabel AddSelectDesc;

    [FormerlySerializedAs("AddSelectItem")] [SerializeField]
    private UIItemCtrl AddSelectItem;

    [FormerlySerializedAs("AddSelectBtn")] [SerializeField]
    private UIButton AddSelectBtn;

    [FormerlySerializedAs("BagPanel")] [SerializeField]
    private GameObject BagPanel;

    /// <summary>
    /// The same five slot positions as EquipList, drawn inside the bag popup and matched to
    /// equipment by the same Component rule in ResetBagEquipPanel.
    /// </summary>
    private ShenShouItemCtrl[] BagEquipList = new ShenShouItemCtrl[5];

    [FormerlySerializedAs("BagIcon")] [SerializeField]
    private GrayUISprite BagIcon;

    [FormerlySerializedAs("BagDesc")] [SerializeField]
    private UILabel BagDesc;

    [FormerlySerializedAs("BagItemList")] [SerializeField]
    private WrapScrollViewContent BagItemList;

    [FormerlySerializedAs("BagItemUnit")] [SerializeField]
    private GameObject BagItemUnit;

    [FormerlySerializedAs("QualityScrollView")] [SerializeField]
    private UIScrollView QualityScrollView;

    [FormerlySerializedAs("QualityMaskList")] [SerializeField]
    private Transform QualityMaskList;

    [FormerlySerializedAs("BagQuality")] [SerializeField]
    private UILabel BagQuality;

    [FormerlySerializedAs("SelectQualityPanel")] [SerializeField]
    private GameObject SelectQualityPanel;

    [FormerlySerializedAs("StarMaskList")] [SerializeField]
    private Transform StarMaskList;

    [FormerlySerializedAs("StarScrollView")] [SerializeField]
    private UIScrollView StarScrollView;

    [FormerlySerializedAs("BagStarCount")] [SerializeField]
    private UILabel BagStarCount;

    [FormerlySerializedAs("SelectStartCountPanel")] [SerializeField]
    private GameObject SelectStartCountPanel;

    [FormerlySerializedAs("QuickUnEquipBtn")] [SerializeField]
    private UIButton QuickUnEquipBtn;

    #region special effect

    [FormerlySerializedAs("EquipEffectPrefab")] [SerializeField]
    private GameObject EquipEffectPrefab = null;

    /// <summary>
    /// One parent per slot, in the same order as EquipList; Awake creates one EquipEffect instance
    /// under each.
    /// </summary>
    [FormerlySerializedAs("EquipEffectParent")] [SerializeField]
    private Transform[] EquipEffectParent = new Transform[5];

    [FormerlySerializedAs("SelectEffectParent")] [SerializeField]
    private Transform SelectEffectParent = null;

    [FormerlySerializedAs("ActiveEffectPrefab")] [SerializeField]
    private GameObject ActiveEffectPrefab = null;

    [FormerlySerializedAs("BagEquipEffectPrefab")] [SerializeField]
    private GameObject BagEquipEffectPrefab = null;

    /// <summary>
    /// Per-slot parents for the bag popup; each receives two instances, a highlight effect and a
    /// normal effect, which ShowBagEffect toggles.
    /// </summary>
    [FormerlySerializedAs("BagEquipEffectParent")] [SerializeField]
    private Transform[] BagEquipEffectParent = new Transform[5];

    [FormerlySerializedAs("BagSelectEffectParent")] [SerializeField]
    private Transform BagSelectEffectParent = null;

    [FormerlySerializedAs("BagActiveEffectParent")] [SerializeField]
    private Transform BagActiveEffectParent = null;

    [FormerlySerializedAs("BagActiveEffectPrefab")] [SerializeField]
    private GameObject BagActiveEffectPrefab = null;

    #endregion
    #endregion

    #region sel
    // 属性数据列表
    AttributeList m_attrlist;

    // 装备品质下拉按钮特效
    private GameObject m_qualityArrow;

    private GameObject m_qualityArrowOpened;

    // 装备星级下拉按钮特效
    private GameObject m_starArrow;

    private GameObject m_starArrowOpened;

    /// <summary>
    /// Bound to attribute-list button 1 in InitClick; ResetSelectCount hides it once the select
    /// count reaches 10.
    /// </summary>
    private UIButton m_addSelectCountBtn;

    #endregion

    // 属性
    private ShenShouData ShenShouData
    {
        // Read through on every access, so each redraw sees the pool's current data rather than a
        // copy held by this component.
        get { return GameManager.gameManager.PlayerDataPool.ShenShouData; }
    }

    // 当前选中的神兽Id
    private int CurId = -1;

    // 背包筛选的品质
    private int QualityMask = -1;

    // 背包筛选的星级
    private int StarMask = -1;

    // 在背包里的筛选部位
    private int CurSelectComponent = -1;

    // 背包列表(筛选后得到的)
    private List<SMDShenShouItem> BagList = new List<SMDShenShouItem>();

    #region effects
    // 神兽部件特效
    private GameObject[] EquipEffect = new GameObject[5];

    // 神兽激活特效
    private GameObject ActiveEffect = null;

    // 背包界面部件特效
    private GameObject[] BagEquipEffect = new GameObject[5];

    // 正常部件
    private GameObject[] BagEquipEffectNormal = new GameObject[5];

    /// <summary>
    /// Assigned from index 75 in InitBind and instantiated once per bag slot as the normal effect
    /// that ShowBagEffect shows on filled slots that are not highlighted.
    /// </summary>
    private GameObject BagquipEffectNormalPrefab = null;

    // 背包界面神兽激活特效
    private GameObject BagActiveEffect = null;

    /// <summary>
    /// Handle of the delayed InitEquipPanel started after a select; OnDisable and a switch to
    /// another unit stop it so that the delayed redraw does not run after either.
    /// </summary>
    private Coroutine m_UnitEffectCor;

    #endregion

    /// <summary>
    /// Computed once in Awake and passed to AddSelectItem.ChangeItem whenever the add-select popup
    /// is filled.
    /// </summary>
    private int m_BitNum = 0;
    /// <summary>
    /// Holds the id of the last clicked row, not a list index; a click on the same id is ignored
    /// until OnEnable resets this to -1.
    /// </summary>
    private int m_lastSelectShenShouIndex = -1;
    /// <summary>
    /// Guards ShowBagPanel so a second open request while the popup is up does nothing; only the
    /// bag close button clears it.
    /// </summary>
    private bool m_isShowingEquipBag = false;
    #region loop item
    [FormerlySerializedAs("WrapSVContentObj")] [SerializeField] private GameObject WrapSVContentObj = null;
    /// <summary>
    /// Created in InitLoopItemList on WrapSVContentObj, which InitBind sets to the same object as
    /// BagItemList.
    /// </summary>
    private ItemWrapScrollViewContent WrapSVContent = null;
    /// <summary>
    /// Cell size passed to the wrap content's Init.
    /// </summary>
    private int nItemSize = 40;
    /// <summary>
    /// Number of physical cells created in CreateItemObj; OnGotoBack refills them with whatever
    /// logical index they scroll to, up to 99999 indexes.
    /// </summary>
    private int nActualCount = 35;

	#endregion
	/// <summary>
	/// The order of steps matters: InitBind must set m_attrlist, prefabs and parents before
	/// InitClick and the effect loops use them, CurId must exist before InitLeftList computes its
	/// scroll offset, and BagList must be filled before InitLoopItemList reads it.
	/// </summary>
	public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(8001);
        InitBind();
        InitClick();

        // One slot effect per equipment slot, created hidden; InitEquipPanel later shows each one
        // only when its slot holds an item.
        for (int i = 0; i < EquipEffect.Length; i++)
        {
            EquipEffect[i] = Instantiate<GameObject>(EquipEffectPrefab, EquipEffectParent[i].transform);
            EquipEffect[i].SetActive(false);
        }

        ActiveEffect = Instantiate<GameObject>(ActiveEffectPrefab, SelectEffectParent);
        ActiveEffect.SetActive(false);

        // Each bag slot gets two instances under the same parent, the highlight effect and the
        // normal effect; ShowBagEffect and ShowBagActiveEffect decide which of the two is visible.
        for (int i = 0; i < BagEquipEffect.Length; i++)
        {
            BagEquipEffect[i] = Instantiate<GameObject>(BagEquipEffectPrefab, BagEquipEffectParent[i].transform);
            BagEquipEffect[i].SetActive(false);


            BagEquipEffectNormal[i] = Instantiate<GameObject>(BagquipEffectNormalPrefab, BagEquipEffectParent[i].transform);
            BagEquipEffectNormal[i].SetActive(false);
        }

        BagActiveEffect = Instantiate<GameObject>(BagActiveEffectPrefab, BagSelectEffectParent);
        BagActiveEffect.SetActive(false);

        // Picks the starting unit before the left list is built, so InitLeftList can find its row
        // position and scroll to it.
        CurId = GetInitCurId();
        InitLeftList();
        BagList.Clear();
        // Sorts the shared bag list in place; CurSelectComponent is still -1 here, so SortBagItem
        // orders by quality, star, level and then component only.
        ShenShouData.ShenShouBagList.Sort(SortBagItem);
        BagList.AddRange(ShenShouData.ShenShouBagList);
        InitLoopItemList();

        // 初始选项
        GameObject selectGO = UnitList.transform.GetChild(0).gameObject;
        // InitLeftList names each row after its table id, so finding CurId as a child name locates
        // its row; if no row matches, the first row is kept.
        Transform trans = UnitList.transform.Find(CurId.ToString());
        if (trans != null)
        {
            selectGO = trans.gameObject;
        }
        // Called directly, so no click sound plays; because m_lastSelectShenShouIndex is still -1
        // the call is not ignored, and it highlights the row and draws the equipment, attribute
        // and red point state.
        OnShenShouUnitBtnClick(selectGO);
        
        // Called from Awake, not from OnEnable; every registration here is undone in OnDestroy, so
        // the handlers stay bound while the object is disabled.
        HandelOnEnable();
        Start();
    }
    private void Start()
    {
        BagPanel.SetActive(false);
        // Only the last decimal digit of the cached value is tested; 11, the value
        // OnShowAddSelectCountBtnClick passes to AddCacheUIInfo, gives 11 % 10 = 1 and leads to
        // the add-select popup being opened again here.
        int nCacheUIId = UIManager.GetCacheUIInfo() % 10;
        if (nCacheUIId == 1)
        {
            OnShowAddSelectCountBtnClick(null);
        }
    }

    private void HandelOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddorDeleteShenShouItem, OnAddorDeleteShenShouItem);
        CEventManager.Instance.RegisterEvent<long, bool, int>(EEventType.Event_EquipShenShouItem, OnEquipOrUnEquip);
        CEventManager.Instance.RegisterEvent(EEventType.Event_QuickUnEquipShenShou, OnQuickUnEquip);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SelectShenShou, OnSelectorUnSelect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_AddShenShouSelectCount, OnAddShenShouMaxSelectCount);
        CEventManager.Instance.RegisterEvent<GameObject>(EEventType.Event_ShowAddShenShouSelectCountPanel, OnShowAddSelectCountBtnClick);
    }

    /// <summary>
    /// Clears the repeated-click guard so the next row click always redraws, then redraws the
    /// panels from current data because events may have changed it while disabled.
    /// </summary>
    public override void OnEnable()
    {
        m_lastSelectShenShouIndex = -1;
        ActiveEffect.SetActive(false);
        InitEquipPanel();
        InitAttrPanel();
        UpdateRedPoint();
    }

    /// <summary>
    /// Stops a pending RefreshEquipAfterSelect so it does not redraw while the object is inactive.
    /// </summary>
    public override void OnDisable()
    {
        if (m_UnitEffectCor != null)
            StartCoroutineManager.inst.StopCor(m_UnitEffectCor);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddorDeleteShenShouItem, OnAddorDeleteShenShouItem);
        CEventManager.Instance.UnRegisterEvent<long, bool, int>(EEventType.Event_EquipShenShouItem, OnEquipOrUnEquip);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_QuickUnEquipShenShou, OnQuickUnEquip);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SelectShenShou, OnSelectorUnSelect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_AddShenShouSelectCount, OnAddShenShouMaxSelectCount);
        CEventManager.Instance.UnRegisterEvent<GameObject>(EEventType.Event_ShowAddShenShouSelectCountPanel, OnShowAddSelectCountBtnClick);

        ActiveEffect.SetActive(false);
    }
	
    /// <summary>
    /// Attribute-list buttons 1 to 14 are bound by position here, so their order in the prefab must
    /// stay in step with this method.
    /// </summary>
    private void InitClick()
    {
        List<UIButton> lstUIButton = m_attrlist.m_lstUIButton;
        // Kept in a field because ResetSelectCount shows or hides this button as the select count
        // changes.
        m_addSelectCountBtn = lstUIButton[1];
        UIEventListener.Get(m_addSelectCountBtn.gameObject).onClick = OnShowAddSelectCountBtnClick;
        UIEventListener.Get(lstUIButton[2].gameObject).onClick = OnSkillBtnClick;
        UIEventListener.Get(lstUIButton[3].gameObject).onClick = OnSelectBtnClick;
        UIEventListener.Get(lstUIButton[4].gameObject).onClick = OnUnSelectBtnClick;
        UIEventListener.Get(lstUIButton[5].gameObject).onClick = OnShowBagBtnClick;
        UIEventListener.Get(lstUIButton[6].gameObject).onClick = OnQuickUnEquipBtnClick;
        UIEventListener.Get(lstUIButton[7].gameObject).onClick = OnCloseAddSelectBtnClick;
        UIEventListener.Get(lstUIButton[8].gameObject).onClick = OnAddSelectCountBtnClick;
        UIEventListener.Get(lstUIButton[9].gameObject).onClick = OnCloseBagPanelBtnClick;
        UIEventListener.Get(lstUIButton[10].gameObject).onClick = OnShowQualityBtnClick;
        // The first six children of the quality list all share one handler; each child's name is
        // parsed into QualityMask when it is clicked.
        for (int i = 0; i < 6; i++)
        {
            UIEventListener.Get(QualityMaskList.GetChild(i).gameObject).onClick = OnQualityBtnClick;
        }
        UIEventListener.Get(lstUIButton[11].gameObject).onClick = OnCloseQualityBtnClick;
        UIEventListener.Get(lstUIButton[12].gameObject).onClick = OnShowStarCountBtnClick;
        // The first four children of the star list share one handler that parses each child's name
        // into StarMask.
        for (int i = 0; i < 4; i++)
        {
            UIEventListener.Get(StarMaskList.GetChild(i).gameObject).onClick = OnStarCountBtnClick;
        }
        UIEventListener.Get(lstUIButton[13].gameObject).onClick = OnCloseStarCountBtnClick;
        UIEventListener.Get(lstUIButton[14].gameObject).onClick = OnGetPathBtnClick;
    }

    /// <summary>
    /// Binds widgets by fixed positions in m_lstGameObj, so inserting or reordering entries in the
    /// prefab's list shifts every later binding; indexes 51, 53, 60, 67 to 69 and 71 to 74 are not
    /// read here.
    /// </summary>
    private void InitBind()
    {
        m_attrlist = GetAttrList();
        List<GameObject> lstGameObj = m_attrlist.m_lstGameObj;
        ShenShouUnit = lstGameObj[0];
        UnitList = lstGameObj[1].GetComponent<UIGrid>();
        ScrollView = lstGameObj[2].GetComponent<UIScrollView>();
        // CheckAndAddComp is used where the controller script may not yet be on the slot object.
        EquipList[0] = CheckAndAddComp<ShenShouItemCtrl>(lstGameObj[3]);
        EquipList[1] = CheckAndAddComp<ShenShouItemCtrl>(lstGameObj[4]);
        EquipList[2] = CheckAndAddComp<ShenShouItemCtrl>(lstGameObj[5]);
        EquipList[3] = CheckAndAddComp<ShenShouItemCtrl>(lstGameObj[6]);
        EquipList[4] = CheckAndAddComp<ShenShouItemCtrl>(lstGameObj[7]);
        Icon = lstGameObj[8].GetComponent<GrayUISprite>();
        SelectCount = lstGameObj[9].GetComponent<UILabel>();
        FullSelectBg = lstGameObj[10];
        UnFullSelectBg = lstGameObj[11];
        EquipDesc = lstGameObj[12].GetComponent<UILabel>();
        ActiveAttrList = lstGameObj[13].transform;
        InActiveAttrList = lstGameObj[14].transform;
        SkillList = lstGameObj[15].GetComponent<UIGrid>();
        SkillUnit = lstGameObj[16];
        SelectBtn = lstGameObj[17].GetComponent<UIButton>();
        UnSelectBtn = lstGameObj[18];
        BagRedPoint = lstGameObj[19];
        SelectRedPoint = lstGameObj[20];
        AddSelectCountPanel = lstGameObj[21];
        AddSelectDesc = lstGameObj[22].GetComponent<UILabel>();
        AddSelectItem = CheckAndAddComp<UIItemCtrl>(lstGameObj[23]);
        AddSelectBtn = lstGameObj[24].GetComponent<UIButton>();
        BagPanel = lstGameObj[25];
        BagEquipList[0] = CheckAndAddComp<ShenShouItemCtrl>(lstGameObj[26]);
        BagEquipList[1] = CheckAndAddComp<ShenShouItemCtrl>(lstGameObj[27]);
        BagEquipList[2] = CheckAndAddComp<ShenShouItemCtrl>(lstGameObj[28]);
        BagEquipList[3] = CheckAndAddComp<ShenShouItemCtrl>(lstGameObj[29]);
        BagEquipList[4] = CheckAndAddComp<ShenShouItemCtrl>(lstGameObj[30]);
        BagIcon = lstGameObj[31].GetComponent<GrayUISprite>();
        BagDesc = lstGameObj[32].GetComponent<UILabel>();
        BagItemList = CheckAndAddComp<WrapScrollViewContent>(lstGameObj[33]);
        BagItemUnit = lstGameObj[34];
        // Index 33 is read twice, so BagItemList and the ItemWrapScrollViewContent created in
        // InitLoopItemList sit on the same object.
        WrapSVContentObj = lstGameObj[33];
        QualityScrollView = lstGameObj[35].GetComponent<UIScrollView>();
        QualityMaskList = lstGameObj[36].transform;
        BagQuality = lstGameObj[37].GetComponent<UILabel>();
        SelectQualityPanel = lstGameObj[38];
        StarMaskList = lstGameObj[39].transform;
        StarScrollView = lstGameObj[40].GetComponent<UIScrollView>();
        BagStarCount = lstGameObj[41].GetComponent<UILabel>();
        SelectStartCountPanel = lstGameObj[42];
        QuickUnEquipBtn = lstGameObj[43].GetComponent<UIButton>();

        // Effect prefabs and their parent transforms for the main slots; Awake instantiates from
        // these, so they must be bound before the effect loops run.
        EquipEffectPrefab = lstGameObj[44];
        EquipEffectParent[0] = lstGameObj[45].transform;
        EquipEffectParent[1] = lstGameObj[46].transform;
        EquipEffectParent[2] = lstGameObj[47].transform;
        EquipEffectParent[3] = lstGameObj[48].transform;
        EquipEffectParent[4] = lstGameObj[49].transform;
        SelectEffectParent = lstGameObj[50].transform;

        ActiveEffectPrefab = lstGameObj[52];

        BagEquipEffectParent[0] = lstGameObj[54].transform;
        BagEquipEffectParent[1] = lstGameObj[55].transform;
        BagEquipEffectParent[2] = lstGameObj[56].transform;
        BagEquipEffectParent[3] = lstGameObj[57].transform;
        BagEquipEffectParent[4] = lstGameObj[58].transform;
        BagSelectEffectParent = lstGameObj[59].transform;
        BagActiveEffectParent = lstGameObj[61].transform;

        BagActiveEffectPrefab = lstGameObj[62];
        m_qualityArrow = lstGameObj[63];
        m_qualityArrowOpened = lstGameObj[64];
        m_starArrow = lstGameObj[65];
        m_starArrowOpened = lstGameObj[66];

        BagEquipEffectPrefab = lstGameObj[70];

        BagquipEffectNormalPrefab = lstGameObj[75];
    }
    
    /// <summary>
    /// Refreshes the bag list only while the bag popup is visible, then redraws the main panels;
    /// passing false keeps the left list's scroll position, and Reposition scrolls the bag list
    /// back to its first cell.
    /// </summary>
    private void OnAddorDeleteShenShouItem()
    {
        if (BagPanel.activeSelf)
        {
            ResetBagItemPanel();
        }
        InitLeftList(false);
        InitEquipPanel();
        InitAttrPanel();
        UpdateRedPoint();
        Reposition();
    }
    /// <summary>
    /// Handles equip and unequip replies; lGuid is not read, and component is the 1-based slot that
    /// changed, or -1 when no slot is given.
    /// </summary>
    void OnEquipOrUnEquip (long lGuid,bool isUnEquip,int component = -1)
    {
        if (BagPanel.activeSelf)
        {
            // Measured from BagEquipList before ResetBagEquipPanel runs below, so it records
            // whether every slot was filled before this change.
            bool bEquipFull = true;
            for (int i = 0; i < BagEquipList.Length; ++i)
            {
                if (BagEquipList[i].Item == null)
                {
                    bEquipFull = false;
                    break;
                }
            }
            if (!isUnEquip)
            {
                // Component n plays the equip effect on slot n - 1; zero or -1 plays nothing.
                if (component > 0)
                {
                    EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_zs_02", BagEquipList[component-1].gameObject, EffectParentType.FixedParent, "WS_UI_zs_02", 1000);
                }
            }

            // isEvent true shows slot effects at once and leaves the bag icon's gray state for
            // ShowBagActiveEffect to clear.
            ResetBagEquipPanel(true, component);
            ResetBagItemPanel();

            // The activation effect plays only on the change that completes the set. For example,
            // with four slots filled before, bEquipFull is false; if the unit now has 5 equipment
            // entries, the sound, the effect and the delayed ungray all run.
            if (!bEquipFull)
            {
                SMDShenShouUnit shenshounit = ShenShouData.GetShenShouUnitById(CurId);
                if (shenshounit != null)
                {
                    if (shenshounit.Equipment.Count >= 5)
                    {
                        GameManager.gameManager.SoundManager.PlaySoundEffect(23021);
                        // Turning the effect off and on again restarts it when it is already
                        // active.
                        BagActiveEffect.SetActive(false);
                        BagActiveEffect.SetActive(true);
                        StartCoroutineManager.inst.StartCoroutine(ShowBagActiveEffect());
                    }
                }
            }
        }
        // The main panel redraws whether or not the bag popup is open.
        InitLeftList(false);
        InitEquipPanel();
        InitAttrPanel();
        UpdateRedPoint();
        Reposition();
    }

    /// <summary>
    /// Waits 0.396 s before clearing the bag icon's gray, then switches every bag slot from its
    /// highlight effect to its normal effect.
    /// </summary>
    IEnumerator ShowBagActiveEffect()
    {
        yield return new WaitForSeconds(0.396f);
        BagIcon.ClearGray();
        for (int i = 0; i < BagEquipEffect.Length; i++)
        {
            BagEquipEffect[i].SetActive(false);
            BagEquipEffectNormal[i].SetActive(true);
        }
    }

    /// <summary>
    /// Unlike OnAddorDeleteShenShouItem, this handler does not refresh the bag list or reset its
    /// scroll position.
    /// </summary>
    void OnQuickUnEquip()
    {
        InitLeftList(false);
        InitEquipPanel();
        InitAttrPanel();
        UpdateRedPoint();
    }
    /// <summary>
    /// After a select, the activation effect plays and the slot redraw waits 0.2 s in
    /// RefreshEquipAfterSelect; after an unselect, the slots redraw immediately.
    /// </summary>
    private void OnSelectorUnSelect()
    {
        InitLeftList(false);
        InitAttrPanel();
        UpdateRedPoint();

        bool isSelected = ShenShouData.IsSelect(CurId);
        if (isSelected)
        {
            // 激活特效
            GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
            // Off then on restarts the activation effect if it is still playing.
            ActiveEffect.SetActive(false);
            ActiveEffect.SetActive(true);

            // The handle is stored so OnDisable and OnShenShouUnitBtnClick can stop the delayed
            // redraw.
            m_UnitEffectCor = StartCoroutineManager.inst.StartCoroutine(RefreshEquipAfterSelect());
        }
        else
        {
            InitEquipPanel();
        }
    }

    private IEnumerator RefreshEquipAfterSelect()
    {
        yield return new WaitForSeconds(0.2f);
        InitEquipPanel();
    }

    /// <summary>
    /// Reply to a successful select-count increase: redraws the count label, the add button
    /// visibility and the red points, then shows the success tip.
    /// </summary>
    private void OnAddShenShouMaxSelectCount()
    {
        ResetSelectCount();
        UpdateRedPoint();
        MessageTipManager.ShowTips((int)StrDictionaryKey.AddShenShouMaxSelectCountSucc);
    }

    #region 点击各种按钮
    // 选择神兽
    public void OnShenShouUnitBtnClick(GameObject go)
    {
        // Rows are named after their table id by InitLeftList; a row whose name is not an integer
        // is ignored.
        int _id = -1;
        if (!int.TryParse(go.name, out _id))
        {
            return;
        }

        // Clicking the row that is already current does nothing, which avoids redrawing and
        // restarting effects.
        if (m_lastSelectShenShouIndex == _id)
        {
            return;
        }
        m_lastSelectShenShouIndex = _id;

        // Cancels a delayed equip redraw started for the previous unit.
        if (m_UnitEffectCor != null)
            StartCoroutineManager.inst.StopCor(m_UnitEffectCor);
        
        // Resets every row to the inactive background first, so only the clicked row ends up
        // highlighted.
        ClearAllButton();

        go.transform.Find("ActivitytBg").gameObject.SetActive(true);
        go.transform.Find("InActivityBg").gameObject.SetActive(false);
        
        CurId = _id;

        InitEquipPanel();
        InitAttrPanel();
        UpdateRedPoint();
    }

    /// <summary>
    /// This is the handler InitLeftList attaches to each row; it plays the click sound and then
    /// runs the normal selection logic.
    /// </summary>
    public void OnShenShouUnitBtnSound(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIButton2);
        OnShenShouUnitBtnClick(go);
    }

    // 选择
    public void OnSelectBtnClick(GameObject go)
    {
        // The checks run in order: an already selected unit returns silently, a full selection
        // list shows a failure tip, a unit that CanSelect rejects returns silently, and otherwise
        // a request is sent. For example, with 3 of 3 selected the tip appears. Local data changes
        // only when Event_SelectShenShou arrives.
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIButton5);
        
        if (ShenShouData.IsSelect(CurId))
        {
            return;
        }

        if (ShenShouData.ShenShouSelectList.Count >= ShenShouData.ShenShouSelectCount)
        {
            MessageTipManager.ShowTips((int)StrDictionaryKey.ShenShouSelectFail);
            return;
        }
        if (!ShenShouData.CanSelect(CurId))
        {
            return;
        }

        CG_SelectShenShou_Ask msg = new CG_SelectShenShou_Ask();
        msg.Id = CurId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 取消选择
    public void OnUnSelectBtnClick(GameObject go)
    {
        // Does nothing unless the current unit is selected; otherwise it sends the same request
        // type with IsUnSelect set.
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIButton5);
        
        if (!ShenShouData.IsSelect(CurId))
        {
            return;
        }
        CG_SelectShenShou_Ask msg = new CG_SelectShenShou_Ask();
        msg.Id = CurId;
        msg.IsUnSelect = true;
        NetworkSystem.Instance.SendMessage(msg);
    }

    // 技能
    public void OnSkillBtnClick(GameObject go)
    {
        // Skill rows are named after their Tab_ShenShouSkill id by InitSkillList.
        int nId = -1;
        if (!int.TryParse(go.name, out nId))
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIButton2);
        
        bool bLeft = true;
        // The position is taken in the first UIRoot's local space and shifted 32 units toward the
        // screen center and 32 units up. For example, an x of 120 becomes 88, and an x of -120
        // becomes -88.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(go.transform.position);
        if (pos.x > 0)
        {
            pos.x -= 32f;
            bLeft = false;
        }
        else
        {
            pos.x += 32f;
        }
        pos.y += 32f;
        
        Tab_ShenShouSkill Data = DataInstance<Tab_ShenShouSkill>.Instance.GetDataById(nId);
        if (Data == null)
            return;
        // The tip shows the passive skill that the Tab_ShenShouSkill row points to, not the row id
        // itself.
        Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.PassiveSkill, pos, Data.PassiveSkillId, -1, 1, false, "");
    }

    #region 增加神兽数量
    /// <summary>
    /// Also registered as the handler for Event_ShowAddShenShouSelectCountPanel and called from
    /// Start with null, so go is never read.
    /// </summary>
    public void OnShowAddSelectCountBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIButton5);   
        ShowAddSelectPanel();
        // Records 11 with the UI cache; Start checks the last digit of the cached value to decide
        // whether to open this popup again.
        UIManager.AddCacheUIInfo(11);
        
    }
    #endregion

    #region 装备背包
    public void OnShowBagBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIButton5);
        ShowBagPanel();
    }
    #endregion

    #region 一键卸下
    /// <summary>
    /// When the unit is selected, a confirmation box runs QucikUnEquip on OK; otherwise the request
    /// is sent at once.
    /// </summary>
    public void OnQuickUnEquipBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIButton5);
        if (ShenShouData.IsSelect(CurId))
        {
            string unEquipStr = StrDictionary.GetClientDictionaryString((int)StrDictionaryKey.UnEquipShenShouSelected);
            MessageBoxLogic.OpenOKCancelBox(unEquipStr, null, QucikUnEquip);
        }
        else
            QucikUnEquip();
    }
    private void QucikUnEquip()
    {
        SMDShenShouUnit unit = ShenShouData.GetShenShouUnitById(CurId);
        // Returns when the unit has no server record for CurId.
        if (unit == null || unit.Equipment.Count < 0)
        {
            return;
        }
        int nCurEquipCount = unit.Equipment.Count;
        // Refuses when the bag count plus the items about to return exceeds 99999. For example,
        // 99998 in the bag plus 3 equipped gives 100001, so the full-bag tip is shown and nothing
        // is sent.
        if (ShenShouData.ShenShouBagList.Count + nCurEquipCount > 99999)
        {
            MessageTipManager.ShowTips((int)StrDictionaryKey.ShenShouBagFull);
            return;
        }
        CG_QuickUnEquipShenShouItem_Ask msg = new CG_QuickUnEquipShenShouItem_Ask();
        msg.Id = unit.Id;
        NetworkSystem.Instance.SendMessage(msg);
    }
    #endregion
    #endregion

    // 全部设为未激活
    void ClearAllButton()
    {
        // Assumes every row has ActivitytBg and InActivityBg children; a row without one fails on
        // Find.
        for (int i = 0; i < UnitList.transform.childCount; ++i)
        {
            UnitList.transform.GetChild(i).Find("ActivitytBg").gameObject.SetActive(false);
            UnitList.transform.GetChild(i).Find("InActivityBg").gameObject.SetActive(true);
        }
    }
    // 初始化左侧列表,设置显示状态
    void InitLeftList(bool bResetPos = true)
    {
        // Reuses existing rows by position and instantiates more only when the table has more
        // entries than rows; each row is renamed to its id, so clicks and red-point updates can
        // parse it back.
        int nCount = 0;
        int nPos = 0;
        List<Tab_ShenShouBase> listShenShouUnit = DataInstance<Tab_ShenShouBase>.Instance.ListData;
        for (int i = 0; i < listShenShouUnit.Count; ++i)
        {
            GameObject go = null;
            if (nCount < UnitList.transform.childCount)
            {
                go = UnitList.transform.GetChild(nCount).gameObject;
            }
            if (go == null)
            {
                go = Instantiate(ShenShouUnit, UnitList.transform);
            }
            // Remembers the row position of CurId for the scroll offset applied below.
            if (CurId == listShenShouUnit[i].ID)
            {
                nPos = nCount;
            }

            go.name = listShenShouUnit[i].ID.ToString();
            ++nCount;
            // Handlers are reassigned on every rebuild, so reused rows keep exactly one click
            // handler.
            UIEventListener.Get(go).onClick = OnShenShouUnitBtnSound;

            ResetShenShouUnit(go.transform, listShenShouUnit[i]);
        }
        // The event handlers pass false so the user's scroll position survives a data refresh.
        if (bResetPos)
        {
            UnitList.Reposition();
            // The offset is the row position times 94. For example, CurId in the fourth row
            // (position 3) gives 282; RestrictWithinBounds then clamps the offset if it goes past
            // the end of the list.
            UIManager.SetScrollViewOffset(ScrollView, nPos * 94);
            ScrollView.RestrictWithinBounds(true);
        }
    }
    void ResetShenShouUnit(Transform trans, Tab_ShenShouBase vData)
    {
        if (vData == null)
        {
            return;
        }
        // CanSelect decides the colored or gray icon and the Active/InActive child; IsSelect only
        // drives the Select marker.
        bool bCanSelect = ShenShouData.CanSelect(vData.ID);// 是否激活
        bool bSelected = ShenShouData.IsSelect(vData.ID);// 是否选择

        Transform child;
        child = trans.Find("Icon");
        if (child != null)
        {
            GrayUISprite spr = child.transform.GetComponent<GrayUISprite>();
            if (spr != null)
            {
                UIManager.SetSprite(spr, vData.Icon);
                if (bCanSelect) 
                    spr.ClearGray();
                else
                    spr.SetGray();
            }
        }

        // Exactly one of Active and InActive is shown, and curTrans points at the visible one so
        // its Name and CombatPower labels are filled.
        Transform curTrans = null;
        child = trans.Find("Active");
        if (child != null)
        {
            child.gameObject.SetActive(bCanSelect);
            if (bCanSelect)
                curTrans = child;
        }
        child = trans.Find("InActive");
        if (child != null)
        {
            child.gameObject.SetActive(!bCanSelect);
            if (!bCanSelect)
                curTrans = child;
        }
        if (curTrans != null)
        {
            child = curTrans.Find("Name");
            if (child != null)
            {
                UIManager.SetLabel(child.GetComponent<UILabel>(), vData.Name);
            }
            child = curTrans.Find("CombatPower");
            if (child != null)
            {
                UIManager.SetLabel(child.GetComponent<UILabel>(), ShenShouData.GetCombatValue(vData.ID).ToString());
            }
        }

        // The highlighted and plain backgrounds carry their own Name and CombatPower labels; both
        // are filled so the text matches whichever background ClearAllButton or a click leaves
        // visible.
        child = trans.Find("ActivitytBg");
        if (child != null)
        {
            curTrans = child;
        }
        if (curTrans != null)
        {
            child = curTrans.Find("Name");
            if (child != null)
            {
                UIManager.SetLabel(child.GetComponent<UILabel>(), vData.Name);
            }
            child = curTrans.Find("CombatPower");
            if (child != null)
            {
                UIManager.SetLabel(child.GetComponent<UILabel>(), ShenShouData.GetCombatValue(vData.ID).ToString());
            }
        }

        child = trans.Find("InActivityBg");
        if (child != null)
        {
            curTrans = child;
        }
        if (curTrans != null)
        {
            child = curTrans.Find("Name");
            if (child != null)
            {
                UIManager.SetLabel(child.GetComponent<UILabel>(), vData.Name);
            }
            child = curTrans.Find("CombatPower");
            if (child != null)
            {
                UIManager.SetLabel(child.GetComponent<UILabel>(), ShenShouData.GetCombatValue(vData.ID).ToString());
            }
        }


        child = trans.Find("Select");
        if (child != null)
        {
            child.gameObject.SetActive(bSelected);
        }
    }
    // 得到初始的神兽Id ->  1.有可设置为出战的（优先显示），2.已经出战的（第二优先），3.默认显示第一个（后两种情况已经被选择为出战神兽）
    private int GetInitCurId()
    {
        // Priority order: the last id in table order whose red point CanShowShenShouUnitRedPoint
        // allows, then the first selected id in table order, then the first table id. For example,
        // with ids 1, 2 and 3 where 1 and 3 qualify, the result is 3. The selected fallback only
        // accepts ids above zero, and an empty table returns -1.
        int nFirstId = -1;
        List<int> listCanSelectId = new List<int>();
        int nSelectId = -1;
        List<Tab_ShenShouBase> listShenShouUnit = DataInstance<Tab_ShenShouBase>.Instance.ListData;
        for (int i = 0; i < listShenShouUnit.Count; ++i)
        {
            if (ShenShouData.CanShowShenShouUnitRedPoint(listShenShouUnit[i].ID))
            {
                listCanSelectId.Add(listShenShouUnit[i].ID);
            }
            if (nFirstId < 0)
            {
                nFirstId = listShenShouUnit[i].ID;
            }
            if (nSelectId < 0)
            {
                if (ShenShouData.ShenShouSelectList.Contains(listShenShouUnit[i].ID))
                {
                    nSelectId = listShenShouUnit[i].ID;
                }
            }
        }
        if (listCanSelectId.Count > 0)
        {
            return listCanSelectId[listCanSelectId.Count - 1];
        }
        else if (nSelectId > 0)
        {
            return nSelectId;
        }
        return nFirstId;
    }
    /// <summary>
    /// 初始化装备栏
    /// </summary>
    void InitEquipPanel()
    {
        // CanSelect, IsSelect and the server unit are read before the table check, but nothing is
        // drawn when CurId has no Tab_ShenShouBase row.
        bool bCanSelect = ShenShouData.CanSelect(CurId);
        bool bSelected = ShenShouData.IsSelect(CurId);
        SMDShenShouUnit unit = ShenShouData.GetShenShouUnitById(CurId);
        Tab_ShenShouBase vData = DataInstance<Tab_ShenShouBase>.Instance.GetDataById(CurId);

        if (vData == null)
            return;
        for (int i = 0; i < EquipList.Length; ++i)
        {
            SMDShenShouItem equipItem = null;
            if (unit != null)
            {
                // Scans the unit's equipment for the first item whose Component equals slot + 1;
                // items with Component zero, negative or above 5 never appear in any slot.
                for (int j = 0; j < unit.Equipment.Count; ++j)
                {
                    SMDShenShouItem equipItemLoop = unit.Equipment[j];
                    Tab_ShenShouEquipBase equipBase = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(equipItemLoop.Id);
                    if (equipBase != null)
                    {
                        if (equipBase.Component > 0 && equipBase.Component - 1 == i)
                        {
                            equipItem = equipItemLoop;
                            break;
                        }
                    }
                }
            }
            // OnNullBtnClick is given as the slot's click callback, so clicking a slot opens the
            // bag popup.
            EquipList[i].SetItem(equipItem, CurId, i+1, OnNullBtnClick);
            EquipList[i].IsShowBtn(true);
            EquipList[i].IsEquiped(true);

            // The slot effect follows occupancy: it is shown for a filled slot and hidden for an
            // empty one.
            EquipEffect[i].SetActive(equipItem != null);
        }

        UIManager.SetSprite(Icon, vData.Icon);
        if (bCanSelect)
            Icon.ClearGray();
        else
            Icon.SetGray();

        UIManager.SetLabel(EquipDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0], StrDictionary.GetClientDictionaryString((int)StrDictionaryKey.DragShenShouEquip)));

        ResetSelectCount();

        // One-click unequip is enabled only when the unit exists and has at least one equipped
        // item.
        QuickUnEquipBtn.isEnabled = unit != null && unit.Equipment.Count > 0;

        // The icon effect group is cleared first so switching units or redrawing never stacks two
        // icon effects; only a selected unit gets a new one, whose prefab path ends in CurId.
        if (bSelected)
        {
            EffectManager.Instance.RemoveByGroupName("ShenShouUnitIconEffect");
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_Zshz_0" + CurId.ToString(), SelectEffectParent.gameObject, EffectParentType.FixedParent, "ShenShouUnitIconEffect");
        }
        else
            EffectManager.Instance.RemoveByGroupName("ShenShouUnitIconEffect");
    }
    // 点击装备栏的空按钮->背包
    private void OnNullBtnClick(int nComponent)
    {
        ShowBagPanel();
    }
    // 显示选择神兽数量，和按钮可见
    private void ResetSelectCount()
    {
        UIManager.SetLabel(SelectCount, ShenShouData.ShenShouSelectList.Count + "/" + ShenShouData.ShenShouSelectCount);
        bool isFull = ShenShouData.ShenShouSelectCount >= 10;
        FullSelectBg.SetActive(isFull);
        UnFullSelectBg.SetActive(!isFull);
        m_addSelectCountBtn.gameObject.SetActive(!isFull);
    }
    // 初化始表,attr属性列
    void InitAttrPanel()
    {
        // Rows Attr1, Attr2, … of the visible list are filled by index i from AttrIdList and
        // AttrValueList; filling stops at whichever ends first, the list's children or the table's
        // ids. A negative attribute id hides its row.
        Tab_ShenShouBase vData = DataInstance<Tab_ShenShouBase>.Instance.GetDataById(CurId);
        if (vData == null)
            return;
        SMDShenShouUnit unit = ShenShouData.GetShenShouUnitById(CurId);
        bool bIsSelected = ShenShouData.IsSelect(CurId);
        ActiveAttrList.gameObject.SetActive(bIsSelected);
        InActiveAttrList.gameObject.SetActive(!bIsSelected);
        Transform tranAttrList = bIsSelected ? ActiveAttrList : InActiveAttrList;
        for (int i = 0; i < tranAttrList.childCount; ++i)
        {
            if (i >= vData.AttrIdList.Count)
            {
                break;
            }
            Transform child = tranAttrList.Find("Attr" + (i + 1));
            if (child == null)
            {
                continue;
            }
            int attrId = vData.AttrIdList[i];
            child.gameObject.SetActive(attrId >= 0);
            if (attrId >= 0)
            {
                // The equipment bonus is appended as "+bonus" only when it is positive. For
                // example, a base of 120 with a bonus of 30 shows 120 followed by a colored +30; a
                // bonus of 0 shows only 120.
                int equipAttrValue = ShenShouData.GetEquipmentAttr(unit, attrId);
                string sAttrCell = "";
                if (bIsSelected)
                {
                    UIManager.SetLabel(child.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(attrId));

                    // NGUI color markup: the hex tag colors the base value and "[-]" ends the
                    // color, so only the bonus gets the separate color applied below.
                    sAttrCell = "[4E3831]" + vData.AttrValueList[i] + "[-]";
                    if (equipAttrValue > 0)
                        sAttrCell += ChatTool.SetTextColor("[34BA45]", "+" + equipAttrValue);
                }    
                else
                {
                    UIManager.SetLabel(child.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(attrId));

                    sAttrCell = vData.AttrValueList[i].ToString();
                    if (equipAttrValue > 0)
                        sAttrCell += ChatTool.SetTextColor("[29895F]", "+" + equipAttrValue);
                }
                    
                Transform subChild = child.transform.Find("Value");
                if (subChild != null)
                {
                    UIManager.SetLabel(subChild.GetComponent<UILabel>(), sAttrCell);
                }
                subChild = child.transform.Find("Sprite");
                if (subChild != null)
                {
                    UIManager.SetSprite(subChild.GetComponent<UISprite>(), string.Format("attr_{0}", attrId));
                }
            }
        }
        // InitAttrPanel also draws the skill list and the select buttons, so the event handlers
        // that call it redraw those too.
        InitSkillList();
        UpdateSelectBtn();
    }
    /// <summary>
    /// Reuses skill rows by position and creates more when needed; table entries with a negative id
    /// or no Tab_ShenShouSkill row are skipped without taking a row.
    /// </summary>
    private void InitSkillList()
    {
        bool bIsSelected = ShenShouData.IsSelect(CurId);
        Tab_ShenShouBase vData = DataInstance<Tab_ShenShouBase>.Instance.GetDataById(CurId);
        if (vData == null)
        {
            return;
        }
        int nCount = 0;
        for (int i = 0; i < vData.SkillList.Count; ++i)
        {
            int nSkillId = vData.SkillList[i];
            if (nSkillId < 0)
            {
                continue;
            }
            Tab_ShenShouSkill mData = DataInstance<Tab_ShenShouSkill>.Instance.GetDataById(nSkillId);
            if (mData == null)
            {
                continue;
            }
            GameObject go = null;
            if (nCount < SkillList.transform.childCount)
            {
                go = SkillList.transform.GetChild(nCount).gameObject;
            }
            if (go == null)
            {
                go = Instantiate(SkillUnit, SkillList.transform);
            }
            ++nCount;
            go.SetActive(true);
            // The row name carries the skill id that OnSkillBtnClick parses.
            go.name = nSkillId.ToString();
            UIEventListener.Get(go).onClick = OnSkillBtnClick;

            Transform traIcon = go.transform.Find("Icon");
            if (traIcon != null)
            {
                GrayUISprite spr = traIcon.transform.GetComponent<GrayUISprite>();
                if (spr != null)
                {
                    Tab_PassiveSkillBase sData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(mData.PassiveSkillId);
                    if (sData != null)
                    {
                        UIManager.SetSkillIcon(spr, sData.Icon, 0);
                    }
                    // Skill icons are colored only for a selected unit and gray otherwise,
                    // independent of whether the unit can be selected.
                    if (bIsSelected)
                        spr.ClearGray();
                    else
                        spr.SetGray();
                }
            }
            traIcon = go.transform.Find("Level");
            if (traIcon != null)
            {
                UIManager.SetLabel(traIcon.GetComponent<UILabel>(), "Lv." + mData.Level);
            }
        }
        // Hides rows left over from a unit that had more skills; they are kept for reuse rather
        // than destroyed.
        for (int i = nCount; i < SkillList.transform.childCount; ++i)
        {
            SkillList.transform.GetChild(i).gameObject.SetActive(false);
        }
        SkillList.Reposition();
    }
    /// <summary>
    /// Exactly one of Select and UnSelect is visible. The red point needs three things: the unit is
    /// unselected, the select button is enabled, and the selection list still has room.
    /// </summary>
    private void UpdateSelectBtn()
    {
        bool bIsSelected = ShenShouData.IsSelect(CurId);
        SelectBtn.gameObject.SetActive(!bIsSelected);
        UnSelectBtn.SetActive(bIsSelected);
        if (!bIsSelected)
        {
            SelectBtn.isEnabled = ShenShouData.CanSelect(CurId);
        }
        SelectRedPoint.SetActive(!bIsSelected && SelectBtn.isEnabled && ShenShouData.ShenShouSelectList.Count < ShenShouData.ShenShouSelectCount);
    }
    
    #region 增加装备栏数量
    public void OnAddSelectCountBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIButton5);
        // Returns at the cap of 10 without any tip, unlike ShowAddSelectPanel.
        if (ShenShouData.ShenShouSelectCount >= 10)
        {
            return;
        }
        // The unlock row id is 3000 plus the current max. For example, a max of 4 reads row 3004,
        // and the next purchase after success reads 3005.
        int nItemId = 3000 + ShenShouData.ShenShouSelectCount;
        Tab_PackageUnlock itemData = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(nItemId);
        if (itemData == null)
        {
            return;
        }

        // 计算道具是否足够
        int nHaveNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(itemData.ItemID);
        // Returns silently when the backpack holds fewer of the unlock item than the row requires;
        // the popup's button is already disabled in that case by ShowAddSelectPanel.
        if (nHaveNum < itemData.ItemNum)
        {
            return;
        }
		CG_AddShenShouSelectCount_Ask msg = new CG_AddShenShouSelectCount_Ask();
		NetworkSystem.Instance.SendMessage(msg);

        // The popup closes right after sending; the new count is drawn when
        // Event_AddShenShouSelectCount arrives.
        OnCloseAddSelectBtnClick(gameObject);
    }
    public void OnCloseAddSelectBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIClose);
        // The panel stays active during the close animation and is deactivated in
        // OnAddSelectPanelClose.
        UIAnimationUtil.CommonCloseUI(AddSelectCountPanel, OnAddSelectPanelClose, null);
    }

    private void ShowAddSelectPanel()
    {
        // At the cap of 10, only a tip is shown and the popup stays closed.
        if (ShenShouData.ShenShouSelectCount >= 10)
        {
            MessageTipManager.ShowTips((int)StrDictionaryKey.AddShenShouMaxSelectCount);
            return;
        }
        // The popup opens before the unlock row is looked up, so if no row exists for the current
        // count it shows without its contents being refreshed.
        UIAnimationUtil.AddPopUIAnimation(2, AddSelectCountPanel);
        int nItemId = 3000 + ShenShouData.ShenShouSelectCount;
        Tab_PackageUnlock itemData = DataInstance<Tab_PackageUnlock>.Instance.GetDataById(nItemId);
        if(itemData == null)
        {
            return;
        }
        // Reuses the CItem already held by the item control when there is one, cleaning it before
        // setting the new item id.
        CItem item = AddSelectItem.Item;
        if (item == null)
        {
            item = new CItem();
        }
        item.CleanUp();
        item.ItemId = itemData.ItemID;
        AddSelectItem.m_ShowGetPath = true;
        AddSelectItem.ChangeItem(item, m_BitNum);
        AddSelectItem.SetBtnOnClickNoneBtn();

        int nHaveNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(item.ItemId);
        string countString;

        // When short of the item, only the owned count is colored. For example, owning 1 of 3
        // needed shows "1/3" with the 1 colored.
        if (nHaveNum < itemData.ItemNum)
        {
           countString = ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], nHaveNum.ToString());
        }
        else
        {
            countString = nHaveNum.ToString();
        }
        
        StringBuilder str = MyStrBuilder.Get();
        str.Append(countString);
        str.Append("/");
        str.Append(itemData.ItemNum);
        string sCount = str.ToString();
        MyStrBuilder.Recycle(str);
        AddSelectItem.SetCountLabel(sCount);
        Tab_CommonItem itemBase = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemData.ItemID);
        if (itemBase != null)
        {
            UIManager.SetLabel(AddSelectDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0], StrDictionary.GetClientDictionaryString((int)StrDictionaryKey.ExpendShenShouCount, itemBase.Name, itemData.ItemNum)));
        }
        // The confirm button is enabled only when the owned count covers the requirement, the same
        // check OnAddSelectCountBtnClick repeats.
        AddSelectBtn.isEnabled = nHaveNum >= itemData.ItemNum;
    }

    private void OnAddSelectPanelClose()
    {
        AddSelectCountPanel.SetActive(false);
    }
    #endregion

    #region 装备背包
    // 点击装备栏上的部件
    public void OnSelectCompoent(int nComponent)
    {
        // Callback for clicks on bag slots. It stores the 1-based slot so SortBagItem moves items
        // of that component to the front, then rebuilds the list; ShowBagPanel does not reset it.
        CurSelectComponent = nComponent;
        ResetBagItemPanel();
    }
    #region 点击筛选规则
    /// <summary>
    /// Opens the quality drop-down, swaps the arrow to its opened state and scrolls the options
    /// back to the start.
    /// </summary>
    public void OnShowQualityBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIButton5);
        SelectQualityPanel.SetActive(true);
        m_qualityArrow.SetActive(false);
        m_qualityArrowOpened.SetActive(true);
        QualityScrollView.ResetPosition();
    }
    public void OnQualityBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIButton5);
        int nQuality = -1;
        // The option's name is the mask; names that fail to parse give 0, and ResetBagItemPanel
        // ignores any mask that is not positive, so 0 and the option named -1 both mean no quality
        // filter.
        int.TryParse(go.name, out nQuality);
        QualityMask = nQuality;
        ResetBagItemPanel();
        // Copies the clicked option's label into the drop-down header so it shows the active
        // filter.
        Transform child = go.transform.Find("Label");
        if (child != null)
        {
            UIManager.SetLabel(BagQuality, child.GetComponent<UILabel>().text);
        }
        SelectQualityPanel.SetActive(false);
        m_qualityArrow.SetActive(true);
        m_qualityArrowOpened.SetActive(false);
    }
    /// <summary>
    /// Closes the drop-down without changing QualityMask.
    /// </summary>
    public void OnCloseQualityBtnClick(GameObject go)
    {
        SelectQualityPanel.SetActive(false);
        m_qualityArrow.SetActive(true);
        m_qualityArrowOpened.SetActive(false);
    }
    /// <summary>
    /// Star drop-down counterpart of OnShowQualityBtnClick.
    /// </summary>
    public void OnShowStarCountBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIButton5);
        SelectStartCountPanel.SetActive(true);
        m_starArrow.SetActive(false);
        m_starArrowOpened.SetActive(true);
        StarScrollView.ResetPosition();
    }
    public void OnStarCountBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIButton5);
        int nStarCount = -1;
        // Same parsing rule as quality: a non-positive value, including a name that fails to
        // parse, disables the star filter.
        int.TryParse(go.name, out nStarCount);
        StarMask = nStarCount;
        ResetBagItemPanel();
        Transform child = go.transform.Find("Label");
        if (child != null)
        {
            UIManager.SetLabel(BagStarCount, child.GetComponent<UILabel>().text);
        }
        SelectStartCountPanel.SetActive(false);
        m_starArrow.SetActive(true);
        m_starArrowOpened.SetActive(false);
    }
    /// <summary>
    /// Closes the star drop-down without changing StarMask.
    /// </summary>
    public void OnCloseStarCountBtnClick(GameObject go)
    {
        SelectStartCountPanel.SetActive(false);
        m_starArrow.SetActive(true);
        m_starArrowOpened.SetActive(false);
    }
    #endregion
    /// <summary>
    /// Slot effects are hidden immediately, while the panel itself is deactivated after the close
    /// animation; clearing the flag lets ShowBagPanel open it again.
    /// </summary>
    public void OnCloseBagPanelBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIClose);
        UIAnimationUtil.CommonCloseUI(BagPanel, OnCloseBagPanel, null);
        for (int i = 0; i < BagEquipEffect.Length; i++)
        {
            BagEquipEffect[i].SetActive(false);
            BagEquipEffectNormal[i].SetActive(false);
        }
        m_isShowingEquipBag = false;
    }

    public void OnGetPathBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EnumSoundIDType.UIButton5);
		// Opens the daily activity UI with WorldBossUILogic.OnItemBtnClick and the argument 6 for
		// item acquisition.
		UIManager.ShowUI((int)UIInfo.EnumUIInfo_DailyActivityUI, WorldBossUILogic.OnItemBtnClick, 6);
	}

    #region 背包
    void InitBagItemList()
    {
        // Indexes already covered by existing children are skipped, and one BagItemUnit is
        // instantiated for each remaining index below 99999.
        for (int i = 0; i < 99999; i++)
        {
            if (i < BagItemList.transform.childCount)
            {
                continue;
            }
            Instantiate(BagItemUnit, BagItemList.transform);
        }
    }

    // 打开背包面板
    void ShowBagPanel()
    {
        // A second request while the popup is open, for example an empty-slot click with the bag
        // already shown, is ignored.
        if (m_isShowingEquipBag)
        {
            return;
        }
        m_isShowingEquipBag = true;
        UIAnimationUtil.AddPopUIAnimation(1, BagPanel);
        // Each opening resets both filters to -1 and copies the label of the option named -1 into
        // each header, so the lists start unfiltered.
        QualityMask = -1;
        StarMask = -1;
        UIManager.SetLabel(BagQuality, QualityMaskList.Find("-1").Find("Label").GetComponent<UILabel>().text);
        UIManager.SetLabel(BagStarCount, StarMaskList.Find("-1").Find("Label").GetComponent<UILabel>().text);
        // Called with defaults, so the bag icon's gray state is set directly and slot effects
        // appear after the 0.1 s delay in ShowEffect.
        ResetBagEquipPanel();
        ResetBagItemPanel();
        SelectQualityPanel.SetActive(false);
        m_qualityArrow.SetActive(true);
        m_qualityArrowOpened.SetActive(false);
        SelectStartCountPanel.SetActive(false);
        m_starArrow.SetActive(true);
        m_starArrowOpened.SetActive(false);
        UIManager.SetLabel(BagDesc, ChatTool.SetTextColor(ColorManager.UITextColor[0],StrDictionary.GetClientDictionaryString((int)StrDictionaryKey.DragShenShouEquip)));

        // Scrolls the recycled bag list back to its first cell after ResetBagItemPanel has
        // refilled BagList.
        Reposition();
    }

    // 按筛选条件刷新背包物品列表
    private void ResetBagItemPanel()
    {
        // Only runs when CurId has a Tab_ShenShouBase row; otherwise BagList keeps its previous
        // contents.
        Tab_ShenShouBase vData = DataInstance<Tab_ShenShouBase>.Instance.GetDataById(CurId);
        if (vData == null)
        {
            return;
        }

        // BagList is the filtered view used both here and by OnGotoBack when cells are recycled,
        // so it is cleared and rebuilt from the shared bag list each time.
        BagList.Clear();

        for (int i = 0; i < ShenShouData.ShenShouBagList.Count; ++i)
        {
            SMDShenShouItem Item = ShenShouData.ShenShouBagList[i];
            Tab_ShenShouEquipBase equipBase = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(Item.Id);
            if (equipBase.Component < 0)
            {
                continue;
            }
            // 品质，星级筛选
            if (QualityMask > 0 && QualityMask != equipBase.Quality)
            {
                continue;
            }
            if (StarMask > 0 && StarMask != Item.StarCount)
            {
                continue;
            }
            BagList.Add(Item);
        }
        BagList.Sort(SortBagItem);

        // Every pooled child gets BagList[i] or null, so cells beyond the filtered count are shown
        // empty rather than keeping a stale item.
        for (int i = 0; i < BagItemList.transform.childCount; ++i)
        {
            SMDShenShouItem Item = null;
            if (i < BagList.Count)
            {
                Item = BagList[i];
            }
            ShenShouItemCtrl ssi=CheckAndAddComp<ShenShouItemCtrl>(BagItemList.transform.GetChild(i).gameObject);
            if (ssi != null)
            {
                ssi.SetItem(Item, CurId, -1);
                ssi.IsShowBtn(true);
                ssi.IsEquiped(false);
                // Passes the selected slot to each cell.
                ssi.SetSelectComponent(CurSelectComponent);
                ssi.SetEquipDoubleClick();
             }
        }
        BagItemList.ResetPosition();
    }

    int SortBagItem(SMDShenShouItem vItem1, SMDShenShouItem vItem2)
    {
        // Items without a table row sort after those with one: a missing first row returns 1, and
        // a missing second row returns -1.
        Tab_ShenShouEquipBase equipBase = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vItem1.Id);
        if (equipBase == null)
        {
            return 1;
        }
        Tab_ShenShouEquipBase equipBase2 = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vItem2.Id);
        if (equipBase2 == null)
        {
            return -1;
        }
        // When a bag slot is selected, items of that component come before all others regardless
        // of quality. For example, with slot 2 selected, a quality-3 item for component 2 precedes
        // a quality-5 item for component 4.
        if (CurSelectComponent > 0)
        {
            if (equipBase.Component != equipBase2.Component)
            {
                if (equipBase.Component == CurSelectComponent)
                {
                    return -1;
                }
                else if (equipBase2.Component == CurSelectComponent)
                {
                    return 1;
                }
            }
        }
        // 品质>星级>"强化等级">部件
        if (equipBase.Quality != equipBase2.Quality)
        {
            if (equipBase.Quality > equipBase2.Quality)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        else if (vItem1.StarCount != vItem2.StarCount)
        {
            if (vItem1.StarCount > vItem2.StarCount)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        else if (vItem1.Level != vItem2.Level)
        {
            if (vItem1.Level > vItem2.Level)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }
        else if (equipBase.Component != equipBase2.Component)
        {
            if (equipBase.Component > equipBase2.Component)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
        return 0;
    }
    /// <summary>
    /// Mirrors InitEquipPanel's slot matching for the bag popup. Slot clicks go to OnSelectCompoent
    /// and double-clicks unequip; isEvent and component come from OnEquipOrUnEquip, or from
    /// ShowBagPanel with its defaults.
    /// </summary>
    private void ResetBagEquipPanel(bool isEvent = false, int component = -1)
    {
        bool bCanSelect = ShenShouData.CanSelect(CurId);
        bool bSelected = ShenShouData.IsSelect(CurId);
        SMDShenShouUnit unit = ShenShouData.GetShenShouUnitById(CurId);
        Tab_ShenShouBase vData = DataInstance<Tab_ShenShouBase>.Instance.GetDataById(CurId);
        if (vData == null)
            return;

        for (int i = 0; i < BagEquipList.Length; ++i)
        {
            SMDShenShouItem equipItem = null;
            if (unit != null)
            {
                for (int j = 0; j < unit.Equipment.Count; ++j)
                {
                    SMDShenShouItem equipItemLoop = unit.Equipment[j];
                    Tab_ShenShouEquipBase equipBase = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(equipItemLoop.Id);
                    if (equipBase != null)
                    {
                        if (equipBase.Component > 0 && equipBase.Component - 1 == i)
                        {
                            equipItem = equipItemLoop;
                            break;
                        }
                    }
                }
            }
            BagEquipList[i].SetItem(equipItem, CurId, i+1, OnSelectCompoent);
            BagEquipList[i].IsShowBtn(true);
            BagEquipList[i].IsEquiped(true);
            BagEquipList[i].SetUnEquipDoubleClick();
        }

        UIManager.SetSprite(BagIcon, vData.Icon);
        // When called from an equip event, a selectable unit's icon is not cleared here;
        // ShowBagActiveEffect clears it after its delay, while a unit that cannot be selected is
        // grayed at once.
        if (bCanSelect)
        {
            if (!isEvent)
            {
                BagIcon.ClearGray();
            }
        }
        else
            BagIcon.SetGray();
        // Always hidden here; OnEquipOrUnEquip turns it on again afterwards when the set has just
        // been completed.
        BagActiveEffect.SetActive(false);

        // Opening the popup delays the slot effects by 0.1 s through ShowEffect, while event
        // refreshes show them immediately.
        if (!isEvent)
        {
            AddAndProcessCoroutine(ShowEffect(component));
        }
        else
        {
            ShowBagEffect(component);
        }
    }

    private void OnCloseBagPanel()
    {
        BagPanel.SetActive(false);
    }

    /// <summary>
    /// Its parameter is a 1-based slot number, as ShowBagEffect expects.
    /// </summary>
    private IEnumerator ShowEffect(int equipId = -1)
    {
        yield return new WaitForSeconds(0.1f);
        ShowBagEffect(equipId);
    }

    void ShowBagEffect(int component = -1)
    {
        // Converts the 1-based slot to an index. A negative component, as when opening the popup,
        // gives every filled slot its normal effect. Otherwise, only the changed slot shows the
        // highlight if filled, and the rest show normal. For example, component 3 highlights index
        // 2, while 0 maps to index -1 and matches no slot.
        int index = component - 1;
        bool bShouldEffect = false;
        bool bQuickUnEquip = component < 0;
        for (int i = 0; i < BagEquipList.Length; i++)
        {
            bShouldEffect = BagEquipList[i].Item != null;
            
            if (bQuickUnEquip)
            {
                BagEquipEffectNormal[i].SetActive(bShouldEffect);
                BagEquipEffect[i].SetActive(false);
            }
            else
            {
                if (index == i)
                {
                    BagEquipEffect[i].SetActive(bShouldEffect);
                    BagEquipEffectNormal[i].SetActive(false);
                }
                else
                {
                    BagEquipEffect[i].SetActive(false);
                    BagEquipEffectNormal[i].SetActive(bShouldEffect);
                }
            }
        }
    }

    #endregion
    #endregion
    // 更新:背包红点,左侧列表红点
    void UpdateRedPoint()
    {
        // Walks the rows from last to first and sets each row's RedPoint child. nCanSelectCount
        // counts rows lit through the branch where CanActiveShenShou returns true with bCanSelect
        // false; bLeftBagRedPoint records whether the current unit's row lit the bag button.
        int nCanSelectCount = 0;
        bool bLeftBagRedPoint = false;
        for (int n = UnitList.transform.childCount - 1; n >= 0; --n)
        {
            Transform item = UnitList.transform.GetChild(n);
            int _id = -1;
            if (!int.TryParse(item.name, out _id))
            {
                continue;
            }
            bool bShowRedPoint = false;
            bool bCanSelect = false;// 是否可以激活
            if (!ShenShouData.IsSelect(_id))
            {
                // When bCanSelect comes back true, the row lights whenever the selection list has
                // room, and the bag button is not affected.
                if (ShenShouData.CanActiveShenShou(_id, out bCanSelect))
                {
                    if (bCanSelect)
                    {
                        if (ShenShouData.ShenShouSelectList.Count < ShenShouData.ShenShouSelectCount)
                        {
                            bShowRedPoint = true;
                        }
                    }
                    else
                    {
                        // Rows in this branch share the open places in the selection list, filled
                        // from the bottom of the list upward. For example, with max 5 and 3
                        // selected, the first two such rows met light up and the rest stay dark.
                        if (nCanSelectCount + ShenShouData.ShenShouSelectList.Count < ShenShouData.ShenShouSelectCount)
                        {
                            bShowRedPoint = true;
                            if (_id == CurId) bLeftBagRedPoint = true;
                            ++nCanSelectCount;
                        }
                    }
                }
            }
            else
            {
                // For a selected unit, the red point and the current unit's bag flag both follow
                // CanUpdateEquip.
                bShowRedPoint = ShenShouData.CanUpdateEquip(_id);
                if (_id == CurId) bLeftBagRedPoint = bShowRedPoint;
            }
            Transform child = item.Find("RedPoint");
            if (child != null)
            {
                child.gameObject.SetActive(bShowRedPoint);
            }
        }
        bool bCanUpdateEquip = false;
        bool bCanSelect2 = false;
        // If the current row did not light the bag button, its state is evaluated again here
        // without the shared place limit used in the loop.
        if (!bLeftBagRedPoint)
        {
            if (ShenShouData.IsSelect(CurId))
            {
                bCanUpdateEquip = ShenShouData.CanUpdateEquip(CurId);
            }
            else
            {
                if (ShenShouData.CanActiveShenShou(CurId, out bCanSelect2))
                {
                    bCanUpdateEquip = !bCanSelect2;
                }
            }
        }

        BagRedPoint.SetActive(bLeftBagRedPoint || bCanUpdateEquip);
    }

    // init 背包列表
    private void InitLoopItemList()
    {
        // The wrap content is initialised for 99999 logical indexes over nActualCount physical
        // cells of size nItemSize, with OnGotoBack as both refill callbacks.
        WrapSVContent = CheckAndAddComp<ItemWrapScrollViewContent>(WrapSVContentObj);
        WrapSVContent.Init(nItemSize, 99999, nActualCount, OnGotoBack, OnGotoBack);
        CreateItemObj(nActualCount);
    }

    private void CreateItemObj(int nCount)
    {
        // Creates the physical cells under the wrap content with their local transforms reset; a
        // cell holding an item is named after its Guid, and an empty cell after its index.
        for (int i = 0; i < nCount; ++i)
        {
            SMDShenShouItem item = null;
            if (i < BagList.Count)
            {
                item = BagList[i];
            }
            GameObject go = Instantiate(BagItemUnit);
            if (!go.activeSelf)
            {
                go.gameObject.SetActive(true);
            }
            go.transform.parent = WrapSVContent.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
            ShenShouItemCtrl ctrl = CheckAndAddComp<ShenShouItemCtrl>(go);
            if (item != null)
            {
                ctrl.SetItem(item, CurId, -1);
                go.name = ctrl.Item.Guid.ToString();
            }
            else
            {
                ctrl.SetItem(null, -1, -1);
                go.name = i.ToString();
            }
            ctrl.SetEquipDoubleClick();
        }
        // CalChild runs after all cells are parented, so the wrap content sees the full set of
        // physical children.
        WrapSVContent.CalChild(WrapSVContent.transform);
    }

    // 回调
    private void OnGotoBack(int nRealIndex, GameObject go)
    {
        // Refills a recycled cell for logical index nRealIndex; indexes past the filtered BagList
        // get an empty item. For example, with 12 items, index 20 is shown empty.
        if (nRealIndex >= 0 && nRealIndex < 99999)
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
			ShenShouItemCtrl itemCtrl = CheckAndAddComp<ShenShouItemCtrl>(go);
			if (itemCtrl == null)
			{
				return;
			}
            if (nRealIndex < BagList.Count)
            {
				itemCtrl.SetItem(BagList[nRealIndex], CurId, -1);
            }
            else
            {
				itemCtrl.SetItem(null, -1, -1);
            }
            itemCtrl.SetEquipDoubleClick();
        }
    }

    /// <summary>
    /// Passes index 0 to the wrap content after bag data changes and when the popup opens.
    /// </summary>
    private void Reposition()
    {
        WrapSVContent.ResetPosition(0);
    }
}
