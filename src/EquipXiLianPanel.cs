/*
 * Runs the XiLian panel. A left grid holds one tag per equipment slot, and the right side shows
 * the selected slot's four attribute rows, their locks, the required item, a gold or quality-item
 * choice and the power change. UpdateEquipList builds the grid in four ordered passes and
 * auto-selects one tag. UpdateShowEquip receives a slot through Event_UpdateXiLianEquip, sets
 * nNowState and refreshes rows, locks and costs. Costs come from the Tab_EquipRecast row keyed by
 * the number of locked rows, which is recounted from the visible lock sprites. Locking, refining
 * and opening a row send network requests, and results return through the events registered in
 * OnEnable and removed in OnDisable.
 */
using Games.GlobeDefine;
using Games.Item;
using Shark;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using static MessageBoxLogic;

public class EquipXiLianPanel : ComponentBase
{
    /// <summary>
    /// All widget fields below are filled by InitAttr from fixed positions in the attribute list,
    /// so nothing that touches them may run before InitAttr.
    /// </summary>
    private UIScrollView m_LeftScrollView;
    private UIGrid m_LeftGrid;
    private Transform m_LeftGridTr;
    /// <summary>
    /// UIItemCtrl wrappers for the slot's equipment, the item needed to refine, and the chosen
    /// quality item.
    /// </summary>
    private UIItemCtrl m_EquipItem;
    private UIItemCtrl m_MustItem;
    private UIItemCtrl m_QualityItem;
    /// <summary>
    /// Shown only while a low or high quality item is chosen (ShowDoubleLineEffect), hidden by the
    /// single-line path and by CancelLineEffect.
    /// </summary>
    private GameObject m_CancelQualityBtn;
    private GameObject m_AttrInfo;
    private UILabel m_XiLianNum;
    private GameObject m_XiLianEquipTag;
    private GameObject m_NoEquip;
    /// <summary>
    /// Lock overlays on the must and quality slots. The line effect coroutines read them after each
    /// wait and keep their effects off while either overlay is showing.
    /// </summary>
    private GameObject m_MustLock;
    private GameObject m_QualityLock;
    private GameObject m_MoneyLabelInfo;
    private GameObject m_QualityLabelInfo;
    private GameObject m_Attr;
    private GameObject m_NoAttr;
    /// <summary>
    /// Popup offering the low and high quality items, opened by AddQualityItem and hidden by most
    /// other actions.
    /// </summary>
    private GameObject m_AddQualityPanel;
    private UILabel m_PowerLabel;
    private GameObject EquipEffect;
    /// <summary>
    /// Markers for a power decrease or increase, with m_ChangePower holding the difference, driven
    /// by UpdatePower.
    /// </summary>
    private GameObject m_PowerSub;
    private GameObject m_PowerAdd;
    private UILabel m_ChangePower;
    /// <summary>
    /// Static, so it is shared across instances. SrueOpen sets it when an open is confirmed, and
    /// the next SetXiLianEffect call clears it and skips the row effects once.
    /// </summary>
    public static bool IsClickKaiQi = false;
    /// <summary>
    /// Roots for the line animations between the items: a chosen root plays briefly and a delay
    /// root stays on afterwards, one pair for the single line and one for the double line.
    /// </summary>
    private GameObject m_singleChosenEffectRoot;
    private GameObject m_singleDelayEffectRoot;
    private GameObject m_doubleChosenEffectRoot;
    private GameObject m_doubleDelayEffectRoot;
    /// <summary>
    /// Restarted by turning it off and on in UpdateShowEquip when the same slot is refreshed, and
    /// hidden on disable and tab switch.
    /// </summary>
    private GameObject m_okEffectRoot;
    /// <summary>
    /// The four attribute rows in display order. Each row's GameObject name is parsed as its index
    /// by OnClickLock.
    /// </summary>
    private GameObject[] m_attrs;
    /// <summary>
    /// The EffectRoot child of each row, sharing indices with m_attrs.
    /// </summary>
    private GameObject[] m_attrEffects;
    /// <summary>
    /// Extra node passed along with the grid to NGUITools.HideChildren and GetChild when tags are
    /// rebuilt; created in Awake only if not already set.
    /// </summary>
    private GameObject itemRoot01;
    /// <summary>
    /// True from each enable until UpdateEquipList auto-selects one tag, so only the first tag that
    /// IsSelectTag accepts in build order is selected.
    /// </summary>
    private bool IsUpdateShowEquip;
    /// <summary>
    /// Dictionary string ids for an unopened row, formatted with the 1-based row number, and for an
    /// opened row with no attribute yet.
    /// </summary>
    private const int NoActivityStrId = 9100;
    private const int NoOpenStrId = 9101;
    /// <summary>
    /// NGUI color tags placed before the owned/needed count in UpdateMustItem, chosen by whether
    /// the bag holds enough.
    /// </summary>
    private const string RedColor = "[FF0A0AFF]";
    private const string WhiteColor = "[FFFFFFFF]";

    /// <summary>
    /// Set to the worn-equipment list in the first pass of UpdateEquipList and replaced by the
    /// unlock-sorted list in the third pass, which UpdateShowEquip then searches by slot.
    /// </summary>
    private List<CItem> vEquipList = new List<CItem>();
    /// <summary>
    ///当前装备部位
    /// </summary>
    private int nNowEquip = 0;
    /// <summary>
    /// 已锁住的属性的数目
    /// </summary>
    private int nLockNum = 0;
    /// <summary>
    /// 属性的总数目
    /// </summary>
    private int nMaxAttrNum = 0;
    /// <summary>
    /// 品质类型0
    /// </summary>
    private int nQualityType = -1;
    /// <summary>
    /// 该装备的状态
    /// </summary>
    private int nNowState = 0;
    /// <summary>
    /// -1 means no baseline: the next UpdatePower stores the current power and shows no change.
    /// OnEnable and a tag switch reset it.
    /// </summary>
    private int nOldPower = 0;
    /// <summary>
    /// Cleared by UpdateShowEquip just before it cancels the quality item, so that cancel is
    /// silent; CancelQualityItem sets it back to true.
    /// </summary>
    private bool isPlaySound = true;
    /// <summary>
    /// True after Awake until the first single-line run with equipment showing. That run then sets
    /// isFirstPlayingSingleChosenEffect to block re-entry during its first wait.
    /// </summary>
    private bool isFirstEnter = false;
    private bool isFirstPlayingSingleChosenEffect = false;
    private UIButton m_quailtyItemBtn;
    private UILabel m_PrivilegeStateLabel;
    /// <summary>
    /// Display bit values read once in Awake for UIItemCtrl.ChangeItem: this one for the equipment
    /// item, the next for the must and quality items.
    /// </summary>
    private int equipItemBitNum;
    private int usedItemBitNum;

    public override void Awake()
    {
        // On the first open for this player data, runs one equip red-point check and then marks
        // the panel as opened, so later opens skip the check.
        if (!GameManager.gameManager.PlayerDataPool.XiLianPanelOpen)
        {
            GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
            GameManager.gameManager.PlayerDataPool.XiLianPanelOpen = true;
        }

        this.isFirstEnter = true;
        this.equipItemBitNum = Utils.GetBitNumOfItemShowTypeList(1111);
        this.usedItemBitNum = Utils.GetBitNumOfItemShowTypeList(1112);
        // Binds every widget and button handler; the lines after it already depend on the bound
        // fields.
        InitAttr();
        m_MustLock.SetActive(false);
        m_CancelQualityBtn.SetActive(false);

        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

        // Runs the enable setup (events, list build, privilege state) right after wiring.
        OnEnable();
    }

    public override void OnEnable()
    {
        IsUpdateShowEquip = true;
        m_attrEffects[0].SetActive(false);
        m_attrEffects[1].SetActive(false);
        m_attrEffects[2].SetActive(false);
        m_attrEffects[3].SetActive(false);
        // Each of these eight registrations has a matching UnRegisterEvent in OnDisable. Keep the
        // two lists in step, or handlers will stay attached after the panel is disabled.
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_UpdateXiLianEquip, UpdateShowEquip);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateXiLianList, UpdatEquip);
        CEventManager.Instance.RegisterEvent(EEventType.Event_PlayXiLianEffect, SetXiLianEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_PlayXiLianOpenRightPanelEffect, SetOpenXiLianRightPanelEffect);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PlayOpenXiLianEffect, SetOpenXiLianEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeShader, CancelLineEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_XiLianRedPoint, UpdateXiLianTagRed);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SwitchEquipPanelSelect, SwitchRightTabs);
        // Resets the power baseline, so the first attribute refresh after enabling shows no gain
        // or loss.
        this.nOldPower = -1;
        Init();
        CheckPrivilege();
    }

    /// <summary>
    /// Handler for switching equipment panel tabs: hides the OK and row effects and has each grid
    /// tag close its own effect.
    /// </summary>
    private void SwitchRightTabs()
    {
        m_okEffectRoot.SetActive(false);
        for (int i = 0; i < this.m_attrEffects.Length; i++)
        {
            this.m_attrEffects[i].SetActive(false);
        }

        for (int i = 0; i < m_LeftGrid.GetChildList().Count; i++)
        {
            var xiLianEquipTag = this.CheckAndAddComp<XiLianEquipTag>(this.m_LeftGrid.GetChildList()[i].gameObject);
            if (xiLianEquipTag != null)
            {
                xiLianEquipTag.SetCloseEffect();
            }
        }
    }

    /// <summary>
    /// Also runs OnDisable, so events are unregistered and a running line effect is stopped when
    /// the panel is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    public override void OnDisable()
    {
        m_okEffectRoot.SetActive(false);

        // The coroutine runs on StartCoroutineManager rather than on this panel, so it is stopped
        // here explicitly and its chosen roots are hidden before the reference is cleared.
        if (runningCoroutine != null)
        {
            StartCoroutineManager.inst.StopCoroutine(runningCoroutine);
            m_singleChosenEffectRoot.SetActive(false);
            m_doubleChosenEffectRoot.SetActive(false);
            runningCoroutine = null;
        }

        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_UpdateXiLianEquip, UpdateShowEquip);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateXiLianList, UpdatEquip);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_PlayXiLianEffect, SetXiLianEffect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_PlayXiLianOpenRightPanelEffect, SetOpenXiLianRightPanelEffect);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PlayOpenXiLianEffect, SetOpenXiLianEffect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeShader, CancelLineEffect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_XiLianRedPoint, UpdateXiLianTagRed);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SwitchEquipPanelSelect, SwitchRightTabs);
        // Clears the stored selected slot. IsSelectTag then accepts any slot on the next build, so
        // the first tag built gets selected.
        GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip = -1;
        SetAllEquipNoSelect();
    }

    /// <summary>
    /// 隐藏洗练成功特效
    /// </summary>
    private void HideSrarEffect()
    {
        for (int i = 0; i < this.m_attrEffects.Length; i++)
        {
            this.m_attrEffects[i].SetActive(false);
        }
    }

    /// <summary>
    /// 取消原先的装备的选中状态
    /// </summary>
    private void SetAllEquipNoSelect()
    {
        // Deactivates the highlight on every grid child that carries a tag component.
        for (int i = 0; i < m_LeftGridTr.childCount; i++)
        {
            XiLianEquipTag xiLianEquipTag = this.CheckAndAddComp<XiLianEquipTag>(m_LeftGridTr.GetChild(i).gameObject);
            if (xiLianEquipTag != null)
            {
                xiLianEquipTag.SetUnActive();
            }
        }
    }

    private AttributeList m_AttriList;
    /// <summary>
    /// 装备洗练界面属性初始化
    /// </summary>
    private void InitAttr()
    {
        // Mapping by fixed index: GameObjects 0-34, labels 0-3, and buttons indexed by
        // ButtonState. Reordering the prefab's lists breaks every line of this method.
        m_AttriList = GetAttrList();
        m_LeftScrollView = m_AttriList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_LeftGrid = m_AttriList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_LeftGridTr = m_LeftGrid.transform;
        m_EquipItem = this.CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[2]);
        m_MustItem = this.CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[3]);
        m_QualityItem = this.CheckAndAddComp<UIItemCtrl>(m_AttriList.m_lstGameObj[4]);
        m_AddQualityPanel = m_AttriList.m_lstGameObj[5];
        m_XiLianEquipTag = m_AttriList.m_lstGameObj[6];
        m_AttrInfo = m_AttriList.m_lstGameObj[8];
        m_NoEquip = m_AttriList.m_lstGameObj[9];
        m_MustLock = m_AttriList.m_lstGameObj[10];
        m_QualityLock = m_AttriList.m_lstGameObj[11];
        m_MoneyLabelInfo = m_AttriList.m_lstGameObj[12];
        m_QualityLabelInfo = m_AttriList.m_lstGameObj[13];
        m_Attr = m_AttriList.m_lstGameObj[14];
        m_NoAttr = m_AttriList.m_lstGameObj[15];
        m_CancelQualityBtn = m_AttriList.m_lstGameObj[16];
        EquipEffect = m_AttriList.m_lstGameObj[17];
        m_PowerAdd = m_AttriList.m_lstGameObj[18];
        m_PowerSub = m_AttriList.m_lstGameObj[19];
        // Rows 0-3 in display order. Each row must have a child named EffectRoot, which becomes
        // the matching entry of m_attrEffects.
        m_attrs = new GameObject[] { m_AttriList.m_lstGameObj[20], m_AttriList.m_lstGameObj[21], m_AttriList.m_lstGameObj[22]
            , m_AttriList.m_lstGameObj[23]};
        m_attrEffects = new GameObject[]{ m_attrs[0].transform.Find("EffectRoot").gameObject,
            m_attrs[1].transform.Find("EffectRoot").gameObject,
            m_attrs[2].transform.Find("EffectRoot").gameObject,
            m_attrs[3].transform.Find("EffectRoot").gameObject};

        // Each row gets its own instance of the same change effect. The roots are later toggled
        // off and on to replay it.
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxinggaibian_01", m_attrEffects[0]);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxinggaibian_01", m_attrEffects[1]);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxinggaibian_01", m_attrEffects[2]);
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_shuxinggaibian_01", m_attrEffects[3]);
        NGUITools.AddChild(m_AttriList.m_lstGameObj[24], m_AttriList.m_lstGameObj[7]);

        m_singleChosenEffectRoot = m_AttriList.m_lstGameObj[25];
        m_singleChosenEffectRoot.SetActive(false);
        m_singleDelayEffectRoot = m_AttriList.m_lstGameObj[33];
        // Copies of prefab objects 28-32 go under the delay, chosen and OK roots. Object 7 was
        // added under object 24 just above.
        NGUITools.AddChild(m_singleDelayEffectRoot, m_AttriList.m_lstGameObj[28]);
        NGUITools.AddChild(m_singleChosenEffectRoot, m_AttriList.m_lstGameObj[29]);

        m_doubleChosenEffectRoot = m_AttriList.m_lstGameObj[26];
        m_doubleDelayEffectRoot = m_AttriList.m_lstGameObj[34];
        NGUITools.AddChild(m_doubleDelayEffectRoot, m_AttriList.m_lstGameObj[30]);
        NGUITools.AddChild(m_doubleChosenEffectRoot, m_AttriList.m_lstGameObj[31]);
        m_okEffectRoot = m_AttriList.m_lstGameObj[27];
        // Resets the equipment, must and quality items to their locked, empty look and hides all
        // line roots before the OK effect is attached.
        CancelLineEffect();
        NGUITools.AddChild(m_okEffectRoot, m_AttriList.m_lstGameObj[32]);
        m_okEffectRoot.SetActive(false);

        m_PowerLabel = m_AttriList.m_lstLabel[0];
        m_ChangePower = m_AttriList.m_lstLabel[1];
        m_XiLianNum = m_AttriList.m_lstLabel[2];
        m_PrivilegeStateLabel = m_AttriList.m_lstLabel[3];
        // Buttons are found by ButtonState index. OnClickLowQualityItem is added twice to the same
        // low-item button.
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_Change].onClick.Add(new EventDelegate(ChangeMoneyQualityItem));
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_Cancel].onClick.Add(new EventDelegate(CancelQualityItem));
        m_quailtyItemBtn = m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_Add];
        // Listeners on the add button are cleared first, because the line coroutines later swap
        // this button between AddQualityItem and no handler.
        m_quailtyItemBtn.onClick.Clear();
        m_quailtyItemBtn.onClick.Add(new EventDelegate(AddQualityItem));
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_ClosePanel].onClick.Add(new EventDelegate(CloseQualityPanel));
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_XiLian].onClick.Add(new EventDelegate(OnClickXiLian));
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_LowItem].onClick.Add(new EventDelegate(OnClickLowQualityItem));
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_LowItem].onClick.Add(new EventDelegate(OnClickLowQualityItem));
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_HighItem].onClick.Add(new EventDelegate(OnClickHighQualityItem));
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_OpenAttr1].onClick.Add(new EventDelegate(OpenXiLianAttr));
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_OpenAttr2].onClick.Add(new EventDelegate(OpenXiLianAttr));
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_OpenAttr3].onClick.Add(new EventDelegate(OpenXiLianAttr));
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_OpenAttr4].onClick.Add(new EventDelegate(OpenXiLianAttr));
        // Each lock button passes its own row object, and OnClickLock reads the row index from
        // that object's name.
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_Lock1].onClick.Add(new EventDelegate(() => OnClickLock(m_attrs[0])));
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_Lock2].onClick.Add(new EventDelegate(() => OnClickLock(m_attrs[1])));
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_Lock3].onClick.Add(new EventDelegate(() => OnClickLock(m_attrs[2])));
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_Lock4].onClick.Add(new EventDelegate(() => OnClickLock(m_attrs[3])));
        // Clicking the filled quality item shows its tips. ShowSingleLineEffect clears this
        // listener and ShowDoubleLineEffect sets it again.
        UIEventListener.Get(m_QualityItem.gameObject).onClick = OnClickQualityItem;
        m_AttriList.m_lstUIButton[(int)ButtonState.EquipXiLianPanel_Privilege].onClick.Add(new EventDelegate(OnClickPrivilege));
    }

    /// <summary>
    /// 界面初始化，设置要显示的装备部位
    /// </summary>
    private void Init()
    {
        // -1 means no quality choice; UpdateShowEquip later passes it to UpdateQualityItem, which
        // then takes the single-line path.
        nQualityType = -1;
        UpdateEquipList();
    }

    /// <summary>
    /// 更新装备栏的装备
    /// </summary>
    /// <param name="Compoint"></param>
    private void UpdatEquip(int Compoint)
    {
        // Finds the tag whose equipment now sits in the given component, re-inits it with its
        // stored star count and index, and selects it. Tags with no equipment are skipped. The
        // refine count is refreshed afterwards.
        for (int i = 0; i < this.m_LeftGrid.GetChildList().Count; i++)
        {
            var xiLianEquipTag = this.CheckAndAddComp<XiLianEquipTag>(this.m_LeftGrid.GetChildList()[i].gameObject);
            if (xiLianEquipTag != null && xiLianEquipTag.vEquipItem != null)
            {
                if (Compoint == GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(xiLianEquipTag.vEquipItem.ItemGuid))
                {
                    xiLianEquipTag.Init(xiLianEquipTag.vEquipItem, GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(xiLianEquipTag.vEquipItem.ItemGuid), xiLianEquipTag.nStarNum, xiLianEquipTag.nIndex);
                    xiLianEquipTag.SelectEquip();
                }
            }
        }

        UpdateXiLianNum();
    }

    private void SetOpenXiLianEffect(int Compoint)
    {
        // Scrolls to the tag for the given component and plays its open effect.
        for (int i = 0; i < this.m_LeftGrid.GetChildList().Count; i++)
        {
            var xiLianEquipTag = this.CheckAndAddComp<XiLianEquipTag>(this.m_LeftGrid.GetChildList()[i].gameObject);
            if (xiLianEquipTag != null && xiLianEquipTag.vEquipItem != null)
            {
                if (Compoint == GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(xiLianEquipTag.vEquipItem.ItemGuid))
                {
                    delayAutoMove(xiLianEquipTag);
                    xiLianEquipTag.SetOpenEffect();
                }
            }
        }
    }
    /// <summary>
    /// 更新左方装备栏
    /// </summary>
    private void UpdateEquipList()
    {
        //清除子物体
        vEquipList = GetOnEquipList();
        // Hides the current tags before rebuilding. Num counts tags in build order and becomes
        // each tag's nIndex, which delayAutoMove uses for scrolling.
        NGUITools.HideChildren(m_LeftGrid, itemRoot01);
        int Num = 0;
        for (int i = 0; i < vEquipList.Count; ++i)
        {
            int nEquipComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquipList[i].ItemGuid);
            //4.0上线， 隐藏九星环相关内容
            if (nEquipComponent >= (int)Shark.EquipPoint.StarRing)
                continue;

            // A slot counts as open when bit number = component is set in the XiLian flag mission
            // data. This first pass lists worn, open slots in component order.
            bool IsOpen = BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMID_XiLian_Flag), nEquipComponent);
            if (IsOpen)
            {
                var go = NGUITools.GetChild(m_LeftGrid.gameObject, itemRoot01, this.m_XiLianEquipTag);
                XiLianEquipTag xiLianEquipTag = this.CheckAndAddComp<XiLianEquipTag>(go);
                xiLianEquipTag.Init(vEquipList[i], nEquipComponent, vEquipList[i].StartCount, Num++);
                // Only the first tag that IsSelectTag accepts is selected, and clearing
                // IsUpdateShowEquip stops later passes from selecting again. The state records
                // which pass built the tag: 1 worn and open, 3 worn but closed and failing
                // IsCanOpen, 2 passing IsCanOpen but not open, 4 no worn item.
                if (IsUpdateShowEquip && IsSelectTag(nEquipComponent))
                {
                    nNowState = 1;
                    IsUpdateShowEquip = false;
                    xiLianEquipTag.SelectEquip();
                    delayAutoMove(xiLianEquipTag);
                }
            }
        }

        //已穿戴但没有解锁装备栏
        for (int i = 0; i < vEquipList.Count; ++i)
        {
            int nEquipComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquipList[i].ItemGuid);
            //4.0上线， 隐藏九星环相关内容
            if (nEquipComponent >= (int)Shark.EquipPoint.StarRing)
                continue;

            // Function rows are keyed by component plus Fun_EquipBegin. A missing row returns from
            // the whole rebuild, so later passes, Reposition and the count refresh do not run.
            Tab_FunctionBase temp = DataInstance<Tab_FunctionBase>.Instance.GetDataById(nEquipComponent + (int)DungeonDefine.eAreaDefine.Fun_EquipBegin);
            if (temp == null)
            {
                return;
            }
            // IsCanOpen is true when the row's UnlockParam is at least the player's level. This
            // pass keeps worn slots where it is false and the open bit is clear.
            bool IsCanOpen = temp.UnlockParam >= GameManager.gameManager.PlayerDataPool.AttrData.Level;
            bool IsOpen = BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMID_XiLian_Flag), nEquipComponent);
            if (!IsCanOpen && !IsOpen)
            {
                var go = NGUITools.GetChild(m_LeftGrid.gameObject, itemRoot01, this.m_XiLianEquipTag);
                XiLianEquipTag xiLianEquipTag = this.CheckAndAddComp<XiLianEquipTag>(go);
                xiLianEquipTag.Init(vEquipList[i], nEquipComponent, vEquipList[i].StartCount, Num++);
                if (IsUpdateShowEquip && IsSelectTag(nEquipComponent))
                {
                    nNowState = 3;
                    IsUpdateShowEquip = false;
                    xiLianEquipTag.SelectEquip();
                    delayAutoMove(xiLianEquipTag);
                }
            }
        }

        //可开启装备栏
        vEquipList = GetTwoOnEquipList();
        // The third pass walks the worn items sorted by unlock parameter and keeps slots that pass
        // IsCanOpen but are not open yet.
        for (int i = 0; i < vEquipList.Count; ++i)
        {
            int nEquipComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquipList[i].ItemGuid);
            //4.0上线， 隐藏九星环相关内容
            if (nEquipComponent >= (int)Shark.EquipPoint.StarRing)
                continue;

            Tab_FunctionBase temp = DataInstance<Tab_FunctionBase>.Instance.GetDataById(nEquipComponent + (int)DungeonDefine.eAreaDefine.Fun_EquipBegin);
            if (temp == null)
            {
                return;
            }
            bool IsCanOpen = temp.UnlockParam >= GameManager.gameManager.PlayerDataPool.AttrData.Level;
            bool IsOpen = BitOperator.GetBitFlag(GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMID_XiLian_Flag), nEquipComponent);

            if (IsCanOpen && !IsOpen)
            {
                var go = NGUITools.GetChild(m_LeftGrid.gameObject, itemRoot01, this.m_XiLianEquipTag);
                XiLianEquipTag xiLianEquipTag = this.CheckAndAddComp<XiLianEquipTag>(go);
                xiLianEquipTag.Init(vEquipList[i], nEquipComponent, vEquipList[i].StartCount, Num++);
                if (IsUpdateShowEquip && IsSelectTag(nEquipComponent))
                {
                    nNowState = 2;
                    IsUpdateShowEquip = false;
                    xiLianEquipTag.SelectEquip();
                    delayAutoMove(xiLianEquipTag);
                }
            }
        }

        //未解锁的装备
        List<SimFunctionId> vecFunctionId = new List<SimFunctionId>();
        // The fourth pass collects the function rows for components 0 through 9 with their unlock
        // levels. It sorts them by level, then id, and adds an empty tag for each component no
        // worn item occupies.
        for (int i = 0; i <= 9; i++)
        {
            Tab_FunctionBase temp = DataInstance<Tab_FunctionBase>.Instance.GetDataById(i + (int)DungeonDefine.eAreaDefine.Fun_EquipBegin);
            if (temp != null)
            {
                SimFunctionId simFunctionId = new SimFunctionId();
                simFunctionId.Id = i + (int)DungeonDefine.eAreaDefine.Fun_EquipBegin;
                simFunctionId.Level = temp.UnlockParam;
                vecFunctionId.Add(simFunctionId);
            }
        }
        vecFunctionId.Sort(SortByLevel);
        for (int i = 0; i < vecFunctionId.Count; ++i)
        {
            int j = 0;
            // j ends equal to the list count only when no worn item is in this row's component.
            for (j = 0; j < vEquipList.Count; j++)
            {
                int nEquipComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquipList[j].ItemGuid);
                if (nEquipComponent == vecFunctionId[i].Id - (int)DungeonDefine.eAreaDefine.Fun_EquipBegin)
                {
                    break;
                }
            }
            if (j == vEquipList.Count)
            {
                var go = NGUITools.GetChild(m_LeftGrid.gameObject, itemRoot01, this.m_XiLianEquipTag);
                XiLianEquipTag xiLianEquipTag = this.CheckAndAddComp<XiLianEquipTag>(go);
                // A null item with zero stars makes an empty-slot tag.
                xiLianEquipTag.Init(null, vecFunctionId[i].Id - (int)DungeonDefine.eAreaDefine.Fun_EquipBegin, 0, Num++);
                if (IsUpdateShowEquip && IsSelectTag(vecFunctionId[i].Id - (int)DungeonDefine.eAreaDefine.Fun_EquipBegin))
                {
                    nNowState = 4;
                    IsUpdateShowEquip = false;
                    xiLianEquipTag.SelectEquip();
                    delayAutoMove(xiLianEquipTag);
                }
            }
        }
        // Lays out the reused tags in their new order once all four passes are done.
        m_LeftGrid.Reposition();
        UpdateXiLianNum();
    }

    /// <summary>
    /// 排序装备
    /// </summary>
    /// <param name="vX"></param>
    /// <param name="vY"></param>
    private int SortByLevel(SimFunctionId x, SimFunctionId y)
    {
        // Orders by Level, then by Id, both ascending. For example, Id 5 at Level 30 sorts before
        // Id 3 at Level 40, and at equal Level 30, Id 2 sorts before Id 5.
        if(x.Level == y.Level)
        {
            return x.Id - y.Id;
        }
        return x.Level - y.Level;

    }

    /// <summary>
    /// 点击装备栏切换显示
    /// </summary>
    /// <param name="nComPonent">装备部位</param>
    private void UpdateShowEquip(int nComPonent, int nState = -1)
    {
        // An explicit state comes from choosing a slot: the method resets the power baseline,
        // hides the must lock, cancels the quality item silently and hides the OK effect. With the
        // default -1 it is a refresh of the same slot, and the OK effect is restarted by toggling
        // it off and on.
        if (nState != -1)
        {
            nOldPower = -1;
            nNowState = nState;
            m_MustLock.SetActive(false);
            isPlaySound = false;
            CancelQualityItem();
            m_okEffectRoot.SetActive(false);
        }
        else
        {
            m_okEffectRoot.SetActive(false);
            m_okEffectRoot.SetActive(true);
            m_MustLock.SetActive(true);
        }

        m_AddQualityPanel.SetActive(false);
        nNowEquip = nComPonent;
        m_NoEquip.SetActive(true);
        // Keeps the last worn item whose component matches the slot, or an empty CItem if none
        // matches.
        CItem vCItem = new CItem();
        for (int i = 0; i < vEquipList.Count; i++)
        {
            if (nNowEquip == GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(vEquipList[i].ItemGuid))
            {
                vCItem = vEquipList[i];
            }
        }
        // Only state 1 shows the equipment, attributes and locks. Other states drop the quality
        // choice and show a no-attribute text: one dictionary string for state 2, another for
        // state 4, empty otherwise.
        if (nNowState == 1)
        {
            m_NoAttr.SetActive(false);
            m_Attr.SetActive(true);

            m_EquipItem.ChangeItem(vCItem, this.equipItemBitNum);
            m_EquipItem.SetBtnOnClickNoneBtn();

            m_NoEquip.SetActive(false);
            m_MoneyLabelInfo.SetActive(true);
            m_QualityLabelInfo.SetActive(false);
            UpdateAttrInfo();
            UpdateLockInfo();
        }
        else
        {
            m_QualityLabelInfo.SetActive(false);
            m_MoneyLabelInfo.SetActive(false);
            m_Attr.SetActive(false);
            m_NoAttr.SetActive(true);
            nQualityType = -1;
            EffectManager.Instance.RemoveByGroupName("BG_UI_xilian_NEW_03");
            string NoAttrinfo = "";
            if (nNowState == 2)
            {
                NoAttrinfo = StrDictionary.GetClientDictionaryString(9122);
            }
            else if (nNowState == 4)
            {
                NoAttrinfo = StrDictionary.GetClientDictionaryString(9121);
            }
            m_NoAttr.transform.Find("Label").GetComponent<UILabel>().text = NoAttrinfo;

        }
        // Deselects every tag. In states 1 and 4 it then highlights the tag for this slot;
        // otherwise it highlights the first grid child, or clears the right side when the grid is
        // empty.
        for (int i = 0; i < this.m_LeftGridTr.childCount; i++)
        {
            XiLianEquipTag xiLianEquipTag = this.CheckAndAddComp<XiLianEquipTag>(m_LeftGridTr.GetChild(i).gameObject);
            if (xiLianEquipTag != null)
            {
                xiLianEquipTag.SetUnActive();
            }
        }
        if (nNowState == 1 || nNowState == 4)
        {
            for (int i = 0; i < this.m_LeftGridTr.childCount; i++)
            {
                XiLianEquipTag xiLianEquipTag = this.CheckAndAddComp<XiLianEquipTag>(m_LeftGridTr.GetChild(i).gameObject);
                if (xiLianEquipTag != null)
                {
                    if (nNowEquip == xiLianEquipTag.EquipPoint)
                    {
                        xiLianEquipTag.SetActive();
                        delayAutoMove(xiLianEquipTag);
                    }
                }
            }
        }
        else
        {
            if (this.m_LeftGridTr.childCount > 0)
            {
                this.CheckAndAddComp<XiLianEquipTag>(m_LeftGrid.GetChildList()[0].gameObject).SetActive();
                delayAutoMove(this.CheckAndAddComp<XiLianEquipTag>(m_LeftGrid.GetChildList()[0].gameObject));
            }
            else
            {
                CancelAllInfo();
            }
        }
        // Reapplies the quality choice, must item, gold text and refine count. These recount locks
        // from the lock sprites that UpdateLockInfo set above, then hide the row effects.
        UpdateQualityItem(nQualityType);
        UpdateMustItem();
        UpdateMoneyLabel();
        UpdateXiLianNum();
        HideSrarEffect();
    }

    /// <summary>
    /// 更新锁信息
    /// </summary>
    private void UpdateLockInfo()
    {
        nLockNum = 0;
        // Lock flags for this slot live in the mission data at EMID_XIlian_Component0 + slot, with
        // bit i for row i. For example, value 5 (binary 101) locks rows 0 and 2, giving nLockNum
        // 2.
        int nMissionid = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMID_XIlian_Component0 + nNowEquip);
        for (int i = 0; i < 4; i++)
        {
            if (BitOperator.GetBitFlag(nMissionid, i))
            {
                m_AttrInfo.transform.Find(i.ToString() + "/Active/LockInfo/Sprite").gameObject.SetActive(true);
                // A set bit also forces the row's LockInfo node visible. A clear bit only hides
                // the sprite and leaves the node to UpdateLockList.
                m_AttrInfo.transform.Find(i.ToString() + "/Active/LockInfo").gameObject.SetActive(true);
                nLockNum++;
            }
            else
            {
                m_AttrInfo.transform.Find(i.ToString() + "/Active/LockInfo/Sprite").gameObject.SetActive(false);
            }
        }

        // Runs after the count so UpdateLockList compares the fresh nLockNum with nMaxAttrNum,
        // which UpdateAttrInfo set when it ran first.
        UpdateLockList();
    }

    /// <summary>
    /// 更新属性信息
    /// </summary>
    private void UpdateAttrInfo()
    {
        List<long> vAttrAndValue = GameManager.gameManager.PlayerDataPool.EquipXiLianAttrAndValue;
        nMaxAttrNum = 0;
        //i = 部位数 * 11 + 解锁进度
        for (int i = nNowEquip; i < vAttrAndValue.Count; i += 11)
        {
            // The list holds 11 entries per row, with row r of this slot at r*11 + slot. For
            // example, slot 3 reads indices 3, 14, 25 and 36 for rows 0-3, and i / 11 names the
            // row child.
            GameObject obj = m_AttrInfo.transform.Find((i / 11).ToString()).gameObject;
            if (obj == null)
            {
                continue;
            }
            //-1 没开启
            if (vAttrAndValue[i] == -1)
            {
                obj.transform.Find("Active").gameObject.SetActive(false);
                obj.transform.Find("UnActive").gameObject.SetActive(true);
                GameObject unActive = obj.transform.Find("UnActive").gameObject;
                // The row number is shown 1-based; the open button appears only on rows in this -1
                // state.
                unActive.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(NoActivityStrId, (i / 11 + 1).ToString());
                unActive.transform.Find("OpenBtn").gameObject.SetActive(true);
            }
            //0 开启未激活
            else if (vAttrAndValue[i] == 0)
            {
                // Rows holding 0 or real data count toward nMaxAttrNum, which UpdateLockList
                // compares with the lock count.
                nMaxAttrNum++;
                obj.transform.Find("Active").gameObject.SetActive(false);
                obj.transform.Find("UnActive").gameObject.SetActive(true);
                GameObject unActive = obj.transform.Find("UnActive").gameObject;
                unActive.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(NoOpenStrId);
                unActive.transform.Find("OpenBtn").gameObject.SetActive(false);
            }
            //实际数据 开启已激活
            else
            {
                // Packed as value*100000 + type*10 + last digit. For example, 250001053 gives type
                // 105, value 2500 and last digit 3, and that digit picks the color.
                int nAttrType = (int)(vAttrAndValue[i] / 10 % 10000);
                int nAttrDataValue = (int)(vAttrAndValue[i] / 100000);
                int nAttrLock = (int)(vAttrAndValue[i] % 10);

                nMaxAttrNum++;
                obj.transform.Find("Active").gameObject.SetActive(true);
                obj.transform.Find("UnActive").gameObject.SetActive(false);
                GameObject Attr = obj.transform.Find("Active/AttrInfo").gameObject;
                GameObject Lock = obj.transform.Find("Active/LockInfo").gameObject;
                // A row whose dictionary, source or extra-attribute entry is missing keeps
                // whatever it showed before.
                Tab_StrDictionary vCStrDictionary = DataInstance<Tab_StrDictionary>.Instance.GetDataById(nAttrType);
                Tab_EquipSource vAttributeEffect = DataInstance<Tab_EquipSource>.Instance.GetDataById((int)SourceId.SI_EquipXiLianValue);
                Tab_EquipExtraAttr vTab_ExtraValue = DataInstance<Tab_EquipExtraAttr>.Instance.GetDataById(nAttrType);
                if (vCStrDictionary == null || vAttributeEffect == null || vTab_ExtraValue == null)
                {
                    continue;
                }
                //获取洗炼范围
                Tab_EquipSlotAttr vHigh = DataInstance<Tab_EquipSlotAttr>.Instance.GetDataById(vAttributeEffect.Low);
                Tab_EquipSlotAttr vLow = DataInstance<Tab_EquipSlotAttr>.Instance.GetDataById(vAttributeEffect.High);
                if (vHigh == null || vLow == null)
                {
                    continue;
                }
                // Each range end is a slot row's Rate times the source's Low or High field times
                // the attribute's first AttrList value, over 10000. For example, Rate 5000, Low 20
                // and AttrList[0] 300 give 5000*20*300/10000 = 3000.
                int n1 = vHigh.Rate * vAttributeEffect.Low * vTab_ExtraValue.AttrList[0] / 10000;
                int n2 = vLow.Rate * vAttributeEffect.High * vTab_ExtraValue.AttrList[0] / 10000;
                SetAttrInfo(Attr, vCStrDictionary.StrDictionary, UIManager.GetAttrValueTxt(nAttrDataValue, (Shark.EPropertyType)nAttrType, 0), Utils.GetFellowNameColor(nAttrLock), UIManager.GetAttrValueTxt(n1, (Shark.EPropertyType)nAttrType, 0), UIManager.GetAttrValueTxt(n2, (Shark.EPropertyType)nAttrType, 0));
            }
        }
        UpdatePower();
    }

    /// <summary>
    /// 更新战力
    /// </summary>
    private void UpdatePower()
    {
        float num = 0f;
        // Sums Ratio times each packed entry over 100000, i.e. the value part plus a fraction from
        // the type and last digits. Only entries whose decoded type has a power row count.
        for (int i = nNowEquip; i < GameManager.gameManager.PlayerDataPool.EquipXiLianAttrAndValue.Count; i += 11)
        {
            Tab_AttrPowerBase vAttrPowerTab = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById((int)(GameManager.gameManager.PlayerDataPool.EquipXiLianAttrAndValue[i] / 10 % 10000));
            if (vAttrPowerTab != null)
            {
                num += vAttrPowerTab.Ratio * GameManager.gameManager.PlayerDataPool.EquipXiLianAttrAndValue[i] / 100000.0f;
            }
        }
        // The total is rounded for display, and the change is measured against nOldPower.
        m_PowerLabel.text = Convert.ToInt32(num).ToString();
        if (nOldPower == -1)
        {
            nOldPower = Convert.ToInt32(num);
            m_PowerSub.SetActive(false);
            m_PowerAdd.SetActive(false);
            m_ChangePower.text = "";
        }
        else
        {
            // For example, old 1200 and a new total of 1350.4 show the add marker with 150 and
            // store 1350. A lower total shows the sub marker with the drop instead.
            if (nOldPower == num)
            {
                m_PowerSub.SetActive(false);
                m_PowerAdd.SetActive(false);
                m_ChangePower.text = "";
                nOldPower = (int)num;
            }
            else if (nOldPower > num)
            {
                m_PowerSub.SetActive(true);
                m_PowerAdd.SetActive(false);
                m_ChangePower.text = ((int)(nOldPower - num)).ToString();
                nOldPower = (int)num;
            }
            else if (nOldPower < num)
            {
                m_PowerSub.SetActive(false);
                m_PowerAdd.SetActive(true);
                m_ChangePower.text = ((int)(num - nOldPower)).ToString();
                nOldPower = (int)num;
            }
        }
    }

    /// <summary>
    /// 更新洗练卷轴数量
    /// </summary>
    private void UpdateXiLianNum()
    {
        // The mission value packs a refresh key above its last two digits and the remaining count
        // in them. For example, 1234503 is key 12345 with 3 left.
        int nMissionId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMID_XiLian_Num);
        int ntime = TimeCheckHelp.CheckRefreshTime((int)(nMissionId / 100), ERefreshType.Day);
        bool bCanNum = Utils.IsTeQuanBought(EPrivilegeTagType.XiLian);
        int nMaxNum = (bCanNum == Utils.IsTeQuanBought(EPrivilegeTagType.XiLian)) ? 5 : 3;
        int nNowNum = 0;
        // When the stored key differs from the current daily key, the count has refreshed, so the
        // full nMaxNum is shown.
        if (nMissionId / 100 != ntime)
        {
            nNowNum = nMaxNum;
        }
        else
        {
            nNowNum = (int)(nMissionId % 100);
        }
        string szNum = "";
        // A zero count gets one color tag and any other count another. The dictionary text comes
        // before both.
        if (nNowNum == 0)
        {
            szNum = "[FF514B]" + nNowNum + "/" + nMaxNum;
        }
        else
        {
            szNum = "[34BA45]" + nNowNum + "/" + nMaxNum;
        }
        m_XiLianNum.text = "[4E3831]" + StrDictionary.GetClientDictionaryString(9125) + "[-]" + szNum;
    }

    /// <summary>
    /// 更新必须物品信息
    /// </summary>
    private void UpdateMustItem()
    {
        // Recounts locks from the visible lock sprites rather than reusing nLockNum, then reads
        // the recast row for that count; for example, two locked rows use row 2.
        nLockNum = 0;
        for (int i = 0; i < 4; i++)
        {
            if (m_AttrInfo.transform.Find(i.ToString() + "/Active/LockInfo/Sprite").gameObject.activeSelf)
            {
                nLockNum++;
            }
        }
        Tab_EquipRecast temp = DataInstance<Tab_EquipRecast>.Instance.GetDataById(nLockNum);
        if(temp == null)
        {
            return;
        }
        // Outside state 1, the items and line effects are reset to their locked look instead.
        if (nNowState != 1)
        {
            CancelLineEffect();
            return;
        }
        
        //已经开启的
        CItem vCItem = new CItem();
        vCItem.ItemId = temp.MustItemId;
        m_MustItem.ChangeItem(vCItem, this.usedItemBitNum);
        m_MustItem.SetBtnOnClickNoneBtn();
        // Bag count of the must item, compared below with the row's MustItemNum to choose the
        // color.
        int Num = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(temp.MustItemId);
        
        UILabel obj = m_MustItem.m_ItemCount;
        obj.gameObject.SetActive(true);
        m_MustLock.SetActive(false);

        // Pooled builder, handed back to MyStrBuilder only after its string has been taken.
        StringBuilder strBuilder = MyStrBuilder.Get();
        if (Num < temp.MustItemNum)
        {
            strBuilder.Append(RedColor);
        }
        else
        {
            strBuilder.Append(WhiteColor);
        }
        strBuilder.Append(Num);
        strBuilder.Append("/");
        strBuilder.Append(temp.MustItemNum);
        string sHaveNum = strBuilder.ToString();
        MyStrBuilder.Recycle(strBuilder);

        UIManager.SetLabel(obj, sHaveNum);
    }

    /// <summary>
    /// 添加品质物品
    /// </summary>
    public void AddQualityItem()
    {
        // The popup opens before the recast lookup, so it stays open even when no row exists for
        // the lock count.
        m_AddQualityPanel.SetActive(true);
        Tab_EquipRecast temp = DataInstance<Tab_EquipRecast>.Instance.GetDataById(nLockNum);
        if(temp == null)
        {
            return;
        }
        //物品初始化
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UIItemCtrl Low = this.CheckAndAddComp<UIItemCtrl>(m_AddQualityPanel.transform.Find("1/ItemCtrl").gameObject);
        UIItemCtrl High = this.CheckAndAddComp<UIItemCtrl>(m_AddQualityPanel.transform.Find("2/ItemCtrl").gameObject);
        // Each choice shows the bag count as ItemCount and the row's required amount as
        // ItemUseCount.
        CItem vHighItem = new CItem();
        vHighItem.ItemId = temp.HighItemId;
        vHighItem.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(temp.HighItemId);
        vHighItem.ItemUseCount = temp.HighItemNum;
        High.ChangeItem(vHighItem);
        High.SetBtnOnClickNoneBtn();
        CItem vLowItem = new CItem();
        vLowItem.ItemId = temp.LowItemId;
        vLowItem.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(temp.LowItemId);
        vLowItem.ItemUseCount = temp.LowItemNum;
        Low.ChangeItem(vLowItem);
        Low.SetBtnOnClickNoneBtn();

        //品质物品按钮描述
        Tab_CommonItem vTab_CommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById((int)temp.HighItemId);
        // When the item has a common-item row, its label gets the matching dictionary text and its
        // number label repeats the bag count.
        if (vTab_CommonItem != null)
        {
            GameObject obj3 = High.transform.Find("ItemLabel").gameObject;
            obj3.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(9106);
            if (!obj3.activeSelf)
            {
                obj3.SetActive(true);
            }

            High.transform.Find("ItemNum").gameObject.GetComponent<UILabel>().text = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vHighItem.ItemId).ToString();
        }
        vTab_CommonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById((int)temp.LowItemId);
        if (vTab_CommonItem != null)
        {
            GameObject obj3 = Low.transform.Find("ItemLabel").gameObject;
            obj3.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(9105);
            if (!obj3.activeSelf)
            {
                obj3.SetActive(true);
            }
            Low.transform.Find("ItemNum").gameObject.GetComponent<UILabel>().text = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vLowItem.ItemId).ToString();
        }
    }

    /// <summary>
    /// 点击品质物品
    /// </summary>
    public void OnClickQualityItem(GameObject go)
    {
        Tab_EquipRecast temp = DataInstance<Tab_EquipRecast>.Instance.GetDataById(nLockNum);
        if (temp == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        CItem vCItem = new CItem();
        // Only the low (2) and high (3) choices have an item to show tips for; other types return
        // before any sound or tip.
        if (nQualityType == 3)
        {
            vCItem.ItemId = temp.HighItemId;
        }
        else if (nQualityType == 2)
        {
            vCItem.ItemId = temp.LowItemId;
        }
        else
        {
            return;
        }

        // The tip is placed at this panel's position in the first UI root's space, moved half the
        // clicked widget's width plus 5 toward the centre and raised half its height. For example,
        // x 200 with width 100 becomes 145, with isLeft false.
        Vector3 tipsPosition = UIRoot.list[0].transform.InverseTransformPoint(this.transform.position);
        bool isLeft = true;
        int tipsOffsetValue = 5;
        UIWidget widget = go.GetComponent<UIWidget>();
        if (tipsPosition.x > 0)
        {
            tipsPosition.x -= widget.width / 2 + tipsOffsetValue;
            isLeft = false;
        }
        else
        {
            tipsPosition.x += widget.width / 2 + tipsOffsetValue;
        }
        tipsPosition.y += widget.height / 2;
        Singleton<TipsManager>.Instance.ShowCommonItemTips(vCItem, isLeft, tipsPosition);
        m_AddQualityPanel.SetActive(false);
    }

    /// <summary>
    /// 关闭洗练品质面板
    /// </summary>
    public void CloseQualityPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        m_AddQualityPanel.SetActive(false);
    }

    /// <summary>
    /// 设置高品质
    /// </summary>
    public void OnClickHighQualityItem()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UpdateQualityItem(3);
    }

    /// <summary>
    /// 设置低品质
    /// </summary>
    public void OnClickLowQualityItem()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        UpdateQualityItem(2);
    }

    /// <summary>
    /// 更新品质物品信息
    /// </summary>
    /// <param name="QualityType">洗练等级</param>
    public void UpdateQualityItem(int QualityType)
    {
        m_AddQualityPanel.SetActive(false);
        nLockNum = 0;
        // The choice is stored before any early return, so OnClickXiLian sends it even when no
        // recast row exists.
        nQualityType = QualityType;
        for (int i = 0; i < 4; i++)
        {
            if (m_AttrInfo.transform.Find(i.ToString() + "/Active/LockInfo/Sprite").gameObject.activeSelf)
            {
                nLockNum++;
            }
        }
        Tab_EquipRecast temp = DataInstance<Tab_EquipRecast>.Instance.GetDataById(nLockNum);
        //初始化
        int ItemId = 0;
        int ItemCount = 0;
        if (temp == null)
        {
            return;
        }

        // Types 2 and 3 pick the low or high item and amount. Any other type leaves ItemId 0 and
        // takes the single-line path.
        if (QualityType == 2)
        {
            ItemId = temp.LowItemId;
            ItemCount = temp.LowItemNum;
        }
        else if (QualityType == 3)
        {
            ItemId = temp.HighItemId;
            ItemCount = temp.HighItemNum;
        }

        // Outside state 1, no item is shown and the line effects are reset.
        if (nNowState != 1)
        {
            CancelLineEffect();
            return;
        }
        if (ItemId != 0)
        {
            CItem vCItem = new CItem();
            vCItem.ItemId = ItemId;
            int nCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(ItemId);
            vCItem.ItemCount = nCount;

            m_QualityItem.m_ItemCount.gameObject.SetActive(true);
            // StartCoroutine runs the effect up to its first wait before returning. So inside
            // ShowDoubleLineEffect, runningCoroutine still refers to the previous effect, which it
            // stops.
            runningCoroutine = StartCoroutineManager.inst.StartCoroutine(ShowDoubleLineEffect(vCItem, ItemCount));
            m_MoneyLabelInfo.SetActive(false);
            m_QualityLabelInfo.SetActive(true);
            // The label shows one dictionary text for the low choice and another for the high
            // choice.
            if (QualityType == 2)
            {
                m_QualityLabelInfo.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(9105);
            }
            else
            {
                m_QualityLabelInfo.GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(9106);
            }
        }
        else
        {
            runningCoroutine = StartCoroutineManager.inst.StartCoroutine(ShowSingleLineEffect());
        }
    }

    /// <summary>
    /// 更新coinlabel信息
    /// </summary>
    private void UpdateMoneyLabel()
    {

        nLockNum = 0;
        for (int i = 0; i < 4; i++)
        {
            if (m_AttrInfo.transform.Find(i.ToString() + "/Active/LockInfo/Sprite").gameObject.activeSelf)
            {
                nLockNum++;
            }
        }
        Tab_EquipRecast temp = DataInstance<Tab_EquipRecast>.Instance.GetDataById(nLockNum);
        if(temp == null)
        {
            return;
        }
        // Gold cost of the recast row for the current lock count, formatted into a dictionary
        // string. A null string leaves the label unchanged.
        string str = StrDictionary.GetClientDictionaryString(9103, temp.GoldNum);
        if (str == null)
        {
            return;
        }
        m_MoneyLabelInfo.transform.Find("Label").GetComponent<UILabel>().text = str;
    }

    /// <summary>
    /// 展示单线特效
    /// </summary>
    private IEnumerator ShowSingleLineEffect()
    {
        m_QualityLock.SetActive(false);

        // Empties the quality slot, shows its add sprite with the UISprite disabled, and points
        // the add button back at AddQualityItem with no tips listener.
        m_QualityItem.ShowAddSprite(true);
        m_QualityItem.m_AddSprite.GetComponent<UISprite>().enabled = false;

        m_QualityItem.ChangeItem(null, this.usedItemBitNum);
        m_QualityItem.m_ItemCount.text = "";
        m_CancelQualityBtn.SetActive(false);
        m_quailtyItemBtn.onClick.Clear();
        m_quailtyItemBtn.onClick.Add(new EventDelegate(AddQualityItem));
        UIEventListener.Get(m_QualityItem.gameObject).Clear();
        // Skips the animation when the single delay line is already on and the double is off, or
        // while the first-entry run is in its first wait. This keeps repeated calls from
        // restarting it.
        if ((this.m_singleDelayEffectRoot.activeSelf && !this.m_doubleDelayEffectRoot.activeSelf) || isFirstPlayingSingleChosenEffect)
        {
            runningCoroutine = null;
            yield break;
        }
        m_doubleChosenEffectRoot.SetActive(false);
        m_doubleDelayEffectRoot.SetActive(false);
        m_singleChosenEffectRoot.SetActive(false);
        // On the first run after Awake with equipment showing, the flag blocks re-entry until the
        // first wait ends.
        if (isFirstEnter && !m_MustLock.activeSelf && !m_NoEquip.activeSelf)
        {
            isFirstEnter = false;
            isFirstPlayingSingleChosenEffect = true;
        }

        m_singleDelayEffectRoot.SetActive(false);
        if (!m_MustLock.activeSelf && !m_NoEquip.activeSelf)
        {
            m_singleChosenEffectRoot.SetActive(true);
            yield return new WaitForSeconds(.5f);
            // Rechecked after the wait: if the must lock or the no-equip node appeared meanwhile,
            // for example through CancelLineEffect, both roots are turned off.
            m_singleDelayEffectRoot.SetActive(!m_MustLock.activeSelf && !m_NoEquip.activeSelf);
            m_singleChosenEffectRoot.SetActive(!m_MustLock.activeSelf && !m_NoEquip.activeSelf);
            if (isFirstPlayingSingleChosenEffect)
            {
                isFirstPlayingSingleChosenEffect = false;
            }
            yield return new WaitForSeconds(.6f);
            m_singleChosenEffectRoot.SetActive(false);
        }
        runningCoroutine = null;
    }

    /// <summary>
    /// 展示双线特效
    /// </summary>
    private IEnumerator ShowDoubleLineEffect(CItem item, int num)
    {
        if(runningCoroutine != null)
        {
            StartCoroutineManager.inst.StopCoroutine(runningCoroutine);
        }

        m_QualityLock.SetActive(false);
        // Shows the chosen item with its needed amount and enables cancel and tips. It also
        // removes the add handler so the slot cannot reopen the popup.
        m_QualityItem.SetNeedCount(num);
        m_QualityItem.ChangeItem(item, this.usedItemBitNum);
        m_CancelQualityBtn.SetActive(true);
        m_quailtyItemBtn.onClick.Clear();
        UIEventListener.Get(m_QualityItem.gameObject).onClick = OnClickQualityItem;

        m_singleChosenEffectRoot.SetActive(false);
        m_singleDelayEffectRoot.SetActive(false);
        m_doubleChosenEffectRoot.SetActive(false);
        m_doubleDelayEffectRoot.SetActive(false);
        // The chosen effect plays for 0.5 s. The delay effect then stays on only if no lock or
        // no-equip node appeared, and the chosen effect ends 0.6 s later.
        m_doubleChosenEffectRoot.SetActive(true);
        yield return new WaitForSeconds(.5f);
        m_doubleDelayEffectRoot.SetActive(!m_MustLock.activeSelf && !m_QualityLock.activeSelf && !m_NoEquip.activeSelf);
        m_doubleChosenEffectRoot.SetActive(!m_MustLock.activeSelf && !m_QualityLock.activeSelf && !m_NoEquip.activeSelf);
        yield return new WaitForSeconds(.6f);
        m_doubleChosenEffectRoot.SetActive(false);

        runningCoroutine = null;
    }

    /// <summary>
    /// 取消所有线条特效
    /// </summary>
    private void CancelLineEffect()
    {
        // Stops the tracked effect first so it cannot turn roots back on after they are hidden
        // below.
        if (runningCoroutine != null)
        {
            StartCoroutineManager.inst.StopCoroutine(runningCoroutine);
            runningCoroutine = null;
        }

        //取消洗练装备特效
        m_EquipItem.ChangeItem(null, this.equipItemBitNum);

        //取消期望属性洗练特效
        m_MustLock.SetActive(true);
        m_MustItem.ShowAddSprite(false);
        m_MustItem.ChangeItem(null, this.usedItemBitNum);
        m_MustItem.m_ItemCount.text = "";

        //取消洗练品质特效
        m_QualityLock.SetActive(true);
        m_QualityItem.ShowAddSprite(false);
        m_QualityItem.ChangeItem(null, this.usedItemBitNum);
        m_QualityItem.m_ItemCount.text = "";
        m_CancelQualityBtn.SetActive(false);

        m_singleChosenEffectRoot.SetActive(false);
        m_doubleChosenEffectRoot.SetActive(false);
        m_singleDelayEffectRoot.SetActive(false);
        m_doubleDelayEffectRoot.SetActive(false);
    }

    /// <summary>
    /// 取消当前选择的品质物品
    /// </summary>
    public void CancelQualityItem()
    {
        // The sound plays unless UpdateShowEquip cleared isPlaySound for this single call.
        if (isPlaySound)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        }
        else
        {
            isPlaySound = true;
        }
        m_MoneyLabelInfo.SetActive(true);
        m_QualityLabelInfo.SetActive(false);
        // Returns to the gold label and starts the single line without tracking it.
        // UpdateQualityItem(0) then sets the type to 0 and, in state 1, starts the single line
        // again.
        StartCoroutineManager.inst.StartCoroutine(ShowSingleLineEffect());
        m_MoneyLabelInfo.transform.Find("SureSprite").gameObject.SetActive(false);
        UpdateQualityItem(0);
    }

    /// <summary>
    /// 点击Change
    /// </summary>
    public void ChangeMoneyQualityItem()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // Toggles between type 1 with the confirm sprite shown and type 0 with it hidden. The
        // value is sent with the next refine.
        if (m_MoneyLabelInfo.transform.Find("SureSprite").gameObject.activeSelf)
        {
            nQualityType = 0;
            m_MoneyLabelInfo.transform.Find("SureSprite").gameObject.SetActive(false);
        }
        else
        {
            nQualityType = 1;
            m_MoneyLabelInfo.transform.Find("SureSprite").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 点击锁
    /// </summary>
    /// <param name="go"></param>
    public void OnClickLock(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        CG_LockXiLianAttr_Ask vNetWork = new CG_LockXiLianAttr_Ask();
        // Row objects are named by index, so the name gives both the row sent in the request and
        // the bit to change.
        int nIndex = int.Parse(go.name);
        // Flips the row's lock sprite and adjusts nLockNum; later recounts read this sprite.
        if (go.transform.Find("Active/LockInfo/Sprite").gameObject.activeSelf)
        {
            go.transform.Find("Active/LockInfo/Sprite").gameObject.SetActive(false);
            nLockNum--;
            vNetWork.IsLock = false;
        }
        else
        {
            go.transform.Find("Active/LockInfo/Sprite").gameObject.SetActive(true);
            nLockNum++;
            vNetWork.IsLock = true;
        }
        // Refreshes lock availability and costs before sending, then writes the same bit into the
        // local mission data so red points match right away.
        UpdateLockList();
        UpdateQualityItem(nQualityType);
        UpdateMustItem();
        UpdateMoneyLabel();
        //网络
        vNetWork.Component = nNowEquip;
        vNetWork.Index = nIndex;
        NetworkSystem.Instance.SendMessage(vNetWork);

        int nMissionId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMID_XIlian_Component0 + nNowEquip);
        GameManager.gameManager.MissionManager.Missions.SetMissionDataById(EMissionDataId.EMID_XIlian_Component0 + nNowEquip,BitOperator.SetBitFlag(nMissionId, nIndex, vNetWork.IsLock));

        UpdateXiLianTagRed();
        CEventManager.Instance.FireEvent(EEventType.Event_CheckXiLianRedPoint, null);
        GameManager.gameManager.UpAndRedPointManager.CheckEquipRedPoint();
    }

    //根据锁定更新装备洗练左边样的红点
    public void UpdateXiLianTagRed()
    {
        // Only tags holding equipment refresh their red point.
        for (int i = 0; i < this.m_LeftGrid.GetChildList().Count; i++)
        {
            var xiLianEquipTag = this.CheckAndAddComp<XiLianEquipTag>(this.m_LeftGrid.GetChildList()[i].gameObject);
            if (xiLianEquipTag != null && xiLianEquipTag.vEquipItem != null)
            {
                xiLianEquipTag.UpdateRedPoint();
            }
        }
    }

    /// <summary>
    /// 锁定时刷新界面内容
    /// </summary>
    public void UpdateLockList()
    {
        // When all but one opened row are locked, hides the lock control on every active unlocked
        // row; for example, 3 opened and 2 locked hides the third row's control. Otherwise every
        // active row shows its lock control.
        if (nMaxAttrNum == nLockNum + 1)
        {
            for (int i = 0; i < m_AttrInfo.transform.childCount; i++)
            {
                if (m_AttrInfo.transform.Find(i.ToString() + "/Active").gameObject.activeSelf)
                {
                    if (!m_AttrInfo.transform.Find(i.ToString() + "/Active/LockInfo/Sprite").gameObject.activeSelf)
                    {
                        m_AttrInfo.transform.Find(i.ToString() + "/Active/LockInfo").gameObject.SetActive(false);
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < m_AttrInfo.transform.childCount; i++)
            {
                if (m_AttrInfo.transform.Find(i.ToString() + "/Active").gameObject.activeSelf)
                {
                    m_AttrInfo.transform.Find(i.ToString() + "/Active/LockInfo").gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// 展示进去页面时候没有装备的Info
    /// </summary>
    private void CancelAllInfo()
    {
        // Used when the grid has no tags: empties the equipment item, hides its add sprite and
        // resets the line effects.
        m_EquipItem.ChangeItem(null);
        m_EquipItem.ShowAddSprite(false);
        CancelLineEffect();
    }

    /// <summary>
    /// 点击洗练按钮
    /// </summary>
    public void OnClickXiLian()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        // Only a worn, open slot can be refined; other states just play the sound.
        if (nNowState == 1)
        {
            CG_XiLianAttr_Ask vNetWork = new CG_XiLianAttr_Ask();
            // Sends the indices of active rows whose lock sprite shows, plus the slot and quality
            // type. For example, rows 0 and 2 locked with gold chosen send [0, 2] and type 1.
            for (int i = 0; i < m_AttrInfo.transform.childCount; i++)
            {
                if (m_AttrInfo.transform.Find(i.ToString() + "/Active").gameObject.activeSelf)
                {
                    if (m_AttrInfo.transform.Find(i.ToString() + "/Active/LockInfo/Sprite").gameObject.activeSelf)
                    {
                        vNetWork.nIndex.Add(i);
                    }
                }
            }
            vNetWork.Component = nNowEquip;
            vNetWork.XiLianType = nQualityType;
            NetworkSystem.Instance.SendMessage(vNetWork);
        }
    }

    /// <summary>
    /// 点击开启栏
    /// </summary>
    private void OpenXiLianAttr()
    {
        // All four open buttons share this handler and ask for confirmation; the request carries
        // only the slot, not the row.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        string szInfo = StrDictionary.GetClientDictionaryString(9124);
        MessageBoxLogic.OpenOKCancelBox(szInfo, null, new OnOKClickParam(SrueOpen), null);
    }

    private void SrueOpen(object param)
    {
        // Marks that the next XiLian effect event follows an open, so SetXiLianEffect skips the
        // row effects once.
        IsClickKaiQi = true;
        CG_OpenXiLianAttr_Ask vNetWork = new CG_OpenXiLianAttr_Ask();
        vNetWork.Component = nNowEquip;
        //发送网络信息
        NetworkSystem.Instance.SendMessage(vNetWork);
    }

    /// <summary>
    /// 获取已穿戴的装备
    /// </summary>
    /// <returns></returns>
    private List<CItem> GetOnEquipList()
    {
        //获取已经穿戴的装备
        List<CItem> vForgeEquip = new List<CItem>();
        // Copies the worn items into a new list, so the sort below reorders only this copy and not
        // the list GetList returned.
        List<CItem> vEquip = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        if (vEquip != null && vEquip.Count != 0)
        {
            for (int i = 0; i < vEquip.Count; ++i)
            {
                CItem vItem = vEquip[i];
                vForgeEquip.Add(vItem);
            }
        }
        //显示排序
        if (vForgeEquip != null && vForgeEquip.Count != 0)
        {
            vForgeEquip.Sort((x, y) =>
            {
                return Compare(x, y);
            });
        }
        return vForgeEquip;
    }

    /// <summary>
    /// 获取已穿戴的装备以及可开启的装备
    /// </summary>
    /// <returns></returns>
    private List<CItem> GetTwoOnEquipList()
    {
        //获取已经穿戴的装备
        List<CItem> vForgeEquip = new List<CItem>();
        List<CItem> vEquip = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        if (vEquip != null && vEquip.Count != 0)
        {
            for (int i = 0; i < vEquip.Count; ++i)
            {
                CItem vItem = vEquip[i];
                vForgeEquip.Add(vItem);
            }
        }
        //显示排序
        if (vForgeEquip != null && vForgeEquip.Count != 0)
        {
            // Same copy, sorted by the slot's unlock parameter instead of its component.
            vForgeEquip.Sort((x, y) =>
            {
                return EquipTwoItemCompare(x, y);
            });
        }
        return vForgeEquip;
    }

    /// <summary>
    /// 按照装备类型排序
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public int Compare(CItem x, CItem y)
    {
        // Ascending by component from each item's equip attribute row.
        return x.GetEquipAttrTab.Component - y.GetEquipAttrTab.Component;
    }

    /// <summary>
    /// 按照解锁等级排序
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public int EquipTwoItemCompare(CItem x, CItem y)
    {
        // Ascending by UnlockParam of the function row at component + Fun_EquipBegin, the same key
        // UpdateEquipList checks.
        Tab_FunctionBase tempX = DataInstance<Tab_FunctionBase>.Instance.GetDataById(x.GetEquipAttrTab.Component + (int)DungeonDefine.eAreaDefine.Fun_EquipBegin);
        Tab_FunctionBase tempY = DataInstance<Tab_FunctionBase>.Instance.GetDataById(y.GetEquipAttrTab.Component + (int)DungeonDefine.eAreaDefine.Fun_EquipBegin);

        return tempX.UnlockParam - tempY.UnlockParam;
    }

    /// <summary>
    /// 设置属性文本信息
    /// </summary>
    /// <param name="vObject"></param>
    /// <param name="AttrName"></param>
    /// <param name="AttrNum"></param>
    /// <param name="AttrQuality"></param>
    /// <param name="Low"></param>
    /// <param name="High"></param>
    private void SetAttrInfo(GameObject vObject, string AttrName, string AttrNum, string AttrQuality, string Low, string High)
    {
        // AttrQuality is the color prefix from GetFellowNameColor and tints both name and value;
        // the range is shown as (Low-High).
        UIManager.SetLabel(vObject.transform.Find("AttrName").GetComponent<UILabel>(), AttrQuality + AttrName);
        UIManager.SetLabel(vObject.transform.Find("AttrValue").GetComponent<UILabel>(), AttrQuality + "+" + AttrNum);
        UIManager.SetLabel(vObject.transform.Find("AttrRange").GetComponent<UILabel>(), "(" + Low + "-" + High + ")");
    }

    /// <summary>
    /// 打开洗练界面的属性框弹出特效
    /// </summary>
    private void SetOpenXiLianRightPanelEffect()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22032, 1f);
        // Scans rows 1-3 and replays the effect on the first row still unopened whose lock sprite
        // is hidden; row 0 is not checked. Turning the root off then on restarts the effect.
        for (int i = 1; i < 4; i++)
        {
            if (m_attrs[i].transform.Find("UnActive").gameObject.activeSelf && !m_attrs[i].transform.Find("Active/LockInfo/Sprite").gameObject.activeSelf)
            {
                this.m_attrEffects[i].SetActive(false);
                this.m_attrEffects[i].SetActive(true);
                break;
            }
        }
    }

    /// <summary>
    /// 点击洗练后的特效
    /// </summary>
    private void SetXiLianEffect()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22032, 1f);
        if (IsClickKaiQi)
        {
            IsClickKaiQi = false;
            return;
        }
        // Replays the change effect on every opened row whose lock sprite is hidden, which are the
        // rows a refine sends as unlocked.
        for (int i = 0; i < 4; i++)
        {
            if (!m_attrs[i].transform.Find("UnActive").gameObject.activeSelf && !m_attrs[i].transform.Find("Active/LockInfo/Sprite").gameObject.activeSelf)
            {
                this.m_attrEffects[i].SetActive(false);
                this.m_attrEffects[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// 显示选中的装备
    /// </summary>
    private bool IsSelectTag(int nEquipPoint)
    {
        // -1 in CurXiLianStrengthenEquip accepts any slot, so the first tag built is selected.
        if (nEquipPoint == GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip ||
            GameManager.gameManager.PlayerDataPool.CurXiLianStrengthenEquip == -1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Scrolls the left list so the tag at item.nIndex falls inside the clip range. With cellHeight
    /// 100, nIndex 6 and clipOffset.y 0, posY 600 &gt; 454, so clipOffset becomes (0, -146) and the
    /// view moves to y 136. With clipOffset.y -500 and nIndex 2, posY -300 &lt; 0 gives clipOffset
    /// (0, -200) and y 190. Otherwise nothing moves.
    /// </summary>
    private void delayAutoMove(XiLianEquipTag item)
    {
        float posY = item.nIndex * m_LeftGrid.cellHeight + m_LeftScrollView.GetComponent<UIPanel>().clipOffset.y;

        if (posY > 554 - m_LeftGrid.cellHeight)
        {
            m_LeftScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, 554 - m_LeftGrid.cellHeight - item.nIndex * m_LeftGrid.cellHeight);
            m_LeftScrollView.transform.localPosition = new Vector3(0, item.nIndex * m_LeftGrid.cellHeight + m_LeftGrid.cellHeight - 564, 0);
        }
        else if (posY < 0)
        {
            m_LeftScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0, -item.nIndex * m_LeftGrid.cellHeight);
            m_LeftScrollView.transform.localPosition = new Vector3(0, item.nIndex * m_LeftGrid.cellHeight - 10, 0);
        }
    }

    /// <summary>
    /// 重置属性框弹出特效
    /// </summary>
    private void ResetAttrEffect()
    {
        // Hides any active row effect and skips null entries.
        for (int i = 0; i < 4; i++)
        {
            if (this.m_attrEffects[i] != null && this.m_attrEffects[i].activeSelf)
            {
                this.m_attrEffects[i].SetActive(false);
            }
        }
    }

    private void CheckPrivilege()
    {
        // Uses the first gift row of the XiLian privilege type. With no such row, or no RMB row
        // for its first RMB id, the label and button keep their previous state.
        Tab_IapGift2 tabIapGift2 = null;
        List<Tab_IapGift2> tabIapGift2s = DataInstance<Tab_IapGift2>.Instance.ListData;
        for (int i = 0; i < tabIapGift2s.Count; i++)
        {
            Tab_IapGift2 t = tabIapGift2s[i];
            if (t.Type == (int)ERmbGiftType.EquipXiLianPrivilege)
            {
                tabIapGift2 = t;
                break;
            }
        }
        if (tabIapGift2 == null)
            return;
        Tab_RMB tabRmb = DataInstance<Tab_RMB>.Instance.GetDataById(tabIapGift2.RmbIdList[0]);
        if (tabRmb == null)
            return;
        // A positive mission value at the RMB row's MDId picks one label string, otherwise the
        // other.
        int number = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)tabRmb.MDId);
        m_PrivilegeStateLabel.text = number > 0 ? StrDictionary.GetClientDictionaryString(40000032) : StrDictionary.GetClientDictionaryString(40000031);
        int nServerLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
        // The button shows only when the server level lies within WorldLvList[0]..WorldLvList[1]
        // inclusive; for example, range 50-120 and level 120 shows it.
        bool checkLevelOpen = nServerLevel >= tabIapGift2.WorldLvList[0] && nServerLevel <= tabIapGift2.WorldLvList[1];

        GetAttrList().m_lstUIButton[(int)ButtonState.EquipXiLianPanel_Privilege].gameObject.SetActive(checkLevelOpen);
    }
    /// <summary>
    /// Caches parameter 2 for the Vip info UI and then shows that UI.
    /// </summary>
    private void OnClickPrivilege()
    {
        //跳转特权界面
        UIManager.AddCacheUIInfoToUI((int)EBootUIID.BOOTUIID_Vip_Info, 2);
        UIManager.ShowUI((int)EBootUIID.BOOTUIID_Vip_Info);
    }

    /// <summary>
    /// A function row id paired with its UnlockParam, sorted by SortByLevel in the fourth pass of
    /// UpdateEquipList.
    /// </summary>
    private class SimFunctionId
    {
        public int Id;
        public int Level;
    }
    /// <summary>
    /// The tracked line effect. OnDisable, CancelLineEffect and ShowDoubleLineEffect stop it, and a
    /// finished effect sets it back to null.
    /// </summary>
    private Coroutine runningCoroutine;
}
