/*
 * Drives a panel where the player picks an old-god tab, then one of that god's equipped pieces,
 * and sees six inlay slots plus a list of matching bag diamonds for one chosen slot. Clicks on
 * slots or listed diamonds send inlay or uninlay requests over the network, and server events
 * refresh the views. Control flows tab click → InitEquipList → FisrtClickEquipComponent →
 * OnEquipItemClick → UpdateDiamondList and UpdateRightPanel → UpdateSelectListTip. All refreshes
 * read the shared state m_CurGuShenId, m_CurComponent and m_RightIndex. GuShenData.InlayGuShenId
 * and InlayComponent act as one-shot preselections: each is read once and then reset to -1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ILRuntime.Runtime;
using Shark;

/// <summary>
/// 神铸镶嵌面板
/// </summary>
public class GuShenInlayPanel : TattoSubPanelBase
{
    /// <summary>
    /// Each tab child is named by a god id and has InactiveBtn, ActivityBtn and RedPoint children,
    /// which are looked up by name.
    /// </summary>
    private GameObject m_GuShenTabList;         // 古神列表

    /// <summary>
    /// OnEquipItemClick and UpdateEquipUnitState parse each left grid child's name as its equipment
    /// component number.
    /// </summary>
    private GameObject m_LeftScrollView;        // 装备列表
    private UIGrid m_LeftGrid;
    private GameObject m_LeftInfo;
    private GameObject m_NoEquipLabel;

    private GuShenItemCtrl m_CenterGuShenItem;  // 古神Item
    private GameObject m_BGEffectPoint;         // 背景特效挂点

    /// <summary>
    /// These six-entry arrays are indexed by inlay slot 0..5. Slots 0-2 take type 1 diamonds and
    /// slots 3-5 take type 2, following m_RightIndex / 3 + 1 in UpdateSelectListTip.
    /// </summary>
    private GuShenDiamondItemCtrl[] m_DiamondCtrlList;
    private UILabel[] m_DiamondNameList;
    private UISprite[] m_DiamondTypeSprList;
    private GameObject[] m_DiamondBindList;
    private GameObject[] m_DiamondAddList;
    private GameObject[] m_DiamondRedPointList;

    private GameObject[] m_QualityEffectList;
    /// <summary>
    /// Holds the four objects taken from attribute entries 8 to 11.
    /// </summary>
    private GameObject[] m_QualityEffectPerfb;

    private GameObject m_DiamondList;
    private GameObject m_NoDiamondLabel;
    private GameObject m_SelectDiamondList;

    private UIScrollView m_SelectScrollView;
    private UIGrid m_SelectGrid;
    private GameObject m_DiamondInfo;

    /// <summary>
    /// The equipped items of the current god, sorted by CompareToByComponent and rebuilt by
    /// InitEquipList.
    /// </summary>
    private List<SMDOldGodItemUnit> m_EquipList;
    /// <summary>
    /// The inlaid diamonds of the current component, each carrying the slot Index it sits in.
    /// </summary>
    private List<SMDOldGodIndexUnit> m_DiamondIndexList;
    /// <summary>
    /// Maps a bag item id to the number of bag entries with that id that fit the right slot's type.
    /// </summary>
    private Dictionary<int, int> m_CanInlayDic;
    /// <summary>
    /// The keys of m_CanInlayDic, sorted by CompareToDiamondSelect so that higher steps come first.
    /// </summary>
    private List<int> m_CanInlayItemIdList;

    /// <summary>
    /// Starts at 0 and changes only through OnGuShenTabClick.
    /// </summary>
    private int m_CurGuShenId;
    /// <summary>
    /// 0 means no equipment is selected. In that state the diamond list and the center item stay
    /// hidden, and the right panel targets no slot.
    /// </summary>
    private int m_CurComponent;
    /// <summary>
    /// The slot that the right-side list and OnSelectDiamondItemClick target. It is -1 while no
    /// component is selected.
    /// </summary>
    private int m_RightIndex;
    /// <summary>
    /// The slot from the last inlay message, used as a fallback by UpdateRightPanel. It is reset to
    /// -1 whenever the god or component changes.
    /// </summary>
    private int m_LastSelectIndex;
    /// <summary>
    /// Set by EquipItemUpdate and consumed only in FisrtClickGuShenTab, which repositions the left
    /// grid once.
    /// </summary>
    private bool m_LeftGridUpdate;
    /// <summary>
    /// When true, UpdateRightPanel may jump to another component if the current one has no slot to
    /// fill. Manual equipment clicks clear it, and inlay messages set it again.
    /// </summary>
    private bool m_AutoSelectComponent;

    private string BG_EFFECT;
    private string EQUIP_EFFECT;
    private string EFFECT_EQUIP_COMMEN_BLUE;
    private string EFFECT_EQUIP_COMMEN_PURPLE;
    private string EFFECT_EQUIP_COMMEN_ORANGE;
    private string EFFECT_EQUIP_COMMEN_RED;
    private string EFFECT_EQUIP_COMMEN_GOLD;

    /// <summary>
    /// Reads the player's shared data pool on every access; nothing is cached.
    /// </summary>
    private GuShenData GuShenData { get { return GameManager.gameManager.PlayerDataPool.GuShenData; } }

    /// <summary>
    /// The order matters. InitVariables allocates the arrays that SetAttributes fills. The labels
    /// and the effect need the objects SetAttributes assigns. OnEnable then registers events and
    /// builds a list for god 0. Only after that does OnStart pick the real god.
    /// </summary>
    public override void Awake()
    {
        InitVariables();

        SetAttributes();

        InitEquipEffect();

        OnInitGuShenList();

        UIManager.SetLabel(m_NoDiamondLabel.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(26659));
        UIManager.SetLabel(m_NoEquipLabel.GetComponent<UILabel>(), StrDictionary.GetClientDictionaryString(26668));

        EffectManager.Instance.CreateEffect("WSUIeffect/" + BG_EFFECT, m_BGEffectPoint, 0, BG_EFFECT);

        OnEnable();

        OnStart();
    }

    public override void OnEnable()
    {
        // Each registration has a matching unregister with the same handler in OnDisable. Every
        // handler ignores events for other gods or components.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_GuShenEquipItemUpdate, EquipItemUpdate);
        CEventManager.Instance.RegisterEvent<int, int, int>(EEventType.Event_DiamondInlayUpdate, UpdateDiamondListByMessage);
        CEventManager.Instance.RegisterEvent<int, int, int>(EEventType.Event_DiamondInlayEffect, OnEquipSuccess);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DiamondBagUpdate, UpdateSelectList);
        // Rebuilds the equipment list from whatever m_CurGuShenId holds when the panel is enabled.
        InitEquipList();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_GuShenEquipItemUpdate, EquipItemUpdate);
        CEventManager.Instance.UnRegisterEvent<int, int, int>(EEventType.Event_DiamondInlayUpdate, UpdateDiamondListByMessage);
        CEventManager.Instance.UnRegisterEvent<int, int, int>(EEventType.Event_DiamondInlayEffect, OnEquipSuccess);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DiamondBagUpdate, UpdateSelectList);
    }

    public void OnStart()
    {
        // Resetting to 0 makes OnGuShenTabClick treat any nonzero tab id as a change, so its
        // same-id early return does not skip the rebuild.
        m_CurGuShenId = 0;
        FisrtClickGuShenTab();

        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GuiSoundList.GUSHEN_TAB, 1f);
    }

    // 初始化变量
    private void InitVariables()
    {
        m_LeftGridUpdate = false;
        m_AutoSelectComponent = true;
        m_LastSelectIndex = -1;

        m_EquipList = new List<SMDOldGodItemUnit>();
        m_DiamondIndexList = new List<SMDOldGodIndexUnit>();
        m_CanInlayDic = new Dictionary<int, int>();
        m_CanInlayItemIdList = new List<int>();

        // Six slots. The SetAttributes loops use these lengths with GetChild(i), so attribute
        // entries 5 and 6 must each have at least six children.
        m_DiamondCtrlList = new GuShenDiamondItemCtrl[6];
        m_QualityEffectList = new GameObject[6];
        m_DiamondNameList = new UILabel[6];
        m_DiamondTypeSprList = new UISprite[6];
        m_DiamondBindList = new GameObject[6];
        m_DiamondRedPointList = new GameObject[6];
        m_DiamondAddList = new GameObject[6];

        m_QualityEffectPerfb = new GameObject[4];

        EQUIP_EFFECT = "BG_UI_xingzhou_chuandai";
        BG_EFFECT = "BG_UI_Daoxin_01_fenwei";
        EFFECT_EQUIP_COMMEN_BLUE = "BG_UI_Gushen_01_Pinzhi_1";
        EFFECT_EQUIP_COMMEN_PURPLE = "BG_UI_Gushen_01_Pinzhi_2";
        EFFECT_EQUIP_COMMEN_ORANGE = "BG_UI_Gushen_01_Pinzhi_3";
        EFFECT_EQUIP_COMMEN_RED = "BG_UI_Gushen_01_Pinzhi_4";
        EFFECT_EQUIP_COMMEN_GOLD = "BG_UI_Gushen_01_Pinzhi_5";
    }

    // 设置属性列表
    private void SetAttributes()
    {
        // The attribute list is read by fixed position: objects 0 to 20 and buttons 1 to 3. Its
        // layout in the prefab must match these indexes.
        AttributeList attrList = GetAttrList();
        List<GameObject> listObj = attrList.m_lstGameObj;

        m_GuShenTabList = listObj[0];

        m_LeftScrollView = listObj[1];
        m_LeftGrid = listObj[2].GetComponent<UIGrid>();
        m_LeftInfo = listObj[3];
        m_BGEffectPoint = listObj[4];

        for (int i = 0; i < m_DiamondCtrlList.Length; i++)
        {
            // Child i of attribute entry 5 is the frame for slot i.
            Transform trans = listObj[5].transform.GetChild(i);  // 镶嵌框
            if (trans == null)
            {
                continue;
            }
            Transform item = trans.Find("GuShenDiamondItem");
            if (item != null)
            {
                m_DiamondCtrlList[i] = CheckAndAddComp<GuShenDiamondItemCtrl>(item.gameObject);
                m_DiamondCtrlList[i].IsShowStarRoot(false);
                m_DiamondCtrlList[i].SetNewTitle(false);
                m_DiamondCtrlList[i].SetStep(false);
            }
        }
        for (int i = 0; i < m_DiamondCtrlList.Length; i++)
        {
            Transform trans = listObj[6].transform.GetChild(i);  // 特效和添加按钮
            if (trans == null)
            {
                continue;
            }
            Transform effect = trans.Find("QualityEffect");
            if (effect != null)
            {
                m_QualityEffectList[i] = effect.gameObject;
            }
            Transform add = trans.Find("Add");
            if (add != null)
            {
                m_DiamondAddList[i] = add.gameObject;
                // OnInlayClick parses the name of this button's parent and subtracts 1, so these
                // children are expected to be named 1 to 6.
                UIEventListener.Get(m_DiamondAddList[i]).onClick = OnInlayClick;
            }
        }
        for (int i = 0; i < m_DiamondNameList.Length; i++)
        {
            // The lookups use suffixes 1 to 6, so slot i reads the child whose suffix is i + 1.
            Transform name = listObj[7].transform.Find("Name" + (i + 1));       // 名称
            if (name != null)
            {
                m_DiamondNameList[i] = name.gameObject.GetComponent<UILabel>();
            }

            name = listObj[7].transform.Find("TypeSpr" + (i + 1));   // 类型
            if (name != null)
            {
                m_DiamondTypeSprList[i] = name.gameObject.GetComponent<UISprite>();
            }

            name = listObj[7].transform.Find("Bind" + (i + 1));       // 绑定标志
            if (name != null)
            {
                m_DiamondBindList[i] = name.gameObject;
            }

            name = listObj[7].transform.Find("RedPoint" + (i + 1));       // 红点
            if (name != null)
            {
                m_DiamondRedPointList[i] = name.gameObject;
            }
        }

        for (int i = 0; i < m_QualityEffectPerfb.Length; i++)
        {
            // Copies entries 8 to 11. The next object read is entry 13.
            m_QualityEffectPerfb[i] = listObj[8 + i];
        }

        m_NoDiamondLabel = listObj[13];

        m_SelectDiamondList = listObj[14];
        m_SelectScrollView = listObj[15].GetComponent<UIScrollView>();
        m_SelectGrid = listObj[16].GetComponent<UIGrid>();
        m_DiamondInfo = listObj[17];

        m_NoEquipLabel = listObj[18];

        m_DiamondList = listObj[19];

        m_CenterGuShenItem = CheckAndAddComp<GuShenItemCtrl>(listObj[20]);
        m_CenterGuShenItem.SetDefaultButtonClick();

        List<UIButton> listButj = attrList.m_lstUIButton;
        Utils.RegistButtonOnClickEnvent(listButj[1], SuitBtnOnClick);
        Utils.RegistButtonOnClickEnvent(listButj[2], CompoundBtnOnClick);
        Utils.RegistButtonOnClickEnvent(listButj[3], DiamondBagOnClick);
    }

    // 古神选项
    private void OnInitGuShenList()
    {
        for (int i = 0; i < m_GuShenTabList.transform.childCount; i++)
        {
            Transform trans = m_GuShenTabList.transform.GetChild(i);
            if (trans != null)
            {
                // 按钮
                UIEventListener.Get(trans.Find("InactiveBtn").gameObject).onClick = OnGuShenTabClick;
            }
        }
        UpdateGuShenTabRedPoint();
    }

    // 首选古神选项
    private void FisrtClickGuShenTab()
    {
        // The choice follows a priority order. First comes a pending GuShenData.InlayGuShenId,
        // which is then reset so it applies only once. Next comes the first tab whose id has a
        // level-up red point. Otherwise the first tab is used, if its name parses. For example,
        // with tabs 1, 2, 3 and a red point only on 2, id 2 is chosen; with no red points, id 1 is
        // chosen.
        int guShenId = 0;

        if (GuShenData.InlayGuShenId > -1)
        {
            guShenId = GuShenData.InlayGuShenId;
            GuShenData.InlayGuShenId = -1;
        }
        else
        {
            for (int i = 0; i < m_GuShenTabList.transform.childCount; i++)
            {
                Transform trans = m_GuShenTabList.transform.GetChild(i);
                int id;
                if (int.TryParse(trans.name, out id))
                {
                    if (i == 0)
                    {
                        guShenId = id;
                    }
                    if (GuShenData.CheckLevelUpRedPoint(id))
                    {
                        guShenId = id;
                        break;
                    }
                }
            }
        }

        if (m_LeftGridUpdate)
        {
            m_LeftGrid.Reposition();
            m_LeftGridUpdate = false;
        }

        // If no tab carries that id, no god is selected and only the center item is refreshed.
        Transform findTrans = m_GuShenTabList.transform.Find(guShenId.ToString());
        if (findTrans != null)
        {
            OnGuShenTabClick(findTrans.Find("InactiveBtn").gameObject);
        }
        else
        {
            UpdateCenterGuShenItem();
        }
    }

    // 更新古神选项状态
    private void UpdateGuShenTabState()
    {
        for (int i = 0; i < m_GuShenTabList.transform.childCount; i++)
        {
            Transform trans = m_GuShenTabList.transform.GetChild(i);
            if (trans != null)
            {
                // The selected god shows ActivityBtn and every other tab shows InactiveBtn.
                // int.Parse here expects every tab name to be numeric.
                trans.Find("ActivityBtn").gameObject.SetActive(int.Parse(trans.name) == m_CurGuShenId);
                trans.Find("InactiveBtn").gameObject.SetActive(!(int.Parse(trans.name) == m_CurGuShenId));
            }
        }
    }

    // 更新中心古神item
    private void UpdateCenterGuShenItem()
    {
        // The center item stays hidden unless a component is selected and the god has an equipped
        // unit at that component.
        m_CenterGuShenItem.gameObject.SetActive(false);
        if (m_CurComponent > 0)
        {
            SMDOldGodItemUnit unit = GuShenData.GetEquipUnitByComponent(m_CurGuShenId, m_CurComponent);
            if (unit != null)
            {
                m_CenterGuShenItem.gameObject.SetActive(true);
                m_CenterGuShenItem.ChangeItem(unit);
            }
        }
    }

    // 初始化古神装备列表
    private void InitEquipList()
    {
        m_EquipList.Clear();
        m_EquipList.AddRange(GuShenData.GetEquipListById(m_CurGuShenId));
        m_EquipList.Sort(GuShenData.CompareToByComponent);

        int index = 0;
        // With no equipment, m_CurComponent becomes 0. The diamond list hides, and
        // UpdateRightPanel leaves m_RightIndex at -1, which empties the right list and shows the
        // no-diamond label.
        if (m_EquipList.Count == 0)
        {
            m_NoEquipLabel.SetActive(true);
            m_LeftScrollView.gameObject.SetActive(false);
            m_CurComponent = 0;

            UpdateDiamondList();
            UpdateRightPanel();
        }
        else
        {
            m_NoEquipLabel.SetActive(false);
            m_LeftScrollView.gameObject.SetActive(true);
            for (int i = 0; i < m_EquipList.Count; i++)
            {
                // GetOrCreateGo reuses child i or clones m_LeftInfo. index counts the filled rows
                // so that SetChildActiveFalse after the loop can deal with the remaining children.
                GameObject goUnit = UITool.GetOrCreateGo(i, m_LeftGrid.transform, m_LeftInfo);
                GuShenInlayEquipInfo unitInfo = CheckAndAddComp<GuShenInlayEquipInfo>(goUnit);
                unitInfo.InitData(m_EquipList[i]);
                goUnit.SetActive(true);

                UIEventListener.Get(goUnit).onClick = OnEquipItemClick;
                index++;
            }
        }

        UITool.SetChildActiveFalse(index, m_LeftGrid.transform);
        m_LeftGrid.Reposition();

        // Callers set m_CurComponent to 0 before this rebuild, so the click issued here is never
        // cut short by OnEquipItemClick's same-component check.
        FisrtClickEquipComponent();

        ReDiamondRedPoint();
    }

    // 首选裝備位置
    private void FisrtClickEquipComponent()
    {
        // The choice follows a priority order. First comes a pending GuShenData.InlayComponent,
        // which is reset after use. Next comes the first left row whose component has an inlay red
        // point. Otherwise the first row is used, but only if it is active.
        int nComponent = 0;

        if (GuShenData.InlayComponent > -1)
        {
            nComponent = GuShenData.InlayComponent;
            GuShenData.InlayComponent = -1;
        }
        else
        {
            for (int i = 0; i < m_LeftGrid.transform.childCount; i++)
            {
                Transform trans = m_LeftGrid.transform.GetChild(i);
                int id;
                if (int.TryParse(trans.name, out id))
                {
                    if (i == 0)
                    {
                        if (trans.gameObject.activeSelf)
                        {
                            nComponent = id;
                        }
                    }
                    if (GuShenData.CheckInlayRedPointByComponent(m_CurGuShenId, id))
                    {
                        nComponent = id;
                        break;
                    }
                }
            }
        }

        // If a matching row exists, the simulated click refreshes the slots, the right panel and
        // the red points. Otherwise only the center item is refreshed.
        Transform findTrans = m_LeftGrid.transform.Find(nComponent.ToString());
        if (findTrans != null)
        {
            OnEquipItemClick(findTrans.gameObject);
        }
        else
        {
            UpdateCenterGuShenItem();
        }
    }

    // 更新装备单元状态
    private void UpdateEquipUnitState()
    {
        for (int i = 0; i < m_LeftGrid.transform.childCount; i++)
        {
            Transform trans = m_LeftGrid.transform.GetChild(i);
            GuShenInlayEquipInfo info = CheckAndAddComp<GuShenInlayEquipInfo>(trans.gameObject);
            // Highlights the row whose name equals the selected component and clears the highlight
            // on all others.
            info.SetClickState(int.Parse(trans.name) == m_CurComponent);
        }
    }

    // 更新钻石列表
    private void UpdateDiamondList()
    {
        UpdateDiamondNameList();

        // The slot area is shown only while a component is selected. The slot name labels are
        // reset first either way.
        m_DiamondList.SetActive(m_CurComponent > 0);
        if (m_CurComponent > 0)
        {
            RefreshDiamondList();
        }
    }

    // 刷新钻石列表
    private void RefreshDiamondList()
    {
        // All six controls are hidden first, then one is shown per inlaid unit at unit.Index. Any
        // slot not listed therefore stays empty. Each Index must be in 0..5 to fit the arrays.
        m_DiamondIndexList.Clear();
        m_DiamondIndexList.AddRange(GuShenData.GetDiamonIndexListByComponent(m_CurGuShenId, m_CurComponent));
        for (int i = 0; i < m_DiamondCtrlList.Length; i++)
        {
            m_DiamondCtrlList[i].gameObject.SetActive(false);
        }
        UnFireEffect();

        for (int i = 0; i < m_DiamondIndexList.Count; i++)
        {
            SMDOldGodIndexUnit unit = m_DiamondIndexList[i];
            if (unit == null)
            {
                continue;
            }
            int index = unit.Index;
            GuShenDiamondItemCtrl ctrl = m_DiamondCtrlList[index];
            GameObject qualityEffect = m_QualityEffectList[index];
            if (ctrl != null)
            {
                // The control is renamed to its slot index.
                ctrl.gameObject.name = index.ToString();
                ctrl.gameObject.SetActive(true);
                ctrl.IsShowBtn(true);
                ctrl.ChangeItem(unit.Diamond);
                ctrl.SetNewTitle(false);
                ctrl.IsShowStarRoot(false);
                ctrl.SetStep(false);
                ctrl.IsShowTypeSpr(false);
                ctrl.IsShowBind(false);
            }
            if (qualityEffect != null)
            {
                Tab_OldGodDiamondBase diamondBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(unit.Diamond.Id);
                // The slot's default type label is replaced by the inlaid diamond's table name.
                m_DiamondNameList[index].text = diamondBase.Name;
                if (ctrl != null)
                {
                    m_DiamondTypeSprList[index].gameObject.SetActive(true);
                    // The type sprite is picked from the item's Type: 1 and 2 each get their own
                    // sprite.
                    if (ctrl.ItemBase.Type == 1)    // 固定
                    {
                        UIManager.SetSprite(m_DiamondTypeSprList[index], "sign_Diamond_01");
                    }
                    else if (ctrl.ItemBase.Type == 2)   // 万能
                    {
                        UIManager.SetSprite(m_DiamondTypeSprList[index], "sign_Diamond_02");
                    }
                }

                FireEffect((EEquipQuality)diamondBase.Quality, qualityEffect);
            }
        }
    }

    // 更新钻石种类名称
    private void UpdateDiamondNameList()
    {
        for (int i = 0; i < m_DiamondNameList.Length; i++)
        {
            // 6个镶嵌位置
            // 前3个为固定钻石
            // 后3个为万能钻石
            m_DiamondNameList[i].text = StrDictionary.GetClientDictionaryString(26651 + m_CurGuShenId * 2 + i / 3);
            m_DiamondTypeSprList[i].gameObject.SetActive(false);
            m_DiamondBindList[i].SetActive(false);
        }
    }

    // 更新右边面板
    private void UpdateRightPanel()
    {
        // The slot is chosen in this order: the first slot that can be inlaid, then the first slot
        // whose diamond can be changed, then the last inlaid slot, then the index suggested by the
        // diamond bag, and finally slot 0. For example, if no slot can be inlaid or changed and
        // m_LastSelectIndex is 4, slot 4 is targeted.
        m_RightIndex = -1;
        if (m_CurComponent > 0)
        {
            int i;
            for (i = 0; i < m_DiamondCtrlList.Length; i++)
            {
                if (GuShenData.CheckCanInlayByIndex(m_CurGuShenId, m_CurComponent, i))
                {
                    m_RightIndex = i;
                    break;
                }
            }
            if (m_RightIndex < 0)
            {
                for (i = 0; i < m_DiamondCtrlList.Length; i++)
                {
                    if (GuShenData.CheckChangeInlayByIndex(m_CurGuShenId, m_CurComponent, i))
                    {
                        m_RightIndex = i;
                        break;
                    }
                }
            }
            if (m_AutoSelectComponent && m_RightIndex < 0)
            {
                // Hands selection to FisrtClickEquipComponent and returns. The nested
                // OnEquipItemClick sets m_AutoSelectComponent to false, so the UpdateRightPanel
                // call it makes cannot redirect again.
                if (GuShenData.CheckShowInlayIndexByComponent(m_CurGuShenId, m_CurComponent))
                {
                    FisrtClickEquipComponent();
                    return;
                }
            }
            if (m_RightIndex < 0 && m_LastSelectIndex >= 0)
            {
                m_RightIndex = m_LastSelectIndex;
            }
            int showIndex = GuShenData.GetShowIndexByDiamondBag(m_CurGuShenId);
            if (m_RightIndex < 0  && showIndex >= 0)
            {
                m_RightIndex = showIndex;
            }
            if (m_RightIndex < 0)
            {
                m_RightIndex = 0;
            }
        }

        UpdateSelectListTip();
    }

    // 更新钻石index提示
    private void UpdateSelectListTip()
    {
        // Counts every bag entry of the current god whose type matches the slot group. For slot 4,
        // type 2 is required. If the bag holds id 501 twice and id 502 once, the map becomes
        // {501:2, 502:1}.
        m_CanInlayDic.Clear();
        m_CanInlayItemIdList.Clear();
        if (m_RightIndex > -1)
        {
            for (int i = 0; i < GuShenData.DiamondBagList.Count; i++)
            {
                int itemId = GuShenData.DiamondBagList[i].Id;
                Tab_OldGodDiamondBase diamondBase = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(itemId);
                if (diamondBase == null || diamondBase.GodId != m_CurGuShenId)
                {
                    continue;
                }
                if (diamondBase.Type == m_RightIndex / 3 + 1)   // 类型一致
                {
                    if (!m_CanInlayDic.ContainsKey(itemId))
                    {
                        m_CanInlayDic.Add(itemId, 1);
                    }
                    else
                    {
                        m_CanInlayDic[itemId] += 1;
                    }
                }
            }
            m_CanInlayItemIdList.AddRange(m_CanInlayDic.Keys);
            m_CanInlayItemIdList.Sort(CompareToDiamondSelect);
        }

        m_NoDiamondLabel.SetActive(m_CanInlayItemIdList.Count <= 0);
        m_SelectDiamondList.SetActive(m_CanInlayItemIdList.Count > 0);

        int j = 0;
        for (int i = 0; i < m_CanInlayItemIdList.Count; i++)
        {
            int itemId = m_CanInlayItemIdList[i];
            // Each id yields up to two rows: one for bound copies and one for the rest. For
            // example, 501 with a total of 2 and 1 bound gives two rows of count 1. Both rows
            // carry the item id as their name, and a click reads the bind flag from the row's
            // component.
            int bindCount = GuShenData.GetDiamondBindCountById(itemId, true);
            int notBindCount = m_CanInlayDic[itemId] - bindCount;
            if (bindCount > 0)
            {
                GameObject goUnit = UITool.GetOrCreateGo(j, m_SelectGrid.transform, m_DiamondInfo);
                GuShenDiamondSelectInfo diamondInfo = CheckAndAddComp<GuShenDiamondSelectInfo>(goUnit);
                diamondInfo.OnInitData(itemId, bindCount, m_CurGuShenId, m_CurComponent, m_RightIndex, true);
                goUnit.name = m_CanInlayItemIdList[i].ToString();
                UIEventListener.Get(goUnit).onClick = OnSelectDiamondItemClick;
                j++;
            }
            if (notBindCount > 0)
            {
                GameObject goUnit = UITool.GetOrCreateGo(j, m_SelectGrid.transform, m_DiamondInfo);
                GuShenDiamondSelectInfo diamondInfo = CheckAndAddComp<GuShenDiamondSelectInfo>(goUnit);
                diamondInfo.OnInitData(itemId, notBindCount, m_CurGuShenId, m_CurComponent, m_RightIndex, false);
                goUnit.name = m_CanInlayItemIdList[i].ToString();
                UIEventListener.Get(goUnit).onClick = OnSelectDiamondItemClick;
                j++;
            }
        }
        // j counts the rows filled so the leftover grid children can be dealt with.
        UITool.SetChildActiveFalse(j, m_SelectGrid.transform);
        m_SelectGrid.Reposition();

        // The SpringPanel is disabled so that a running spring cannot pull the list away again.
        // Position and clip offset are then reset, which returns the list to its starting view.
        SpringPanel panel = m_SelectScrollView.GetComponent<SpringPanel>();
        if (panel != null)
        {
            panel.enabled = false;
        }
        m_SelectScrollView.transform.localPosition = Vector3.zero;
        m_SelectScrollView.GetComponent<UIPanel>().clipOffset = Vector2.zero;
    }

    private void UnFireEffect()
    {
    }

    private void FireEffect(EEquipQuality quality, GameObject effectGo)
    {
    }

    private void InitEquipEffect()
    {
    }

    /// <summary>
    /// Sorts higher Step first: steps 3 and 5 return 1, so 5 comes first. A missing table row for
    /// the first id returns -1 before the second is checked.
    /// </summary>
    private int CompareToDiamondSelect(int itemId1, int itemId2)
    {
        // 按照星级排序
        Tab_OldGodDiamondBase diamondBase1 = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(itemId1);
        if (diamondBase1 == null)
        {
            return -1;
        }
        Tab_OldGodDiamondBase diamondBase2 = DataInstance<Tab_OldGodDiamondBase>.Instance.GetDataById(itemId2);
        if (diamondBase2 == null)
        {
            return 1;
        }
        if (diamondBase1.Step != diamondBase2.Step)
        {
            return diamondBase1.Step > diamondBase2.Step ? -1 : 1;
        }
        return 0;
    }

    // 古神装备更新
    private void EquipItemUpdate(int nGuShenId)
    {
        if (nGuShenId != m_CurGuShenId)
        {
            return;
        }

        // m_CurComponent is reset because the equipment changed. This also lets InitEquipList's
        // reselection go through OnEquipItemClick.
        m_LeftGridUpdate = true;
        m_CurComponent = 0;                 // 装备有替换，装备位置取消
        InitEquipList();
        UpdateGuShenTabRedPoint();
    }

    // 收到镶嵌消息更新钻石面板
    private void UpdateDiamondListByMessage(int nGuShenId, int component, int index)
    {
        // Only messages for the god and component on screen are handled.
        if (nGuShenId != m_CurGuShenId || component != m_CurComponent)
        {
            return;
        }
        // Re-enables auto selection so that UpdateRightPanel may move on to another component once
        // this one has no slot to fill.
        m_AutoSelectComponent = true;
        UpdateDiamondList();
        if (nGuShenId == m_CurGuShenId)
        {
            // The inlaid slot becomes the fallback target in UpdateRightPanel.
            m_LastSelectIndex = index;
            UpdateRightPanel();
        }
        UpdateGuShenTabRedPoint();
        ReEquipRedPoint();

        ReDiamondRedPoint();
    }

    // 镶嵌成功
    private void OnEquipSuccess(int nGuShenId, int component, int index)
    {
        if (nGuShenId != m_CurGuShenId || component != m_CurComponent)
        {
            return;
        }
        // index picks the slot's effect object, so it must be in 0..5. The effect is created under
        // "WSUIeffect/".
        GameObject effectGo = m_QualityEffectList[index];
        EffectManager.Instance.CreateEffect("WSUIeffect/" + EQUIP_EFFECT, effectGo, 0, "WSUIeffect/" + EQUIP_EFFECT, 900);
    }

    // 更新右边钻石提示
    private void UpdateSelectList()
    {
        UpdateSelectListTip();
    }

    // 红点
    private void UpdateGuShenTabRedPoint()
    {
        for (int i = 0; i < m_GuShenTabList.transform.childCount; i++)
        {
            Transform trans = m_GuShenTabList.transform.GetChild(i);
            if (trans != null)
            {
                trans.Find("RedPoint").gameObject.SetActive(GuShenData.CheckInlayRedPointById(int.Parse(trans.name)));
            }
        }
    }

    // 钻石红点
    private void ReDiamondRedPoint()
    {
        for (int i = 0; i < m_DiamondRedPointList.Length; i++)
        {
            // Each slot's red point is set for the current god and component, and then the add
            // buttons are refreshed.
            m_DiamondRedPointList[i].SetActive(GuShenData.CheckInlayIndexRedPointByIndex(m_CurGuShenId, m_CurComponent, i));
        }
        ReDiamondAddList();
    }

    // 装备红点
    private void ReEquipRedPoint()
    {
        for (int i = 0; i < m_LeftGrid.transform.childCount; i++)
        {
            Transform trans = m_LeftGrid.transform.GetChild(i);
            if (trans != null)
            {
                // Every row recomputes its diamond data before its red point.
                GuShenInlayEquipInfo info = CheckAndAddComp<GuShenInlayEquipInfo>(trans.gameObject);
                info.UpdateDiamondList();
                info.SetRedPoint();
            }
        }
    }

    // 钻石添加按钮
    private void ReDiamondAddList()
    {
        for (int i = 0; i < m_DiamondAddList.Length; i++)
        {
            // Each add button is shown only where GuShenData allows adding to that slot.
            m_DiamondAddList[i].SetActive(GuShenData.CheckShowInlayAddByIndex(m_CurGuShenId, m_CurComponent, i));
        }
    }

    // 古神选项点击
    private void OnGuShenTabClick(GameObject go)
    {
        int id = 0;
        // The god id comes from the parent tab's name. Clicking the god already selected is
        // ignored.
        if (int.TryParse(go.transform.parent.name, out id))
        {
            if (id == m_CurGuShenId)
            {
                return;
            }

            m_CurGuShenId = id;
            // The component and last slot are cleared so that InitEquipList reselects from scratch
            // for the new god.
            m_CurComponent = 0;                 // 重新选择古神，装备位置取消
            m_LastSelectIndex = -1;
            InitEquipList();
            UpdateGuShenTabState();
        }
    }

    // 装备点击
    public void OnEquipItemClick(GameObject go)
    {
        // Clicking the component already selected skips the refresh, but the center item is still
        // updated after the if block.
        int component = -1;
        if (int.TryParse(go.name, out component))
        {
            if (component == m_CurComponent)
            {
                return;
            }
            m_CurComponent = component;
            m_LastSelectIndex = -1;
            // Clears any pending slot index held in GuShenData when the player picks a component.
            if (GuShenData.InlayDiamondIndex != -1)
            {
                GuShenData.InlayDiamondIndex = -1;
            }
            
            // This is a manual choice, so UpdateRightPanel must not jump to another component. The
            // diamond list is refreshed before the right panel and the red points.
            m_AutoSelectComponent = false;
            UpdateDiamondList();
            UpdateEquipUnitState();
            UpdateRightPanel();
            ReDiamondRedPoint();

            GameManager.gameManager.SoundManager.PlaySoundEffect((int)GuiSoundList.GUSHEN_TAB, 1f);
        }
        UpdateCenterGuShenItem();
    }

    // 镶嵌钻石点击
    private void OnInlayClick(GameObject obj)
    {
        int index = 0;
        if (int.TryParse(obj.transform.parent.name, out index))
        {
            // The parent name is 1-based. Name 3 maps to slot 2. An occupied slot sends an uninlay
            // request; an empty slot sends an inlay request with no item set.
            SMDOldGodDiamondUnit diamondUnit = GuShenData.GetDiamondUnitByIndex(m_CurGuShenId, m_CurComponent, index - 1);
            if (diamondUnit != null)
            {
                CG_UnInlayOldGod_Ask msg = new CG_UnInlayOldGod_Ask();
                msg.GodId = m_CurGuShenId;
                msg.Component = m_CurComponent;
                msg.Index = index - 1;

                NetworkSystem.Instance.SendMessage(msg);
            }
            else
            {
                CG_InlayOldGod_Ask msg = new CG_InlayOldGod_Ask();
                msg.GodId = m_CurGuShenId;
                msg.Component = m_CurComponent;
                msg.Index = index - 1;

                NetworkSystem.Instance.SendMessage(msg);
            }
        }
    }

    // 点击右边的钻石
    private void OnSelectDiamondItemClick(GameObject obj)
    {
        GuShenDiamondSelectInfo info = CheckAndAddComp<GuShenDiamondSelectInfo>(obj);
        if (info == null)
        {
            return;
        }

        // Requests inlaying the clicked row's item into the slot m_RightIndex, using that row's
        // bind flag.
        CG_InlayOldGod_Ask msg = new CG_InlayOldGod_Ask();
        msg.GodId = m_CurGuShenId;
        msg.Component = m_CurComponent;
        msg.Index = m_RightIndex;
        msg.ItemId = info.m_ItemId;
        msg.IsBind = info.m_IsBind;

        NetworkSystem.Instance.SendMessage(msg);
    }

    // 套装属性方案按钮
    private void SuitBtnOnClick()
    {
        UIManager.ShowUI(UIInfo.GuShenSuitSchemePanel, null);
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GuiSoundList.GUSHEN_TAB, 1f);
    }

    // 神铸合成按钮
    private void CompoundBtnOnClick()
    {
        // The compound panel opens only when the function-open bit for this feature is set. Once
        // the panel loads, the callback switches it to the GuShenInlay tab. The sound plays either
        // way.
        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)FunctionOpenManager.ENMU_Funtion.Funcion_GuShenSkill))
        {
            UILoadTask.OnOpenUIDelegate loadUICallBack = delegate (bool bSuc, object[] args)
            {
                CEventManager.Instance.FireEvent<int>(EEventType.Event_SetDiamondCompoundPanelActiveTab, (int)EDiamondCompoundTab.GuShenInlay);
            };

            UIManager.ShowUI(UIInfo.DiamondCompoundPanel, loadUICallBack);
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GuiSoundList.GUSHEN_TAB, 1f);
    }

    // 钻石背包按钮
    private void DiamondBagOnClick()
    {
        UIManager.ShowUI(UIInfo.GuShenDiamondBagPanel, null);
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)GuiSoundList.GUSHEN_TAB, 1f);
    }
}
