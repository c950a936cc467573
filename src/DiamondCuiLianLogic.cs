/*
 * Runs a two-level menu panel for diamond CuiLian. The main rows are one per equipped item other
 * than the fashion weapon, sorted by equip point, and each opens sub rows for its inlaid diamonds
 * of level 4 or above. Picking a sub row sets m_MainDiaIndex (equip point) and m_SubDiaId (slot
 * index). InitMid and InitRightAttr read those two fields from InlayData to fill three item frames
 * and the current and next attribute columns, and OnCuiLianBtnOnClick sends them to the server.
 * InitMid also sets bIsEnough, which gates the button and its red point. Awake caches nodes
 * through InitSpec before OnEnable builds rows and registers the three events that OnDisable
 * unregisters.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shark;
using Games.Item;
using Games.GlobeDefine;

public class DiamondCuiLianLogic : ComponentBase
{
    private UIScrollView m_Scroll;
    private UIGrid m_MainGrid;
    private UIGrid m_SubGrid;
    private GameObject m_MainType;
    private GameObject m_SubType; 
    private UIItemCtrl m_Item1;
    private UIItemCtrl m_Item2;
    private UIItemCtrl m_Item3;
    private GameObject m_NoDiaTips;
    private GameObject m_CurrentAttr;
    private GameObject m_NextAttr;
    private GameObject m_CuiLianBtn;
    private GameObject m_CuiLianRedPoint;

    private UILabel[] m_CurrentID;
    private UILabel[] m_CurrentValue;
    private UILabel[] m_NextID;
    private UILabel[] m_NextValue;

    //动态创建的节点Root
    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private GameObject m_CenterObj;
    private GameObject m_RightObj;

    /// <summary>
    /// Bit numbers looked up in Awake and passed to every ChangeItem call; the first is used by
    /// frames 1 and 2 and the second by the cost frame 3.
    /// </summary>
    private int m_bitNum1 = -1;
    private int m_bitNum2 = -1;
    /// <summary>
    /// Set by InitMid: true only when the backpack holds at least CostItemNum of the next table
    /// row's cost item; read by the button click and the button red point.
    /// </summary>
    private  bool bIsEnough = false;
    private int m_DiaType = -1;
    private int m_DiaLevel = -1;
    private int m_CuiLianCount = -1;
    /// <summary>
    /// Slot index of the selected sub row (the row's Index, its position in the VIP-capped slot
    /// list), or -1 when nothing is selected, which puts the middle and right areas into their
    /// empty state.
    /// </summary>
    private int m_SubDiaId = -1;
    /// <summary>
    /// Equip point value of the row whose sub grid was last built; InlayData lookups use it as the
    /// outer index.
    /// </summary>
    private int m_MainDiaIndex = -1;
    private int nPoint=-1;

    // 最大级别
    private GameObject m_MaxIcon;

    // 特效用
    private GameObject m_EffectRoot;

    // 用于展开镶嵌槽
    private List<EEquipPoint> vEquipPoint;

    //界面数据
    private InlayData m_inlayData;

    //主镶嵌部位
    private DiaCuiLianTag m_MainTagItem;
    /// <summary>
    /// Selected sub row, or null; SetSubNull clears it every time a main row is clicked.
    /// </summary>
    private CuiLianSubTag m_SubTagItem;

    /// <summary>
    /// Built in the same order as the sorted vEquipPoint, so UpdateRedPoint can pair entry i of
    /// both lists.
    /// </summary>
    private List<DiaCuiLianTag> m_MainTypeList;
    /// <summary>
    /// Holds only the rows for diamonds of level 4 and up, so a row's list position can differ from
    /// its Index (slot position).
    /// </summary>
    private List<CuiLianSubTag> m_SubTypeList;

    private SpringPanel m_scrollViewSpringPanel;

    /// <summary>
    /// Bit numbers and the inlay data must be set before InitSpec and OnEnable, which draw the item
    /// frames and read slot data.
    /// </summary>
    public override void Awake()
    {
        m_bitNum1 = Utils.GetBitNumOfItemShowTypeList(15201);
        m_bitNum2 = Utils.GetBitNumOfItemShowTypeList(15202);

        m_inlayData = GameManager.gameManager.PlayerDataPool.InlayData;

        InitSpec();
        OnEnable();
    }

    //展示装备
    private List<CItem> m_equipList;

    // 记录 Scoller Grid 的原始位置
    Vector3 m_SurOraPos;
    Vector3 m_ScrOraPos;

    /// <summary>
    /// Rebuilds the main rows and redraws the middle and right areas from the current selection,
    /// then listens for success, red point and main list refresh events.
    /// </summary>
    public override void OnEnable()
    {
        InitPanel();
        InitMid();
        InitRightAttr();

        CEventManager.Instance.RegisterEvent(EEventType.Event_DiamondCuiLianSuccess, CuiLianSuccess);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DiamondCuiLianRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_DiamondCuiLianMain, InitPanel);
    }
    
    /// <summary>
    /// Drops the main selection and slot ids and hides the sub grid, so the panel reopens collapsed
    /// with empty middle and right areas.
    /// </summary>
    public override void OnDisable()
    {
        m_MainTagItem = null;
        m_SubGrid.gameObject.SetActive(false);
        m_MainDiaIndex = -1;
        m_SubDiaId = -1;

        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DiamondCuiLianSuccess, CuiLianSuccess);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DiamondCuiLianRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_DiamondCuiLianMain, InitPanel);
    }

    /// <summary>
    /// Routed through OnDisable so the three event handlers are removed when the object goes away.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Reads nodes from the attribute list by fixed position: 0 scroll view, 1–2 grids, 3–4 row
    /// templates, 5–7 item frames, 8–11 tip, attribute roots and button, 12–15 current rows, 16–19
    /// next rows, 20 effect root and 21 max icon. The prefab list must keep this order.
    /// </summary>
    private void InitSpec()
    {
        vEquipPoint = new List<EEquipPoint>();
        m_MainTypeList = new List<DiaCuiLianTag>();
        m_SubTypeList = new List<CuiLianSubTag>();

        // These empty nodes are passed to NGUITools.HideChildren and GetChild together with the
        // main and sub grids when rows are rebuilt.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);
       
        AttributeList attrList = GetAttrList();
        //获取界面内部节点
        m_Scroll = attrList.m_lstGameObj[0].GetComponent<UIScrollView>();
        m_scrollViewSpringPanel = m_Scroll.GetComponent<SpringPanel>();

        m_MainGrid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_SubGrid = attrList.m_lstGameObj[2].GetComponent<UIGrid>();

        m_MainType = attrList.m_lstGameObj[3];
        m_SubType = attrList.m_lstGameObj[4];

        m_Item1 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[5].transform.Find("SquareItemBig").gameObject);
        m_Item2 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[6].transform.Find("SquareItemBig").gameObject);
        m_Item3 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[7].transform.Find("SquareItemBig").gameObject);

        m_NoDiaTips = attrList.m_lstGameObj[8];
        m_CurrentAttr = attrList.m_lstGameObj[9];
        m_NextAttr = attrList.m_lstGameObj[10];
        m_CuiLianBtn = attrList.m_lstGameObj[11];
        m_CuiLianRedPoint = m_CuiLianBtn.transform.Find("RedPoint").gameObject;

        // Four label pairs per column: index 0 holds the percentage row and 1–3 hold table
        // attributes. So an AttrIdList longer than three entries would index past these arrays.
        m_CurrentID = new UILabel[4];
        m_CurrentValue = new UILabel[4];
        m_NextID = new UILabel[4];
        m_NextValue = new UILabel[4];

        for (int i = 0; i < m_CurrentValue.Length; i++)
        {
            m_CurrentID[i] = attrList.m_lstGameObj[12 + i].transform.Find("Label1").GetComponent<UILabel>();
            m_CurrentValue[i] = attrList.m_lstGameObj[12 + i].transform.Find("Label2").GetComponent<UILabel>();

            m_NextID[i] = attrList.m_lstGameObj[16 + i].transform.Find("Label1").GetComponent<UILabel>();
            m_NextValue[i] = attrList.m_lstGameObj[16 + i].transform.Find("Label2").GetComponent<UILabel>();
        }

        m_EffectRoot = attrList.m_lstGameObj[20];
        m_MaxIcon = attrList.m_lstGameObj[21];

        m_CuiLianBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnCuiLianBtnOnClick));

        m_equipList = GameManager.gameManager.PlayerDataPool.EquipPack.ItemList;

        // 记录 scroller grid 的原始坐标
        m_SurOraPos = m_SubGrid.transform.localPosition ;
        m_ScrOraPos = m_Scroll.transform.position;

    }

    /// <summary>
    /// Clears the main selection and refills vEquipPoint with the Component value of each equipped
    /// item, skipping FashionWeapon.
    /// </summary>
    private void InitVariables()
    {
        m_MainTagItem = null;
        vEquipPoint.Clear();
        List<CItem> vEquip = GameManager.gameManager.PlayerDataPool.EquipPack.ItemList;
        for (int i = 0; i < vEquip.Count; i++)
        {
            if (!(vEquip[i].m_vEquipInfo.Component == (int)EEquipPoint.FashionWeapon))
            {
                vEquipPoint.Add((EEquipPoint)GameManager.gameManager.PlayerDataPool.EquipPack.ItemList[i].m_vEquipInfo.Component);
            }
        }
    }

    /// <summary>
    /// Rebuilds every main row from the sorted equip points, reusing grid children made from the
    /// m_MainType template. IsSingle is set false on each row, so every main row opens a sub grid
    /// when clicked.
    /// </summary>
    private void InitPanel()
    {
        InitVariables();
        m_MainTypeList.Clear();
        m_SubTypeList.Clear();

        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);

        NGUITools.HideChildren(m_MainGrid, itemRoot01, 0);
        // Sorting must happen before rows are created, because row i, m_MainTypeList[i] and
        // vEquipPoint[i] are later matched by position.
        vEquipPoint.Sort((x, y) => { return SortMain(x, y); }); 
        for (int i = 0; i < vEquipPoint.Count; i++)
        {
            EEquipPoint nPoint = vEquipPoint[i];
            //TYPE1 Item Settings  
            GameObject TypeItem01_go = NGUITools.GetChild(m_MainGrid.gameObject, itemRoot01.gameObject, m_MainType);
            DiaCuiLianTag TypeItem01 = CheckAndAddComp<DiaCuiLianTag>(TypeItem01_go);
            TypeItem01.SetName(MainTypeName(nPoint));
            // After this loop the field holds the last sorted point until a row is expanded and
            // InitSubGrid sets it again.
            m_MainDiaIndex = (int)nPoint;
            // The object name holds the equip point value, and MainTypeOnClick parses it back into
            // an int for InitSubGrid.
            TypeItem01_go.name = ((int)nPoint).ToString();
            TypeItem01.Index = i;
            TypeItem01.Selected = false; 
            TypeItem01.SetBgState(false);  
            TypeItem01.IsSingle = false; 
            if (TypeItem01.IsSingle) TypeItem01.m_arrow.SetActive(false);
            m_MainTypeList.Add(TypeItem01);
            m_MainTypeList[i].Index = i;
            UIEventListener.Get(TypeItem01_go).onClick = MainTypeOnClick;
        }

        // Red points are refreshed last, after the list and vEquipPoint are in their final order.
        m_MainGrid.Reposition();
        m_Scroll.ResetPosition();
        UpdateRedPoint();
    }
    /// <summary>
    /// Orders equip points by ascending enum value; a negative result puts point1 first.
    /// </summary>
    private int SortMain(EEquipPoint point1, EEquipPoint point2)
    {
        return (int)point1 - (int)point2;
    }
    /// <summary>
    /// Handles three cases. Clicking the open row collapses it. Clicking the current but collapsed
    /// row reopens it without rebuilding its sub rows. Clicking another row deselects the old one,
    /// builds a sub grid from the equip point stored in the object's name, and shifts the rows
    /// below. After opening, it scrolls and auto-selects the first sub row.
    /// </summary>
    void MainTypeOnClick(GameObject go)
    {
        // Clearing the slot id first makes every path start with no sub selection; the collapse
        // branch keeps it that way.
        m_SubDiaId = -1;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (go == null) return;

        // 如果当前点击的主类型已经展开, 再次点击需要 "收缩"submenu
        if (m_MainTagItem != null)
        {
            // Collapse branch: it hides the sub grid, redraws the middle and right areas empty,
            // lets the grid close the gap, and springs the scroll view back.
            if (m_MainTagItem.Selected == true && m_MainTagItem.gameObject == go)
            {
                if (!m_MainTagItem.IsSingle)
                {
                    // 收缩的情况下，不允许清空属性和镶嵌框
                    m_MainTagItem.Selected = false;
                    m_MainTagItem.SetBgState(true);

                    m_SubGrid.gameObject.SetActive(false);
                    SetSubNull();
                    m_MainGrid.Reposition();
                    SpringScroll(true);
                    return;
                }
            }
        }
        // 每一次点开，都要把之前的书清空
        SetSubNull();

        // 在原来展开菜单上无变化
        if (m_MainTagItem != null && m_MainTagItem.gameObject == go && !m_MainTagItem.IsSingle)
        {
            // Reopening the same row keeps the sub rows built last time, so the shift only has to
            // move the rows below again.
            m_MainTagItem.Selected = true;
            m_MainTagItem.SetBgState(true);
            m_SubGrid.gameObject.SetActive(true);
            ShiftMainDiamondTypeItemPosit(m_MainTagItem, true);

        }
        else
        {
            // The previously selected row, if any, loses its highlight and closes its sub grid
            // before the clicked row takes over.
            if (m_MainTagItem != null)
            {
                m_MainTagItem.Selected = false;
                m_MainTagItem.SetBgState(false);
                if (!m_MainTagItem.IsSingle)
                {
                    m_SubGrid.gameObject.SetActive(false);
                }
            }
            m_MainTagItem = CheckAndAddComp<DiaCuiLianTag>(go);
            m_MainTagItem.Selected = true;
            m_MainTagItem.SetBgState(true);
            m_MainGrid.Reposition();
            if (!m_MainTagItem.IsSingle)
            {
                m_SubGrid.gameObject.SetActive(true);
                // The row's object name was set to its equip point value in InitPanel, so this
                // parses back, for example, "3" to 3.
                InitSubGrid(int.Parse(go.name));
                ShiftMainDiamondTypeItemPosit(m_MainTagItem, true);

            }
        }

        if (m_MainTagItem != null)
        {
            // SetSubNull has already cleared m_SubTagItem on every path reaching here, so each
            // opened row selects its first listed sub row when it has one. m_SubDiaId takes that
            // row's slot Index, not its list position.
            SpringScroll(false);
            // 默认选择钻石镶嵌
            if (m_SubTagItem == null)
            {
                if (m_SubTypeList.Count > 0)
                {
                    m_SubTagItem = m_SubTypeList[0];
                    m_SubDiaId = m_SubTagItem.Index;
                    m_SubTagItem.Selected = true;
                }
                UpdataInit();
            }
            UpdateSubRedPoint();
        }
    }

    /// <summary>
    /// Drops the sub selection and redraws the middle and right areas. With m_SubDiaId at -1 they
    /// show locked frames and the no-diamond tip.
    /// </summary>
    void SetSubNull()
    {
        if (m_SubTagItem != null)
        {
            m_SubTagItem.SetBgState(false);
            m_SubDiaId = -1;
            m_SubTagItem = null;
        }
        UpdataInit();
    }

    void UpdataInit()
    {
        InitMid();        
        InitRightAttr();
    }

    /// <summary>
    /// Acts only for main rows with Index above 5. The collapse branch passes true and springs to a
    /// fixed offset of 58 × 3.5 = 203. Opening passes false and springs to (Index − 1) ×
    /// cellHeight; for example, Index 7 with a cell height of 58 gives 348.
    /// </summary>
    void SpringScroll(bool bExpand)
    {
        if (m_MainTagItem.Index > 5)
        {
            if (bExpand)
            {
                Vector3 expandTop = new Vector3(0, 58 * 3.5f, 0);
                SpringPanel.Begin(m_Scroll.gameObject, expandTop, 10);
            }
            else
            {
                Vector3 scrollpos = new Vector3(0, (m_MainTagItem.Index-1) * m_MainGrid.cellHeight, 0);
                SpringPanel.Begin(m_Scroll.gameObject, scrollpos, 10);
            }
        }
    }

    void CheckExpand()
    {
        Vector3 scrollpos = m_Scroll.transform.localPosition - new Vector3(0, 3f * m_SubGrid.cellHeight / 22f, 0);
        // 只有非前4项的时候，才需要考虑 ScrollView 的位置问题
        if (m_MainTagItem != null && m_MainTagItem.Index >= 4)
        {
            int IncrValue = m_MainTagItem.Index - 3 + 1;
            SpringPanel.Begin(m_Scroll.gameObject, m_Scroll.transform.localPosition + new Vector3(0, IncrValue * m_MainGrid.cellHeight), 5);
        }
    }

    /// <summary>
    /// Both grids are repositioned first so earlier shifts are reset, not piled up. Then each
    /// main-grid child after m_MainTagItem.Index moves down by the sub grid's child count × cell
    /// height + 6. For example, 3 sub children of height 50 move each lower row by 156. This relies
    /// on transform child order matching row Index.
    /// </summary>
    void ShiftMainDiamondTypeItemPosit(DiaCuiLianTag vTypeItem, bool bExpand)
    {
        m_SubGrid.Reposition();
        m_MainGrid.Reposition();
        if (bExpand)
        {
            var tmptran = m_MainGrid.transform;
            for (int i = m_MainTagItem.Index + 1; i < tmptran.childCount; i++)
            {
                tmptran.GetChild(i).localPosition += new Vector3(0, -1 * m_SubGrid.transform.childCount * m_SubGrid.cellHeight - 6.0f );
            }
        }
    }


    /// <summary>
    /// Rebuilds the sub rows for one equip point from its VIP-capped slot list. Each row gets Index
    /// = slot position i, so slot numbering survives the level filter that skips diamonds below
    /// level 4.
    /// </summary>
    private void InitSubGrid(int vPoint)
    {
        if (vPoint == -1) return;
        //安全性检查
        if (itemRoot02 == null)
            itemRoot02 = UIManager.CreateEmptyNode(gameObject);

        NGUITools.HideChildren(m_SubGrid, itemRoot02, 0);

        m_SubTypeList.Clear();
        List<int> vDiaList =  GetDiaListByVip(vPoint);
        // Every later InlayData read and the server request use this as the equip point.
        m_MainDiaIndex = vPoint;
        for (int i = 0; i < vDiaList.Count; i++)
        {
            Tab_CommonItem tmp_TabData = DataInstance<Tab_CommonItem>.Instance.GetDataById(vDiaList[i]);
            if (tmp_TabData != null)
            {
                // The diamond table is looked up with the same id as the common item table to get
                // the diamond's level.
                Tab_DiamondBase tmp_DiaData = DataInstance<Tab_DiamondBase>.Instance.GetDataById((tmp_TabData).Id);
                if (tmp_DiaData != null)
                {
       
                    if (tmp_DiaData.DiamondLevel >= 4)//禁止4级以下钻石镶嵌
                    {
                        //TYPE1 Item Settings  
                        GameObject TypeItem01_go = NGUITools.GetChild(m_SubGrid.gameObject, itemRoot02.gameObject, m_SubType);
                        CuiLianSubTag TypeItem01 = CheckAndAddComp<CuiLianSubTag>(TypeItem01_go);
                        UIEventListener.Get(TypeItem01_go).onClick = SubTypeOnClick;
                        TypeItem01.SetName(tmp_TabData.Name);              
                        TypeItem01.Index = i;
                        m_SubTypeList.Add(TypeItem01);
                    }
                }
            }
        }

        // Places the sub grid one sub-cell below the selected main row before the grid lays out
        // its children.
        m_SubGrid.transform.localPosition = m_MainTagItem.transform.localPosition - new Vector3(0, m_SubGrid.cellHeight, 0);
        m_SubGrid.Reposition();
        if (m_MainTagItem != null)
        {
            UpdateSubRedPoint();
        }
    }

    /// <summary>
    /// Copies the slot array into a new list so zeroing does not touch InlayData, then blanks slots
    /// above the VIP cap. Below VIP 5, slots 3 and 4 become 0; at VIP 5–6 only slot 4 does; at VIP
    /// 7 and above all stay. For example, at VIP 6, [a,b,c,d,e] becomes [a,b,c,d,0]. SlotArray
    /// needs at least five entries.
    /// </summary>
    private List<int> GetDiaListByVip(int point)
    {
        List<int> DiaList = new List<int>();
        List<int> slotAry = m_inlayData.m_Data[point].SlotArray;
        DiaList.Clear();
        DiaList.AddRange(slotAry);

        if (GameManager.gameManager.PlayerDataPool.VipLvl < 5)
        {
            DiaList[3] = 0;
            DiaList[4] = 0;
        }
        else if (GameManager.gameManager.PlayerDataPool.VipLvl >= 5 &&
            GameManager.gameManager.PlayerDataPool.VipLvl < 7)
            DiaList[4] = 0;
        return DiaList;
    }

    /// <summary>
    /// A repeat click on the selected sub row only keeps it selected and skips the redraw. Any
    /// other click selects the clicked row, points m_SubDiaId at its slot, and redraws the middle,
    /// the right and the button red point.
    /// </summary>
    void SubTypeOnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (go == null) return;
        // 如果重复点击
        if (m_SubTagItem != null && m_SubTagItem.Selected == true && m_SubTagItem.gameObject == go)
        {
            m_SubTagItem.Selected = true;
        }
        else
        {
            // 如果此前有选择态
            if (m_SubTagItem != null && m_SubTagItem.gameObject == go)
            {
                m_SubTagItem.Selected = true;
            }
            else
            {
                // 反选此前的选项
                if (m_SubTagItem != null)
                {
                    m_SubTagItem.Selected = false;
                }
                // 如果此前有点击过选项
                m_SubTagItem = CheckAndAddComp<CuiLianSubTag>(go);
                m_SubTagItem.Selected = true;
                m_SubDiaId = m_SubTagItem.Index;
            }
            InitMid();
            InitRightAttr();
            UpdateCuiBtnRedPoint();
        }
    }

    /// <summary>
    /// With no slot selected, all three frames are emptied and locked. Otherwise frames 1 and 2
    /// show the inlaid diamond with the next and current percentages, and frame 3 shows the next
    /// table row's cost item with its needed count.
    /// </summary>
    private void InitMid()
    {
        if (m_SubDiaId<0)
        {
            m_Item1.ChangeItem(null, m_bitNum1);
            m_Item1.SetLock(true);
            m_Item2.ChangeItem(null, m_bitNum1);
            m_Item2.SetLock(true);
            m_Item3.ChangeItem(null, m_bitNum2);
            m_Item3.SetLock(true);
        }
        else
        {
            m_Item1.ChangeItem(null, m_bitNum1);
            m_Item1.SetLock(false);
            m_Item2.ChangeItem(null, m_bitNum1);
            m_Item2.SetLock(false);
            m_Item3.ChangeItem(null, m_bitNum2);
            m_Item3.SetLock(false);
         

            // The table id for the next level is cuilianId + 1, so each slot's levels must sit at
            // consecutive ids in Tab_DiamondCuiLian.
            int cuilianId = m_inlayData.GetCuiLianID(m_MainDiaIndex, m_SubDiaId);
            // This level drives the percentage texts: level 2 shows 15% on frame 1 and 10% on
            // frame 2.
            int diaLevel = m_inlayData.GetCuiLianList(m_MainDiaIndex)[m_SubDiaId];
            int diaId = m_inlayData.GetDiamondList(m_MainDiaIndex)[m_SubDiaId];

            // Reset before the cost check, so bIsEnough stays false when the next row or its cost
            // item is missing.
            bIsEnough = false;
            CItem item1 = new CItem();
            item1.ItemId = diaId;
            m_Item1.ChangeItem(item1, m_bitNum1);
            m_Item1.m_MoneyDesc.text = (diaLevel + 1) * 5 + "%";
            m_Item1.m_MoneyDesc.gameObject.SetActive(true);
            m_Item1.m_Bind.SetActive(true);
            m_Item1.SetBtnOnClickNoneBtnAndNoneGetPath();
     
            CItem item2 = new CItem();
            item2.ItemId = diaId;
            m_Item2.ChangeItem(item2, m_bitNum1);
            m_Item2.m_MoneyDesc.text = (diaLevel) * 5 + "%";
            m_Item2.m_MoneyDesc.gameObject.SetActive(true);
            m_Item2.m_Bind.SetActive(true);
            m_Item2.SetBtnOnClickNoneBtnAndNoneGetPath();

            Tab_DiamondCuiLian tmp_DataNext = DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(cuilianId + 1);
            if (tmp_DataNext != null)
            {
                Tab_CommonItem cuilianStone = DataInstance<Tab_CommonItem>.Instance.GetDataById(tmp_DataNext.CostItemId);
                int ownCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tmp_DataNext.CostItemId);
                if (cuilianStone != null)
                {
                 
                    // True when owned ≥ CostItemNum; for example, owning 3 with a cost of 3 is
                    // enough.
                    if (!(ownCount < tmp_DataNext.CostItemNum))//数目足够
                    {
                        bIsEnough = true;
                    }

                    CItem item3 = new CItem();
                    item3.ItemId = cuilianStone.Id;
                    item3.BindFlag = true;
                    item3.ItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(cuilianStone.Id);
                    m_Item3.SetNeedCount(tmp_DataNext.CostItemNum, true, false);
                    m_Item3.ChangeItem(item3, m_bitNum2);
                    m_Item3.SetBtnOnClickNoneBtnAndNoneGetPath();
                }
            }
            else//满级
            {
                // At max level the cost frame and the next-level frame 1 are emptied and locked,
                // and frame 1 switches to the second bit number.
                m_Item3.ChangeItem(null, m_bitNum2);
                m_Item3.SetLock(true);
                m_Item1.ChangeItem(null, m_bitNum2);
                m_Item1.SetLock(true);
            }
        }
    }

    /// <summary>
    /// With no selection, hides both attribute columns and the button and shows the tip. Otherwise
    /// it fills the current column from table row cuilianId and the next column from cuilianId + 1.
    /// Entries of −1 hide their labels.
    /// </summary>
    private void InitRightAttr()
    {
        if (m_SubDiaId < 0)
        {
            m_CurrentAttr.gameObject.SetActive(false);
            m_NextAttr.gameObject.SetActive(false);
            m_CuiLianBtn.gameObject.SetActive(false);
            m_NoDiaTips.gameObject.SetActive(true);
        }
        else
        {
            m_CurrentAttr.gameObject.SetActive(true);
            m_NextAttr.gameObject.SetActive(true);
            m_CuiLianBtn.gameObject.SetActive(true);
            m_NoDiaTips.gameObject.SetActive(false);

            int cuilianId = m_inlayData.GetCuiLianID(m_MainDiaIndex, m_SubDiaId);
            // The slot's CuiLian level; each level adds 5% to the percentage row, so level 3 shows
            // 15% now and 20% next.
            int cuilianLevel = m_inlayData.m_Data[m_MainDiaIndex].CuiLianArray[m_SubDiaId];

            Tab_DiamondCuiLian tmp_Data = DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(cuilianId );
            Tab_DiamondCuiLian tmp_DataNext = DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(cuilianId + 1);

            bool bIsMax;

            if (tmp_Data != null)
            {
                UIManager.SetLabel(m_CurrentID[0], StrDictionary.GetClientDictionaryString(30090026));
                UIManager.SetLabel(m_CurrentValue[0], (cuilianLevel * 5).ToString() + "%");
                for (int i = 0; i < tmp_Data.AttrIdList.Count; i++)
                {
                    UIManager.SetLabel(m_CurrentID[i+1], StrDictionary.GetClientDictionaryString(tmp_Data.AttrIdList[i]));
                    UIManager.SetLabelProp(m_CurrentValue[i + 1], tmp_Data.AttrIdList[i], tmp_Data.AttrValueList[i]);
                    m_CurrentID[i+1].gameObject.SetActive(tmp_Data.AttrIdList[i] != -1);
                    m_CurrentValue[i+1].gameObject.SetActive(tmp_Data.AttrValueList[i] != -1);
                }
            }
            else
            {
                // When the current row is missing, all current values show 0 and the attribute
                // names come from the next row. This path needs tmp_DataNext to exist.
                UIManager.SetLabel(m_CurrentID[0], StrDictionary.GetClientDictionaryString(30090026));
                for (int i = 0; i < m_CurrentValue.Length; i++)
                {
                    UIManager.SetLabel(m_CurrentValue[i],(0).ToString());
                }

                for (int i = 0; i < tmp_DataNext.AttrIdList.Count; i++)
                {
                    UIManager.SetLabel(m_CurrentID[i+1], StrDictionary.GetClientDictionaryString(tmp_DataNext.AttrIdList[i]));
                    m_CurrentID[i+1].gameObject.SetActive(tmp_DataNext.AttrIdList[i] != -1);
                    m_CurrentValue[i+1].gameObject.SetActive(tmp_DataNext.AttrIdList[i] != -1);
                }
            }

            // With no next table row the slot is at max: the next column swaps to its Tips node
            // and the button is disabled.
            bIsMax = tmp_DataNext == null;
            if (tmp_DataNext != null)
            {
                UIManager.SetLabel(m_NextID[0], StrDictionary.GetClientDictionaryString(30090026));
                UIManager.SetLabel(m_NextValue[0], ((cuilianLevel + 1) * 5).ToString() + "%");
                for (int i = 0; i < tmp_DataNext.AttrIdList.Count; i++)
                {
                    UIManager.SetLabel(m_NextID[i+1], StrDictionary.GetClientDictionaryString(tmp_DataNext.AttrIdList[i]));
                    UIManager.SetLabelProp(m_NextValue[i + 1], tmp_DataNext.AttrIdList[i], tmp_DataNext.AttrValueList[i]);
                    m_NextID[i+1].gameObject.SetActive(tmp_DataNext.AttrValueList[i] != -1);
                    m_NextValue[i+1].gameObject.SetActive(tmp_DataNext.AttrValueList[i] != -1);
                }
                m_NextAttr.transform.Find("NextAttr").gameObject.SetActive(true);
                m_NextAttr.transform.Find("Tips").gameObject.SetActive(false);
            }
            else
            {
                m_NextAttr.transform.Find("NextAttr").gameObject.SetActive(tmp_DataNext != null);
                m_NextAttr.transform.Find("Tips").gameObject.SetActive(tmp_DataNext == null);
            }
            m_CuiLianBtn.GetComponent<UIButton>().isEnabled = !bIsMax;
        }
    }

    /// <summary>
    /// Maps ten equip points to dictionary strings; any other point gets an empty name.
    /// </summary>
    private string MainTypeName(EEquipPoint nPoint)
    {
        string StrName = "";
        switch (nPoint)
        {
            case EEquipPoint.Helmet:
                StrName = StrDictionary.GetClientDictionaryString(2003220);
                break;
            case EEquipPoint.Armor:
                StrName = StrDictionary.GetClientDictionaryString(2003221);
                break;
            case EEquipPoint.Weapon:
                StrName = StrDictionary.GetClientDictionaryString(2003222);
                break;
            case EEquipPoint.Wristband:
                StrName = StrDictionary.GetClientDictionaryString(2003223);
                break;
            case EEquipPoint.Trouser:
                StrName = StrDictionary.GetClientDictionaryString(2003224);
                break;
            case EEquipPoint.Shoes:
                StrName = StrDictionary.GetClientDictionaryString(2003225);
                break;
            case EEquipPoint.Neckles:
                StrName = StrDictionary.GetClientDictionaryString(2003226);
                break;
            case EEquipPoint.Ring:
                StrName = StrDictionary.GetClientDictionaryString(2003227);
                break;
            case EEquipPoint.Talisman:
                StrName = StrDictionary.GetClientDictionaryString(2003228);
                break;
            case EEquipPoint.Obi:
                StrName = StrDictionary.GetClientDictionaryString(2003229);
                break;
        }
        return StrName;
    }


    /// <summary>
    /// Checks bIsEnough from the last InitMid, then rechecks for a next level before sending the
    /// diamond id, equip point and slot index. The panel redraws when Event_DiamondCuiLianSuccess
    /// is raised.
    /// </summary>
    private void OnCuiLianBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (!bIsEnough)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(60000023));
        }
        else
        {
            int cuilianId = m_inlayData.GetCuiLianID(m_MainDiaIndex, m_SubDiaId);
            Tab_DiamondCuiLian tmp_NextData = DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(cuilianId + 1);
            if (tmp_NextData == null)
            {
                MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(60000024));
            }
            else
            {          
                int diaId = m_inlayData.GetDiamondList(m_MainDiaIndex)[m_SubDiaId];
                CG_DiamondCuiLian_Ask msg = new CG_DiamondCuiLian_Ask();
                msg.DiamondId = diaId;
                msg.EquipPoint = m_MainDiaIndex;
                msg.SlotIndex = m_SubDiaId;
             
                NetworkSystem.Instance.SendMessage(msg);
            }
        }
    }

    void SetRedPoint()
    {
        for (int i = 0; i < m_MainTypeList.Count; i++)
        {
            for (int j = 0; j < m_SubTypeList.Count; j++)
            {
                int cuilianId = m_inlayData.GetCuiLianID(m_MainTypeList[i].Index, m_SubTypeList[j].Index);
                Tab_DiamondCuiLian tmp_NextData = DataInstance<Tab_DiamondCuiLian>.Instance.GetDataById(cuilianId + 1);

            }
        }
    }

    /// <summary>
    /// Plays the effect under m_EffectRoot, then redraws. InitMid runs before UpdateSubRedPoint so
    /// the button red point uses the recomputed bIsEnough.
    /// </summary>
    void CuiLianSuccess()
    {
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_DiamondCuiLian_01_cuilian", m_EffectRoot.gameObject, 0, "WS_UI_DiamondCuiLian_01_cuilian", 1500);
        InitMid();
        InitRightAttr();
        UpdateSubRedPoint();
    }

    /// <summary>
    /// Sets each main row's red point from InlayData for the equip point at the same index in
    /// vEquipPoint; it is also run on the red point event.
    /// </summary>
    void UpdateRedPoint()
    {
        for (int i = 0; i < m_MainTypeList.Count; i++)
        {
            // Each main row passes its equip point, taken from the sorted list the rows were built from.
            if (m_inlayData.CanCuiLian((int)vEquipPoint[i]))
            {
                m_MainTypeList[i].ShowRedPoint(true);
            }
            else
            {
                m_MainTypeList[i].ShowRedPoint(false);
            }
        }
    }

    /// <summary>
    /// Sets each sub row's red point from the current equip point and the row's slot Index, then
    /// updates the button's red point, which reads those row flags.
    /// </summary>
    void UpdateSubRedPoint()
    {
        if (m_SubTypeList.Count > 0)
        {
            for (int i = 0; i < m_SubTypeList.Count; i++)
            {
                if (m_inlayData.CanCuiLian(m_MainDiaIndex, m_SubTypeList[i].Index))
                {
                    m_SubTypeList[i].ShowRedPoint(true);
                }
                else
                {
                    m_SubTypeList[i].ShowRedPoint(false);
                }
            }
        }
        UpdateCuiBtnRedPoint();
    }

    /// <summary>
    /// The button red point shows only when the cost is covered and the selected sub row's own red
    /// point is active. With no sub row selected it is left as it was.
    /// </summary>
    void UpdateCuiBtnRedPoint()
    {
        if (m_SubTagItem != null)
        {
            m_CuiLianRedPoint.SetActive(bIsEnough && m_SubTagItem.m_RedPoint.activeSelf);
        }
    }


}
