/*
 * Drives the ZhuHun screen for equipped parts: a scrollable list of parts and, for the selected
 * part, its low and high tiers with material costs, attributes and passive skill. Awake binds the
 * widgets, fills the list from the equip pack and selects a default part, preferring one with a
 * red point. Each display routine reads a tier's level from player data by part component and
 * looks up a config row with the id component*1000+level; when level+1 finds no row, that tier is
 * at max. The forge button only sends a request, and the redraw and effects run when
 * Event_EquipZhuHun reaches UpdateZhuHunInfo. m_CurComponet, m_CurEquip and m_CurLow carry the
 * selection between these handlers.
 */
using UnityEngine;
using Shark;
using System.Collections.Generic;
using Games.Item;



/// <summary>
/// 装备铸魂界面
/// </summary>
public class EquipZhuHunUILogic : ComponentBase
{
    #region parameter
    //铸魂部件列表控件
    private UIScrollView m_ZhuHunSV = null;
    /// <summary>
    /// The grid's children are the list rows. Each row's GameObject name is set to its part
    /// component number, so click handlers and refresh loops recover the component by parsing the
    /// name.
    /// </summary>
    private UIGrid m_ZhuHunGrid = null;
    /// <summary>
    /// Row template handed to Utils.FillListInfo together with the grid and the scroll view.
    /// </summary>
    private GameObject m_ZhuHunUnit = null;
    /// <summary>
    /// Shown only when the filtered equip list is empty.
    /// </summary>
    private UILabel m_NoEquip = null;
    //铸魂部件信息控件
    private UILabel m_Tip = null;
    /// <summary>
    /// Shows the selected equipment itself. m_EquipItem1 and m_EquipItem2 show the low-tier and
    /// high-tier forging materials with their backpack counts.
    /// </summary>
    private UIItemCtrl m_Equip = null;
    private UIItemCtrl m_EquipItem1 = null;
    private UIItemCtrl m_EquipItem2 = null;
    private GameObject m_Low = null;
    private GameObject m_High = null;
    /// <summary>
    /// The Low and High select and mark objects are toggled in pairs by SetCurLowHigh from
    /// m_CurLow, so one pair is on and the other is off.
    /// </summary>
    private GameObject m_LowSelect = null;
    private GameObject m_HighSelect = null;
    private GameObject m_LowMark = null;
    private GameObject m_HighMark = null;
    private UILabel m_BtnLabel = null;
    /// <summary>
    /// Shown in place of the forge button when the chosen tier has no next-level row.
    /// </summary>
    private GameObject m_MaxObj = null;
    private GameObject m_RedPoint = null;
    private GameObject m_AttrPanel = null;
    private UISprite m_SkillIcon = null;
    private GameObject m_SkillLock = null;
    private UILabel m_SkillName = null;
    private GameObject m_CurSkill = null;
    private GameObject m_NextSkill = null;
    private UILabel m_MaxLabel = null;
    //铸魂特效
    private Transform m_CenterEffectParent = null;
    /// <summary>
    /// Effect prefab paths are set in InitVariables and passed to EffectManager.CreateEffect when
    /// an upgrade event arrives.
    /// </summary>
    private string m_LowEffectPrefab = null;
    private string m_HighEffectPrefab = null;
    private string m_AttrEffectPrefab = null;
    /// <summary>
    /// Array sizes are fixed in InitVariables (2 low, 3 high). InitInspector and SetEffectInfo both
    /// loop over these lengths, so changing a size changes which object-list slots are read and how
    /// many effects play.
    /// </summary>
    private Transform[] m_LAttrEffectParent = null;
    private Transform[] m_HAttrEffectParent = null;
    private string m_SkillEffectPrefab = null;
    private Transform m_SkillEffectParent = null;
    private string m_SDescEffectPrefab = null;
    private Transform m_SDesc1EffectParent = null;
    private Transform m_SDesc2EffectParent = null;
    //铸魂按钮
    private UIButton m_ZhuHunBtn = null;

    //功能变量
    private int m_CurComponet = 0;
    /// <summary>
    /// The selected part. m_CurComponet holds its component number, which is sent in the forge
    /// request and used for effect lookups, and m_CurEquip holds the equipped item for it. Both are
    /// set only by OnZhuHunUnitBtnClick.
    /// </summary>
    private CItem m_CurEquip = null;
    /// <summary>
    /// true selects the low tier (request Type 1, Tab_EquipPartZhuHun rows) and false selects the
    /// high tier (Type 2, Tab_EquipPartZhuHunBaoShi rows).
    /// </summary>
    private bool m_CurLow = true;
    /// <summary>
    /// Snapshot of the equipped items shown in the list, rebuilt only by SetZhuHunList. Its order
    /// matches the grid rows, and OnLookAllBtnClick totals over it.
    /// </summary>
    private List<CItem> m_ShowList = null;
    #endregion
    #region function
    /// <summary>
    /// Must run before InitInspector, because it allocates the two effect-anchor arrays whose
    /// lengths decide how many slots InitInspector reads. It also resets the selection, so a fresh
    /// screen starts on the low tier with no part chosen.
    /// </summary>
    private void InitVariables()
    {
        m_LowEffectPrefab = "WSUIeffect/WS_UI_EquipZhuHun_ZHCG_01";
        m_HighEffectPrefab = "WSUIeffect/WS_UI_EquipZhuHun_ZHCG_02";
        m_AttrEffectPrefab = "WSUIeffect/WS_UI_shuxingtisheng_02";
        m_LAttrEffectParent = new Transform[2];
        m_HAttrEffectParent = new Transform[3];
        m_SkillEffectPrefab = "WSUIeffect/WS_UI_JLpeiyang_jiesuo_01";
        m_SDescEffectPrefab = "WSUIeffect/WS_UI_EquipZhuHun_jinengSJ_zi_01";
        m_CurComponet = 0;
        m_CurEquip = null;
        m_CurLow = true;
        m_ShowList = new List<CItem>();
    }

    /// <summary>
    /// Binds widgets by fixed index from this component's AttributeList, so the object list must
    /// keep this exact order: slots 0 to 23 are widgets, 24 is the center effect anchor, 25 and 26
    /// are the low-tier attribute anchors, 27 to 29 are the high-tier ones, and 30 to 32 are the
    /// skill anchors. The button list must hold low tab, high tab, forge and view totals in that
    /// order.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attrList = this.GetAttrList();
        var goList = attrList.m_lstGameObj;
        var labelList = attrList.m_lstLabel;
        var buttonList = attrList.m_lstUIButton;
        //列表控件
        m_ZhuHunSV = goList[0].GetComponent<UIScrollView>();
        m_ZhuHunGrid= goList[1].GetComponent<UIGrid>();
        m_ZhuHunUnit = goList[2];
        m_NoEquip = goList[3].GetComponent<UILabel>();
        //铸魂部件信息控件
        m_Tip = goList[4].GetComponent<UILabel>();
        m_Equip = CheckAndAddComp<UIItemCtrl>(goList[5]);
        m_EquipItem1 = CheckAndAddComp<UIItemCtrl>(goList[6]);
        m_EquipItem2 = CheckAndAddComp<UIItemCtrl>(goList[7]);
        m_Low = goList[8];
        m_High = goList[9];
        m_LowSelect = goList[10];
        m_HighSelect = goList[11];
        m_LowMark = goList[12];
        m_HighMark = goList[13];
        m_BtnLabel = goList[14].GetComponent<UILabel>();
        m_MaxObj = goList[15];
        m_RedPoint = goList[16];
        m_AttrPanel = goList[17];
        m_SkillIcon = goList[18].GetComponent<UISprite>();
        m_SkillLock = goList[19];
        m_SkillName = goList[20].GetComponent<UILabel>();
        m_CurSkill = goList[21];
        m_NextSkill = goList[22];
        m_MaxLabel = goList[23].GetComponent<UILabel>();
        //铸魂特效
        m_CenterEffectParent = goList[24].transform;
        // The background effect is created once here with -1 as its last argument, unlike the
        // timed effects in SetEffectInfo. It is not recreated on later refreshes.
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_EquipZhuHun_feiwei_01", m_CenterEffectParent.gameObject, EffectType.UI, "BgEffect", -1);
        for (int i = 0; i < m_LAttrEffectParent.Length; ++i)
        {
            // The offset 25 plus i gives slots 25 and 26 for the two-element low array. The high
            // loop below starts at 27 and takes slots 27 to 29.
            m_LAttrEffectParent[i] = goList[25 + i].transform;
        }
        for (int i = 0; i < m_HAttrEffectParent.Length; ++i)
        {
            m_HAttrEffectParent[i] = goList[27 + i].transform;
        }
        m_SkillEffectParent = goList[30].transform;
        m_SDesc1EffectParent = goList[31].transform;
        m_SDesc2EffectParent = goList[32].transform;
        //铸魂按钮
        buttonList[0].onClick.Add(new EventDelegate(OnLowBtnClick));
        buttonList[1].onClick.Add(new EventDelegate(OnHighBtnClick));
        // Only the forge button is kept in a field, because SetCurState and SetCurLowHigh hide and
        // show it.
        m_ZhuHunBtn = buttonList[2];
        m_ZhuHunBtn.onClick.Add(new EventDelegate(OnZhuHunBtnClick));
        //查看总属性按钮
        buttonList[3].onClick.Add(new EventDelegate(OnLookAllBtnClick));
    }
    #endregion

    #region public function
    /// <summary>
    /// Runs the whole setup path itself, in this order: variables, widget bindings, event
    /// registration through OnEnable, and the first fill through Start. The list fill and default
    /// selection need the earlier steps finished.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        InitInspector();
        OnEnable();
        Start();
    }

    private void Start()
    {
        OnShow();
    }
    /// <summary>
    /// Subscribes UpdateZhuHunInfo to Event_EquipZhuHun. OnDisable removes the subscription, and
    /// OnDestroy calls OnDisable, so the handler is also removed when the component is destroyed.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_EquipZhuHun, UpdateZhuHunInfo);
    }
    public override void Update()
    {
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_EquipZhuHun, UpdateZhuHunInfo);
    }

    private void Dispose()
    {
    }

    public override void OnDestroy()
    {
        Dispose();
        OnDisable();
    }

    /// <summary>
    /// Rebuilds the list and then selects a default row. The order matters because selection reads
    /// the row names that SetZhuHunList assigns.
    /// </summary>
    public void OnShow()
    {
        SetZhuHunList();
        SetSelectDefaultUnit();
    }

    public void OnHide()
    {
    }

    /// <summary>
    /// When the red point manager reports any forgeable part, the first row with its own red point
    /// is selected; otherwise the first row is selected.
    /// </summary>
    private void SetSelectDefaultUnit()
    {
        if (GameManager.gameManager.UpAndRedPointManager.CheckEquipZhuHun())
        {
            SetSelectRedPointUnit();
        }
        else
        {
            SetSelectFirstUnit();
        }
    }

    /// <summary>
    /// Does nothing when the grid has no children, leaving m_CurComponet and m_CurEquip as they
    /// were.
    /// </summary>
    private void SetSelectFirstUnit()
    {
        if (m_ZhuHunGrid.transform.childCount > 0)
        {
            OnZhuHunUnitBtnClick(m_ZhuHunGrid.transform.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// Walks the rows in grid order and clicks the first one whose component has a red point. A row
    /// name that does not parse, or a negative component, ends the scan early. Falling out of the
    /// loop selects the first row, so a selection is made whenever the grid has children.
    /// </summary>
    private void SetSelectRedPointUnit()
    {
        int component = -1;
        GameObject child = null;
        for (int i = 0; i < m_ZhuHunGrid.transform.childCount; ++i)
        {
            child = m_ZhuHunGrid.transform.GetChild(i).gameObject;
            if (!int.TryParse(child.name, out component))
            {
                break;
            }
            if (component < 0)
            {
                break;
            }
            if (GameManager.gameManager.UpAndRedPointManager.CanShowZhuHunUnitRedPoint(component))
            {
                OnZhuHunUnitBtnClick(child);
                return;
            }            
        }
        SetSelectFirstUnit();
    }

    /// <summary>
    /// Clear empties the old list object before the field is pointed at the fresh list from
    /// GetOnEquipList. The row count is set from the new list, then SetZhuHunBtn names, fills and
    /// hooks each row.
    /// </summary>
    private void SetZhuHunList()
    {
        m_ShowList.Clear();
        m_ShowList = GetOnEquipList();
        m_NoEquip.gameObject.SetActive(m_ShowList.Count <= 0);
        Utils.FillListInfo(m_ShowList.Count, m_ZhuHunUnit, m_ZhuHunGrid, m_ZhuHunSV);
        SetZhuHunBtn();
    }

    /// <summary>
    /// Redraws the existing rows from the names given by SetZhuHunBtn without rebuilding the list.
    /// It reflects level changes but not a change in which parts are equipped. An unparseable name
    /// skips that row, while a negative component stops the loop and leaves later rows unchanged.
    /// </summary>
    private void RefreshZhuHunList()
    {
        GameObject child = null;
        for (int i = 0; i < m_ZhuHunGrid.transform.childCount; ++i)
        {
            child = m_ZhuHunGrid.transform.GetChild(i).gameObject;
            int component = -1;
            if (!int.TryParse(child.name, out component))
            {
                continue;
            }
            if (component < 0) {
                return;
            }
            SetZhuHunUnitInfo(child.transform, GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(component));
        }
    }

    /// <summary>
    /// Pairs grid child i with m_ShowList[i] after FillListInfo and skips inactive rows. Each row's
    /// name becomes its component number, looked up by item guid; this is the key every later
    /// handler parses back. Assigning onClick, rather than adding to it, keeps one handler per row
    /// across repeated fills.
    /// </summary>
    private void SetZhuHunBtn()
    {
        GameObject child = null;
        for (int i = 0; i < m_ShowList.Count; ++i)
        {
            child = m_ZhuHunGrid.transform.GetChild(i).gameObject;
            if (!child.activeSelf)
            {
                continue;
            }
            child.name = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(m_ShowList[i].ItemGuid).ToString();
            SetZhuHunUnitInfo(child.transform, m_ShowList[i]);
            UIEventListener.Get(child).onClick = OnZhuHunUnitBtnClick;
        }
    }

    /// <summary>
    /// Fills one list row from the item and its Tab_EquipAttr. A null item or a missing table row
    /// leaves the row as it was, and any named child that is missing is skipped on its own.
    /// </summary>
    private void SetZhuHunUnitInfo(Transform vTrans, CItem vItem)
    {
        if (vItem == null)
        {
            return;
        }
        Shark.Tab_EquipAttr tabEquipAttr = vItem.GetEquipAttrTab;
        if (tabEquipAttr == null)
        {
            return;
        }
        //UILabel
        UILabel label = null;
        //Name
        Transform trans = vTrans.Find("Name");
        if (trans != null)
        {
            label = trans.GetComponent<UILabel>();
            UIManager.SetLabel(label, vItem.GetName());
            string colorString = Utils.GetItemNameColor(vItem.GetQuality());
            label.color = Utils.GetColorByString(colorString);
        }
        //Desc
        trans = vTrans.Find("Desc");
        if (trans != null)
        {
            label = trans.GetComponent<UILabel>();
            // Config row 18001 supplies the JieLvl threshold used for the lock check. If the row
            // is absent, the method returns here, so the item icon and red point below are not
            // updated either.
            Tab_ClientConfig tabClientParam = Tab_ClientConfig.Instance.GetDataById(18001);
            if (tabClientParam == null)
            {
                return;
            }
            //不是神装 且 没有强化解锁的饰品大于0
            if (tabEquipAttr.JieLvl < tabClientParam.Param && tabEquipAttr.RMBAttribute <= 0 && !tabEquipAttr.IsShenZhuang)
            {
                // Reached only for a locked part: JieLvl below the config Param, RMBAttribute not
                // positive, and not IsShenZhuang. Any one of these failing lifts the lock. For
                // example, with Param 5, JieLvl 3, RMBAttribute 0 and not ShenZhuang, the row
                // shows text 2071005.
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2071005));
            }
            else if (IsZhuHunMax(tabEquipAttr.Component))
            {
                // The max text appears only when both tiers are at max. A part with only one tier
                // at max still gets the normal text.
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2071007));
            }
            else
            {
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2071006));
            }
        }
        //Desc2
        trans = vTrans.Find("Desc2");
        if (trans != null)
        {
            label = trans.GetComponent<UILabel>();
            // Desc2 repeats the Desc logic and differs only in the normal-case text (2071018
            // instead of 2071006). SetButtonSelect shows Desc2 on the selected row and Desc on the
            // others.
            Tab_ClientConfig tabClientParam = Tab_ClientConfig.Instance.GetDataById(18001);
            if (tabClientParam == null)
            {
                return;
            }
            //不是神装 且 没有强化解锁的饰品大于0
            if (tabEquipAttr.JieLvl < tabClientParam.Param && tabEquipAttr.RMBAttribute <= 0 && !tabEquipAttr.IsShenZhuang)
            {
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2071005));
            }
            else if (IsZhuHunMax(tabEquipAttr.Component))
            {
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2071007));
            }
            else
            {
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2071018));
            }
        }
        //SquareItemSmall
        trans = vTrans.Find("Panel/SquareItemSmall");
        if (trans != null)
        {
            var squareItemSmall = CheckAndAddComp<UIItemCtrl>(trans.gameObject);
            squareItemSmall.ChangeItem(vItem, Utils.GetBitNumOfItemShowTypeList(15100));
            squareItemSmall.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        //RedPoint
        trans = vTrans.Find("RedPoint");
        if (trans != null)
        {
            // The row red point is per component and is set from the red point manager regardless
            // of the lock check above.
            trans.gameObject.SetActive(GameManager.gameManager.UpAndRedPointManager.CanShowZhuHunUnitRedPoint(tabEquipAttr.Component));
        }
    }

    /// <summary>
    /// In the selected state the button is disabled, so the same row cannot be clicked again;
    /// Select and Desc2 are shown and Desc is hidden. Passing false reverses each of these.
    /// </summary>
    private void SetButtonSelect(Transform trans, bool bSelect)
    {
        UIButton uiButton = trans.GetComponent<UIButton>();
        if (uiButton != null)
        {
            uiButton.isEnabled = !bSelect;
        }
        Transform selectTrans = trans.Find("Select");
        if (selectTrans != null)
        {
            selectTrans.gameObject.SetActive(bSelect);
        }
        selectTrans = trans.Find("Desc");
        if (selectTrans != null)
        {
            selectTrans.gameObject.SetActive(!bSelect);
        }
        selectTrans = trans.Find("Desc2");
        if (selectTrans != null)
        {
            selectTrans.gameObject.SetActive(bSelect);
        }
    }

    /// <summary>
    /// Called before the clicked row is marked, so exactly one row ends up selected.
    /// </summary>
    private void ClearAllButtonSelect()
    {
        for (int i = 0; i < m_ZhuHunGrid.transform.childCount; ++i)
        {
            Transform child = m_ZhuHunGrid.transform.GetChild(i);
            SetButtonSelect(child, false);
        }
    }

    /// <summary>
    /// SetCurEquip fills the item and material slots first. SetCurState then decides locked versus
    /// open and fills the attributes, tier buttons and skill.
    /// </summary>
    private void SetZhuHunEquip()
    {
        //当前装备信息
        SetCurEquip();
        //状态
        SetCurState();
    }

    private void SetCurEquip()
    {
        if (m_CurEquip == null)
        {
            return;
        }
        Shark.Tab_EquipAttr tabEquipAttr = m_CurEquip.GetEquipAttrTab;
        if (tabEquipAttr == null)
        {
            return;
        }
        int lowLevel = GetZhuHunLowLevelByComponent(tabEquipAttr.Component);
        int highLevel = GetZhuHunHighLevelByComponent(tabEquipAttr.Component);
        // Ids pack component and level together: component 3 at low level 12 looks up row 3012,
        // and the next-level lookup below uses 3013. If either current row is missing, the panel
        // is left as it was.
        Shark.Tab_EquipPartZhuHun tabZhuHunLow = Shark.Tab_EquipPartZhuHun.Instance.GetDataById(tabEquipAttr.Component * 1000 + lowLevel);
        Shark.Tab_EquipPartZhuHunBaoShi tabZhuHunHigh = Shark.Tab_EquipPartZhuHunBaoShi.Instance.GetDataById(tabEquipAttr.Component * 1000 + highLevel);
        if (tabZhuHunLow == null || tabZhuHunHigh == null)
        {
            return;
        }
        Shark.Tab_EquipPartZhuHun tabZhuHunNextLow = Shark.Tab_EquipPartZhuHun.Instance.GetDataById(tabEquipAttr.Component * 1000 + lowLevel + 1);
        Shark.Tab_EquipPartZhuHunBaoShi tabZhuHunNextHigh = Shark.Tab_EquipPartZhuHunBaoShi.Instance.GetDataById(tabEquipAttr.Component * 1000 + highLevel + 1);
        m_Equip.ChangeItem(m_CurEquip, Utils.GetBitNumOfItemShowTypeList(15100));
       m_Equip.SetBtnOnClickNoneBtnAndNoneGetPath();
        // These temporary items carry only the material id and the count held in the backpack, for
        // display in the cost slots.
        CItem itemLow = new CItem();
        itemLow.ItemId = tabZhuHunLow.ItemId;
        itemLow.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabZhuHunLow.ItemId);
        // With no next-level row the count label is blanked. Otherwise the need count is taken
        // from the current-level row's ItemCount.
        if (tabZhuHunNextLow == null)
        {
            m_EquipItem1.ChangeItem(itemLow, Utils.GetBitNumOfItemShowTypeList(15101));
            m_EquipItem1.SetBtnOnClickNoneBtn();
            m_EquipItem1.SetCountLabel("");
        }
        else
        {
            m_EquipItem1.SetNeedCount(tabZhuHunLow.ItemCount);
            m_EquipItem1.ChangeItem(itemLow, Utils.GetBitNumOfItemShowTypeList(15101));
            m_EquipItem1.SetBtnOnClickNoneBtn();
        }
        CItem itemHigh = new CItem();
        itemHigh.ItemId = tabZhuHunHigh.ItemId;
        itemHigh.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabZhuHunHigh.ItemId);
        if (tabZhuHunNextHigh == null)
        {
            m_EquipItem2.ChangeItem(itemHigh, Utils.GetBitNumOfItemShowTypeList(15101));
            m_EquipItem2.SetBtnOnClickNoneBtn();
            m_EquipItem2.SetCountLabel("");
        }
        else
        {
            m_EquipItem2.SetNeedCount(tabZhuHunHigh.ItemCount);
            m_EquipItem2.ChangeItem(itemHigh, Utils.GetBitNumOfItemShowTypeList(15101));
            m_EquipItem2.SetBtnOnClickNoneBtn();
        }
    }

    /// <summary>
    /// A locked part shows m_Tip and hides the attribute panel, max marker and forge button. An
    /// open part shows the attributes and refreshes the tier selector. The skill block is filled in
    /// both cases.
    /// </summary>
    private void SetCurState()
    {
        if (m_CurEquip == null)
        {
            return;
        }
        Shark.Tab_EquipAttr tabEquipAttr = m_CurEquip.GetEquipAttrTab;
        if (tabEquipAttr == null)
        {
            return;
        }
        Shark.Tab_ClientConfig tabClientParam = Shark.Tab_ClientConfig.Instance.GetDataById(18001);
        if (tabClientParam == null)
        {
            return;
        }
        //不是神装 且 没有强化解锁的饰品大于0
        if (tabEquipAttr.JieLvl < tabClientParam.Param && tabEquipAttr.RMBAttribute <= 0 && !tabEquipAttr.IsShenZhuang)
        {
            m_Tip.gameObject.SetActive(true);
            m_AttrPanel.SetActive(false);
            m_MaxObj.SetActive(false);
            m_ZhuHunBtn.gameObject.SetActive(false);
        }
        else
        {
            m_Tip.gameObject.SetActive(false);
            m_AttrPanel.SetActive(true);
            SetCurAttr();
            SetCurLowHigh();
        }
        //技能
        SetCurSkill();
    }

    /// <summary>
    /// Fills both tier columns at once, so switching tiers needs only SetCurLowHigh. Each Level or
    /// Attr node has child 0 for the current value, and children 1 and 2 are shown only when a
    /// next-level row exists; child 2 carries the next level or the gain.
    /// </summary>
    private void SetCurAttr()
    {
        if (m_CurEquip == null)
        {
            return;
        }
        Shark.Tab_EquipAttr tabEquipAttr = m_CurEquip.GetEquipAttrTab;
        if (tabEquipAttr == null)
        {
            return;
        }
        int lowLevel = GetZhuHunLowLevelByComponent(tabEquipAttr.Component);
        int highLevel = GetZhuHunHighLevelByComponent(tabEquipAttr.Component);
        Shark.Tab_EquipPartZhuHun tabZhuHunLow = Shark.Tab_EquipPartZhuHun.Instance.GetDataById(tabEquipAttr.Component * 1000 + lowLevel);
        Shark.Tab_EquipPartZhuHunBaoShi tabZhuHunHigh = Shark.Tab_EquipPartZhuHunBaoShi.Instance.GetDataById(tabEquipAttr.Component * 1000 + highLevel);
        if (tabZhuHunLow == null || tabZhuHunHigh == null)
        {
            return;
        }
        UILabel label = null;
        Transform child = null;
        //Low
        Transform trans = m_Low.transform.Find("Level");
        if (trans != null)
        {
            label = trans.GetComponent<UILabel>();
            UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2071012));
            UITool.AdjustLabelXSpace(label, "：");
            child = trans.GetChild(0);
            if (child != null)
            {
                label = child.GetComponent<UILabel>();
                UIManager.SetLabel(label, lowLevel.ToString());
            }
            // The next-level row is fetched again in each block. A null result marks the low tier
            // as at max and hides children 1 and 2.
            Shark.Tab_EquipPartZhuHun tabZhuHunNextLow = Shark.Tab_EquipPartZhuHun.Instance.GetDataById(tabEquipAttr.Component * 1000 + lowLevel + 1);
            if (tabZhuHunNextLow == null)
            {
                child = trans.GetChild(1);
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
                child = trans.GetChild(2);
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
            }
            else
            {
                child = trans.GetChild(1);
                if (child != null)
                {
                    child.gameObject.SetActive(true);
                }
                child = trans.GetChild(2);
                if (child != null)
                {
                    child.gameObject.SetActive(true);
                    label = child.GetComponent<UILabel>();
                    UIManager.SetLabel(label, (lowLevel + 1).ToString());
                }
            }
        }
        trans = m_Low.transform.Find("Attr");
        if (trans != null)
        {
            label = trans.GetComponent<UILabel>();
            UIManager.SetLabel(label, UIManager.GetAttrNameById(tabZhuHunLow.AttrIdList[0]));
            UITool.AdjustLabelXSpace(label, "：");
            child = trans.GetChild(0);
            if (child != null)
            {
                label = child.GetComponent<UILabel>();
                UIManager.SetLabel(label, UIManager.GetAttrValueTxt(tabZhuHunLow.AttrValueList[0], (Shark.EPropertyType)tabZhuHunLow.AttrIdList[0]));
            }
            Shark.Tab_EquipPartZhuHun tabZhuHunNextLow = Shark.Tab_EquipPartZhuHun.Instance.GetDataById(tabEquipAttr.Component * 1000 + lowLevel + 1);
            if (tabZhuHunNextLow == null)
            {
                child = trans.GetChild(1);
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
                child = trans.GetChild(2);
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
            }
            else
            {
                child = trans.GetChild(1);
                if (child != null)
                {
                    child.gameObject.SetActive(true);
                }
                child = trans.GetChild(2);
                if (child != null)
                {
                    child.gameObject.SetActive(true);
                    label = child.GetComponent<UILabel>();
                    // The gain is the next value minus the current value, formatted by property
                    // type and prefixed with a plus. A current value of 120 and a next value of
                    // 150 give a difference of 30, which GetAttrValueTxt formats before the plus
                    // is added.
                    string valueText = UIManager.GetAttrValueTxt(tabZhuHunNextLow.AttrValueList[0] - tabZhuHunLow.AttrValueList[0], (Shark.EPropertyType)tabZhuHunNextLow.AttrIdList[0]);
                    UIManager.SetLabel(label, "+" + valueText);
                }
            }
        }
        //High
        trans = m_High.transform.Find("Level");
        if (trans != null)
        {
            label = trans.GetComponent<UILabel>();
            UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2071012));
            UITool.AdjustLabelXSpace(label, "：");
            child = trans.GetChild(0);
            if (child != null)
            {
                label = child.GetComponent<UILabel>();
                UIManager.SetLabel(label, highLevel.ToString());
            }
            Shark.Tab_EquipPartZhuHunBaoShi tabZhuHunNextHigh = Shark.Tab_EquipPartZhuHunBaoShi.Instance.GetDataById(tabEquipAttr.Component * 1000 + highLevel + 1);
            if (tabZhuHunNextHigh == null)
            {
                child = trans.GetChild(1);
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
                child = trans.GetChild(2);
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
            }
            else
            {
                child = trans.GetChild(1);
                if (child != null)
                {
                    child.gameObject.SetActive(true);
                }
                child = trans.GetChild(2);
                if (child != null)
                {
                    child.gameObject.SetActive(true);
                    label = child.GetComponent<UILabel>();
                    UIManager.SetLabel(label, (highLevel + 1).ToString());
                }
            }
        }
        // The high tier has two attributes, read from index 0 here and index 1 under Attr2, each
        // with its own current value and gain.
        trans = m_High.transform.Find("Attr1");
        if (trans != null)
        {
            label = trans.GetComponent<UILabel>();
            UIManager.SetLabel(label, UIManager.GetAttrNameById(tabZhuHunHigh.AttrIdList[0]));
            UITool.AdjustLabelXSpace(label, "：");
            child = trans.GetChild(0);
            if (child != null)
            {
                label = child.GetComponent<UILabel>();
                UIManager.SetLabel(label, UIManager.GetAttrValueTxt(tabZhuHunHigh.AttrValueList[0], (Shark.EPropertyType)tabZhuHunHigh.AttrIdList[0]));
            }
            Shark.Tab_EquipPartZhuHunBaoShi tabZhuHunNextHigh = Shark.Tab_EquipPartZhuHunBaoShi.Instance.GetDataById(tabEquipAttr.Component * 1000 + highLevel + 1);
            if (tabZhuHunNextHigh == null)
            {
                child = trans.GetChild(1);
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
                child = trans.GetChild(2);
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
            }
            else
            {
                child = trans.GetChild(1);
                if (child != null)
                {
                    child.gameObject.SetActive(true);
                }
                child = trans.GetChild(2);
                if (child != null)
                {
                    child.gameObject.SetActive(true);
                    label = child.GetComponent<UILabel>();
                    string valueText = UIManager.GetAttrValueTxt(tabZhuHunNextHigh.AttrValueList[0] - tabZhuHunHigh.AttrValueList[0], (Shark.EPropertyType)tabZhuHunNextHigh.AttrIdList[0]);
                    UIManager.SetLabel(label, "+" + valueText);
                }
            }
        }
        trans = m_High.transform.Find("Attr2");
        if (trans != null)
        {
            label = trans.GetComponent<UILabel>();
            // Index 1 requires the high-tier row's AttrIdList and AttrValueList to hold at least
            // two entries.
            UIManager.SetLabel(label, UIManager.GetAttrNameById(tabZhuHunHigh.AttrIdList[1]));
            UITool.AdjustLabelXSpace(label, "：");
            child = trans.GetChild(0);
            if (child != null)
            {
                label = child.GetComponent<UILabel>();
                UIManager.SetLabel(label, UIManager.GetAttrValueTxt(tabZhuHunHigh.AttrValueList[1], (Shark.EPropertyType)tabZhuHunHigh.AttrIdList[1]));
            }
            Shark.Tab_EquipPartZhuHunBaoShi tabZhuHunNextHigh = Shark.Tab_EquipPartZhuHunBaoShi.Instance.GetDataById(tabEquipAttr.Component * 1000 + highLevel + 1);
            if (tabZhuHunNextHigh == null)
            {
                child = trans.GetChild(1);
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
                child = trans.GetChild(2);
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                }
            }
            else
            {
                child = trans.GetChild(1);
                if (child != null)
                {
                    child.gameObject.SetActive(true);
                }
                child = trans.GetChild(2);
                if (child != null)
                {
                    child.gameObject.SetActive(true);
                    label = child.GetComponent<UILabel>();
                    string valueText = UIManager.GetAttrValueTxt(tabZhuHunNextHigh.AttrValueList[1] - tabZhuHunHigh.AttrValueList[1], (Shark.EPropertyType)tabZhuHunNextHigh.AttrIdList[1]);
                    UIManager.SetLabel(label, "+" + valueText);
                }
            }
        }
    }

    /// <summary>
    /// Toggles the tier highlight and, for the chosen tier only, updates its red point, forge
    /// button and max marker. If that tier's current row is missing, the method returns after the
    /// highlights and leaves the red point and button as they were.
    /// </summary>
    private void SetCurLowHigh()
    {
        if (m_CurEquip == null)
        {
            return;
        }
        Shark.Tab_EquipAttr tabEquipAttr = m_CurEquip.GetEquipAttrTab;
        if (tabEquipAttr == null)
        {
            return;
        }
        int lowLevel = GetZhuHunLowLevelByComponent(tabEquipAttr.Component);
        int highLevel = GetZhuHunHighLevelByComponent(tabEquipAttr.Component);
        m_LowSelect.SetActive(m_CurLow);
        m_LowMark.SetActive(m_CurLow);
        m_HighSelect.SetActive(!m_CurLow);
        m_HighMark.SetActive(!m_CurLow);
        if (m_CurLow)
        {
            Shark.Tab_EquipPartZhuHun tabZhuHunLow = Shark.Tab_EquipPartZhuHun.Instance.GetDataById(tabEquipAttr.Component * 1000 + lowLevel);
            if (tabZhuHunLow == null)
            {
                return;
            }
            //LowRedPoint
            m_RedPoint.SetActive(GameManager.gameManager.UpAndRedPointManager.CanShowZhuHunUnitLowRedPoint(tabEquipAttr.Component));
            //LowBtn
            Shark.Tab_EquipPartZhuHun tabZhuHunNextLow = Shark.Tab_EquipPartZhuHun.Instance.GetDataById(tabEquipAttr.Component * 1000 + lowLevel + 1);
            if (tabZhuHunNextLow == null)
            {
                m_ZhuHunBtn.gameObject.SetActive(false);
                m_MaxObj.SetActive(true);
            }
            else
            {
                m_ZhuHunBtn.gameObject.SetActive(true);
                m_MaxObj.SetActive(false);
                // IsStep on the current row picks the button text: 2071010 when set, 2071009
                // otherwise.
                if (tabZhuHunLow.IsStep)
                {
                    UIManager.SetLabel(m_BtnLabel, StrDictionary.GetClientDictionaryString(2071010));
                }
                else
                {
                    UIManager.SetLabel(m_BtnLabel, StrDictionary.GetClientDictionaryString(2071009));
                }
            }
        }
        else
        {
            Shark.Tab_EquipPartZhuHunBaoShi tabZhuHunHigh = Shark.Tab_EquipPartZhuHunBaoShi.Instance.GetDataById(tabEquipAttr.Component * 1000 + highLevel);
            if (tabZhuHunHigh == null)
            {
                return;
            }
            //HighRedPoint
            m_RedPoint.SetActive(GameManager.gameManager.UpAndRedPointManager.CanShowZhuHunUnitHighRedPoint(tabEquipAttr.Component));
            //HighBtn
            Shark.Tab_EquipPartZhuHunBaoShi tabZhuHunNextHigh = Shark.Tab_EquipPartZhuHunBaoShi.Instance.GetDataById(tabEquipAttr.Component * 1000 + highLevel + 1);
            if (tabZhuHunNextHigh == null)
            {
                m_ZhuHunBtn.gameObject.SetActive(false);
                m_MaxObj.SetActive(true);
            }
            else
            {
                m_ZhuHunBtn.gameObject.SetActive(true);
                m_MaxObj.SetActive(false);
                if (tabZhuHunHigh.IsStep)
                {
                    UIManager.SetLabel(m_BtnLabel, StrDictionary.GetClientDictionaryString(2071010));
                }
                else
                {
                    UIManager.SetLabel(m_BtnLabel, StrDictionary.GetClientDictionaryString(2071009));
                }
            }
        }
    }

    /// <summary>
    /// Skill info comes only from the high-tier row. A negative PassiveSkillId means no skill is
    /// active yet, so the icon shows UnlockSkill with the lock on, and the next-skill block shows
    /// the unlock texts.
    /// </summary>
    private void SetCurSkill()
    {
        if (m_CurEquip == null)
        {
            return;
        }
        Shark.Tab_EquipAttr tabEquipAttr = m_CurEquip.GetEquipAttrTab;
        if (tabEquipAttr == null)
        {
            return;
        }
        int highLevel = GetZhuHunHighLevelByComponent(tabEquipAttr.Component);
        Shark.Tab_EquipPartZhuHunBaoShi tabZhuHunHigh = Shark.Tab_EquipPartZhuHunBaoShi.Instance.GetDataById(tabEquipAttr.Component * 1000 + highLevel);
        if (tabZhuHunHigh == null)
        {
            return;
        }
        if (tabZhuHunHigh.PassiveSkillId < 0)
        {
            Shark.Tab_PassiveSkillBase tabSkill = Shark.Tab_PassiveSkillBase.Instance.GetDataById(tabZhuHunHigh.UnlockSkill);
            if (tabSkill == null)
            {
                return;
            }
            //当前图标
            UIManager.SetSkillIcon(m_SkillIcon, tabSkill.Icon);
            //当前激活程度
            m_SkillLock.SetActive(true);
            //当前名字
            UIManager.SetLabel(m_SkillName, tabSkill.Name);
            //当前信息
            UILabel label = null;
            Transform child = m_CurSkill.transform.Find("Level");
            if (child != null) {
                label = child.GetComponent<UILabel>();
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2071019));
            }
            child = m_CurSkill.transform.Find("Desc");
            if (child != null)
            {
                label = child.GetComponent<UILabel>();
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(tabSkill.SkillDescId));
            }
            //下个技能
            m_NextSkill.SetActive(true);
            m_MaxLabel.gameObject.SetActive(false);
            child = m_NextSkill.transform.Find("Level");
            if (child != null)
            {
                label = child.GetComponent<UILabel>();
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2071016));
            }
            child = m_NextSkill.transform.Find("Desc");
            if (child != null)
            {
                label = child.GetComponent<UILabel>();
                // In the locked case Desc is blank and Desc2 is filled; the active case below does
                // the reverse, so each state uses a different line of the next-skill block.
                UIManager.SetLabel(label, "");
            }
            child = m_NextSkill.transform.Find("Desc2");
            if (child != null)
            {
                label = child.GetComponent<UILabel>();
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2071017));
            }
        }
        else
        {
            Shark.Tab_PassiveSkillBase tabSkill = Shark.Tab_PassiveSkillBase.Instance.GetDataById(tabZhuHunHigh.PassiveSkillId);
            if (tabSkill == null)
            {
                return;
            }
            //当前图标
            UIManager.SetSkillIcon(m_SkillIcon, tabSkill.Icon);
            //当前激活程度
            m_SkillLock.SetActive(false);
            //当前名字
            UIManager.SetLabel(m_SkillName, tabSkill.Name);
            //当前信息
            UILabel label = null;
            Transform child = m_CurSkill.transform.Find("Level");
            if (child != null)
            {
                label = child.GetComponent<UILabel>();
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2071020));
            }
            child = m_CurSkill.transform.Find("Desc");
            if (child != null)
            {
                label = child.GetComponent<UILabel>();
                UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(tabSkill.SkillDescId));
            }
            //下个技能
            if (tabZhuHunHigh.NextSkillStrId < 0)
            {
                // A negative NextSkillStrId marks the skill's last upgrade: the next-skill block
                // is hidden and the max label is shown instead.
                m_NextSkill.SetActive(false);
                m_MaxLabel.gameObject.SetActive(true);
            }
            else
            {
                m_NextSkill.SetActive(true);
                m_MaxLabel.gameObject.SetActive(false);
                child = m_NextSkill.transform.Find("Level");
                if (child != null)
                {
                    label = child.GetComponent<UILabel>();
                    UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(2071021));
                }
                child = m_NextSkill.transform.Find("Desc");
                if (child != null)
                {
                    label = child.GetComponent<UILabel>();
                    UIManager.SetLabel(label, StrDictionary.GetClientDictionaryString(tabZhuHunHigh.NextSkillStrId));
                }
                child = m_NextSkill.transform.Find("Desc2");
                if (child != null)
                {
                    label = child.GetComponent<UILabel>();
                    UIManager.SetLabel(label, "");
                }
            }
        }
    }

    /// <summary>
    /// Plays effects after an upgrade event for whichever tier is currently viewed; nothing here
    /// checks which tier the event concerned. The low tier gets a center burst plus one attribute
    /// effect per low anchor. The high tier gets a center burst plus one per high anchor, then the
    /// skill effects.
    /// </summary>
    private void SetEffectInfo()
    {
        if (m_CurLow)
        {
            EffectManager.Instance.CreateEffect(m_LowEffectPrefab, m_CenterEffectParent.gameObject, EffectType.UI, "AttrEffect", 1500);
            for (int i = 0; i < m_LAttrEffectParent.Length; ++i)
            {
                EffectManager.Instance.CreateEffect(m_AttrEffectPrefab, m_LAttrEffectParent[i].gameObject, EffectType.UI, "AttrEffect", 1000);
            }
        }
        else
        {
            EffectManager.Instance.CreateEffect(m_HighEffectPrefab, m_CenterEffectParent.gameObject, EffectType.UI, "AttrEffect", 1500);
            for (int i = 0; i < m_HAttrEffectParent.Length; ++i)
            {
                EffectManager.Instance.CreateEffect(m_AttrEffectPrefab, m_HAttrEffectParent[i].gameObject, EffectType.UI, "AttrEffect", 1000);
            }
            // Compares the high-tier row at the current level with the row one level below, keyed
            // by m_CurComponet; at level 5 these are component*1000+5 and +4. Going from a
            // negative skill id to a positive one adds the unlock effect plus both description
            // effects. A change between two positive ids adds only the description effects. A
            // missing row skips both.
            int highLevel = GetZhuHunHighLevelByComponent(m_CurComponet);
            Shark.Tab_EquipPartZhuHunBaoShi tabZhuHunHigh = Shark.Tab_EquipPartZhuHunBaoShi.Instance.GetDataById(m_CurComponet * 1000 + highLevel);
            Shark.Tab_EquipPartZhuHunBaoShi tabZhuHunHighLast = Shark.Tab_EquipPartZhuHunBaoShi.Instance.GetDataById(m_CurComponet * 1000 + highLevel - 1);
            if (tabZhuHunHigh == null || tabZhuHunHighLast == null)
            {
                return;
            }
            if (tabZhuHunHighLast.PassiveSkillId < 0 && tabZhuHunHigh.PassiveSkillId > 0)
            {
                EffectManager.Instance.CreateEffect(m_SkillEffectPrefab, m_SkillEffectParent.gameObject, EffectType.UI, "SkillEffect", 2100);
                EffectManager.Instance.CreateEffect(m_SDescEffectPrefab, m_SDesc1EffectParent.gameObject, EffectType.UI, "SkillEffect", 1300);
                EffectManager.Instance.CreateEffect(m_SDescEffectPrefab, m_SDesc2EffectParent.gameObject, EffectType.UI, "SkillEffect", 1300);
            }
            else if (tabZhuHunHighLast.PassiveSkillId > 0 && tabZhuHunHighLast.PassiveSkillId != tabZhuHunHigh.PassiveSkillId)
            {
                EffectManager.Instance.CreateEffect(m_SDescEffectPrefab, m_SDesc1EffectParent.gameObject, EffectType.UI, "SkillEffect", 1300);
                EffectManager.Instance.CreateEffect(m_SDescEffectPrefab, m_SDesc2EffectParent.gameObject, EffectType.UI, "SkillEffect", 1300);
            }
        }
    }

    //获得已装备物品(排除饰品)
    private List<CItem> GetOnEquipList()
    {
        // Builds a new list on each call, skipping items whose table Component is 2 or 8 and
        // above, then sorts it with Compare. A null or empty equip list gives an empty list.
        List<CItem> rList = new List<CItem>();
        List<CItem> tempList = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
        if (tempList != null && tempList.Count > 0)
        {
            for (int i = 0; i < tempList.Count; ++i)
            {
                CItem item = tempList[i];
                if (item.GetEquipAttrTab.Component == 2 || item.GetEquipAttrTab.Component >= 8)
                {
                    continue;
                }
                rList.Add(item);
            }
            if (rList != null && rList.Count > 0)
            {
                rList.Sort(delegate(CItem x, CItem y)
                {
                    return Compare(x, y);
                });
            }
        }
        return rList;
    }

    /// <summary>
    /// comparelist is indexed by component and holds a sort rank, and subtracting ranks sorts
    /// ascending. For components kept by GetOnEquipList, the ranks 0, 1, 2, 3, 4, 5, 6 belong to
    /// components 0, 3, 1, 6, 5, 7, 4, which is the list order. For example, x = 1 and y = 3 give 2
    /// - 1 = 1, so component 3 comes first.
    /// </summary>
    private int Compare(CItem x, CItem y)
    {
        int[] comparelist = { 0, 2, 7, 1, 6, 4, 3, 5, 8, 9, 10, 11 };
        int indexx = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(x.ItemGuid);
        int indexy = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(y.ItemGuid);
        return comparelist[indexx] - comparelist[indexy];
    }

    /// <summary>
    /// True only when neither tier has a next-level row.
    /// </summary>
    private bool IsZhuHunMax(int vComponent)
    {
        if (IsLowZhuHunMax(vComponent) && IsHighZhuHunMax(vComponent))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A tier is at max when component*1000 + level + 1 has no row; component 4 at level 20 checks
    /// id 4021.
    /// </summary>
    private bool IsLowZhuHunMax(int vComponent)
    {
        int lowLevel = GetZhuHunLowLevelByComponent(vComponent);
        Shark.Tab_EquipPartZhuHun tabZhuHunNextLow = Shark.Tab_EquipPartZhuHun.Instance.GetDataById(vComponent * 1000 + lowLevel + 1);
        if (tabZhuHunNextLow == null)
        {
            return true;
        }
        return false;
    }

    private bool IsHighZhuHunMax(int vComponent)
    {
        int highLevel = GetZhuHunHighLevelByComponent(vComponent);
        Shark.Tab_EquipPartZhuHunBaoShi tabZhuHunNextHigh = Shark.Tab_EquipPartZhuHunBaoShi.Instance.GetDataById(vComponent * 1000 + highLevel + 1);
        if (tabZhuHunNextHigh == null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Levels are read from player data lists indexed by component. A component at or beyond the
    /// list length reads as level 0.
    /// </summary>
    private int GetZhuHunLowLevelByComponent(int vComponent)
    {
        int level = 0;
        if (m_PlayerData.EquipShenBingLevel.Count > vComponent)
        {
            level = m_PlayerData.EquipShenBingLevel[vComponent];
        }
        return level;
    }

    /// <summary>
    /// Same as the low-tier lookup but reads EquipBaoShiLevel, which feeds every
    /// Tab_EquipPartZhuHunBaoShi id built in this class.
    /// </summary>
    private int GetZhuHunHighLevelByComponent(int vComponent)
    {
        int level = 0;
        if (m_PlayerData.EquipBaoShiLevel.Count > vComponent)
        {
            level = m_PlayerData.EquipBaoShiLevel[vComponent];
        }
        return level;
    }
    #endregion
    #region private function
    /// <summary>
    /// Shortcut to the global player data pool, read on each access rather than cached.
    /// </summary>
    private PlayerData m_PlayerData
    {
        get { return GameManager.gameManager.PlayerDataPool; }
    }
    #endregion
    #region button click event
    /// <summary>
    /// Handler for Event_EquipZhuHun. It redraws row texts and red points, then the detail panel
    /// for the part already selected, then plays effects. The selection and m_ShowList are kept as
    /// they are.
    /// </summary>
    private void UpdateZhuHunInfo()
    {
        RefreshZhuHunList();
        SetZhuHunEquip();
        //铸魂特效
        SetEffectInfo();
    }

    /// <summary>
    /// Row click path, also used for default selection. The component comes from the row name, and
    /// a name that fails to parse or gives a negative value does nothing. The equipped item is
    /// looked up again by component rather than taken from m_ShowList.
    /// </summary>
    private void OnZhuHunUnitBtnClick(GameObject go)
    {
        int component = -1;
        if (!int.TryParse(go.name, out component)) {
            return;
        }
        if (component < 0) {
            return;
        }
        m_CurComponet = component;
        m_CurEquip = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(component);
        ClearAllButtonSelect();
        SetButtonSelect(go.transform, true);
        SetZhuHunEquip();
    }

    /// <summary>
    /// Switching tiers keeps the part and redraws only the highlights, red point and forge button,
    /// since SetCurAttr has already filled both tier columns.
    /// </summary>
    private void OnLowBtnClick()
    {
        m_CurLow = true;
        SetCurLowHigh();
    }

    private void OnHighBtnClick()
    {
        m_CurLow = false;
        SetCurLowHigh();
    }
    
    /// <summary>
    /// The click sound plays even when no part is selected. Type 1 asks for the low tier and 2 for
    /// the high tier. No local data changes here; the screen updates when Event_EquipZhuHun
    /// arrives.
    /// </summary>
    private void OnZhuHunBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_CurEquip == null)
        {
            return;
        }
        CG_EquipPartZhuHun_Ask ask = new CG_EquipPartZhuHun_Ask();
        ask.EquipPartid = m_CurComponet;
        ask.Type = m_CurLow ? 1 : 2;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// 查看总属性button事件
    /// </summary>
    private void OnLookAllBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        //计算
        Dictionary<int, int> attrDict = new Dictionary<int, int>();
        // Totals use m_ShowList from the last SetZhuHunList, with levels read live. An empty list
        // shows tip 2071022 and nothing else.
        if (m_ShowList.Count <= 0)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(2071022));
            return;
        }
        int level = 0;
        for (int i = 0; i < m_ShowList.Count; ++i)
        {
            //低阶铸魂属性
            if (m_ShowList[i].GetEquipAttrTab == null)
            {
                continue;
            }
            level = GetZhuHunLowLevelByComponent(m_ShowList[i].GetEquipAttrTab.Component);
            Shark.Tab_EquipPartZhuHun tabZhuHunLow = Shark.Tab_EquipPartZhuHun.Instance.GetDataById(m_ShowList[i].GetEquipAttrTab.Component * 1000 + level);
            if (tabZhuHunLow == null)
            {
                continue;
            }
            // A new key is added only for a positive value, while a key already present gets the
            // value added whatever its sign. The low tier contributes only its first attribute,
            // and a missing low row skips that part's high tier too.
            if (!attrDict.ContainsKey(tabZhuHunLow.AttrIdList[0]))
            {
                if (tabZhuHunLow.AttrValueList[0] > 0)
                {
                    attrDict.Add(tabZhuHunLow.AttrIdList[0], tabZhuHunLow.AttrValueList[0]);
                }
            }
            else
            {
                attrDict[tabZhuHunLow.AttrIdList[0]] += tabZhuHunLow.AttrValueList[0];
            }
            //高阶铸魂属性
            level = GetZhuHunHighLevelByComponent(m_ShowList[i].GetEquipAttrTab.Component);
            Shark.Tab_EquipPartZhuHunBaoShi tabZhuHunHigh = Shark.Tab_EquipPartZhuHunBaoShi.Instance.GetDataById(m_ShowList[i].GetEquipAttrTab.Component * 1000 + level);
            if (tabZhuHunHigh == null)
            {
                continue;
            }
            // For example, two parts each with low PhysicAttack 50 and high PhysicAttack 20 plus
            // HitRate 10 total PhysicAttack 140 and HitRate 20.
            for (int j = 0; j < tabZhuHunHigh.AttrIdList.Count; ++j)
            {
                if (!attrDict.ContainsKey(tabZhuHunHigh.AttrIdList[j]))
                {
                    if (tabZhuHunHigh.AttrValueList[j] > 0)
                    {
                        attrDict.Add(tabZhuHunHigh.AttrIdList[j], tabZhuHunHigh.AttrValueList[j]);
                    }
                }
                else
                {
                    attrDict[tabZhuHunHigh.AttrIdList[j]] += tabZhuHunHigh.AttrValueList[j];
                }
            }
        }
        // If nothing positive was collected, the same empty tip is shown.
        if (attrDict.Count <= 0)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(2071022));
            return;
        }
        //显示
        List<int> propids = new List<int>();
        List<long> values = new List<long>();
        // Only these seven property types are passed to the tip, in this fixed order; other ids
        // summed above are not shown. Values widen from int to long for ShowAttrTips.
        if (attrDict.ContainsKey((int)Shark.EPropertyType.PhysicAttack))
        {
            propids.Add((int)Shark.EPropertyType.PhysicAttack);
            values.Add(attrDict[(int)Shark.EPropertyType.PhysicAttack]);
        }
        if (attrDict.ContainsKey((int)Shark.EPropertyType.MagicAttack))
        {
            propids.Add((int)Shark.EPropertyType.MagicAttack);
            values.Add(attrDict[(int)Shark.EPropertyType.MagicAttack]);
        }
        if (attrDict.ContainsKey((int)Shark.EPropertyType.HitRate))
        {
            propids.Add((int)Shark.EPropertyType.HitRate);
            values.Add(attrDict[(int)Shark.EPropertyType.HitRate]);
        }
        if (attrDict.ContainsKey((int)Shark.EPropertyType.HitRateResistance))
        {
            propids.Add((int)Shark.EPropertyType.HitRateResistance);
            values.Add(attrDict[(int)Shark.EPropertyType.HitRateResistance]);
        }
        if (attrDict.ContainsKey((int)Shark.EPropertyType.CritRate))
        {
            propids.Add((int)Shark.EPropertyType.CritRate);
            values.Add(attrDict[(int)Shark.EPropertyType.CritRate]);
        }
        if (attrDict.ContainsKey((int)Shark.EPropertyType.ResistCritRate))
        {
            propids.Add((int)Shark.EPropertyType.ResistCritRate);
            values.Add(attrDict[(int)Shark.EPropertyType.ResistCritRate]);
        }
        if (attrDict.ContainsKey((int)Shark.EPropertyType.EvadeRate))
        {
            propids.Add((int)Shark.EPropertyType.EvadeRate);
            values.Add(attrDict[(int)Shark.EPropertyType.EvadeRate]);
        }
        string title = StrDictionary.GetClientDictionaryString(2030153);
        Singleton<TipsManager>.Instance.ShowAttrTips(new Vector3(-335, -130, 0), propids, values, title);
    }
    #endregion
}
