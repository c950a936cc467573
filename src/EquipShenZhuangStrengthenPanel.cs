/*
 * Drives the panel that lists items in the equip pack whose Tab_EquipAttr row is flagged
 * IsShenZhuang and raises each one's per-slot level. UpdateShenZhuangList filters and sorts the
 * pack, FillStrengthenListInfo builds one grid row per item named by its guid, and a row click
 * resolves that name back to CurSelectEquip. SetStrengthenPreInfo then redraws the item slot,
 * attribute preview, cost and buttons, all reading level rows keyed by Component * 1000 + level.
 * Level-up requests go out as CG_ShenZhuangLevelUp_Ask, once per click or from a timer in auto
 * mode, and two registered events redraw the panel when data changes.
 */
using System;
using UnityEngine;

using System.Collections.Generic;
using System.Text;
using Games.Item;
using Shark;


public class EquipShenZhuangStrengthenPanel : ComponentBase
{
    UIScrollView m_EquipListScrollView;
    UIGrid m_EquipListGrid;
    /// <summary>
    /// Display bit flags from Utils.GetBitNumOfItemShowTypeList, passed to
    /// m_SelectEquipCtrl.ChangeItem when the selected item is shown.
    /// </summary>
    int m_EquipItemCtrlBitNum;
    /// <summary>
    /// One entry per child of the attribute grid, in child order, each holding four labels: left
    /// name, left value, right name, right value; SetAttrDetail fills them by row index.
    /// </summary>
    List<List<UILabel>> m_AttrLbList;
    UIItemCtrl m_SelectEquipCtrl;
    CItem CurSelectEquip = null;  //当前选中装备
    /// <summary>
    /// Slot index from the equip pack for CurSelectEquip, used as the index into
    /// ShenZhuangData.ShenZhuangLevel; -1 until SetStrengthenUnit sets it, and CanStrengthen
    /// rejects negatives.
    /// </summary>
    int CurSelectEquipPoint = -1;  //当前选中装备等级
    /// <summary>
    /// Cached by SetStrengthenCost and read by CanStrengthen; reset to 0 when no next level exists.
    /// </summary>
    int CurSelectCost = 0;   //当前升级消耗
    string m_FxFroupNameStr = null;  //特效组名

    /// <summary>
    /// Equip pack items whose Tab_EquipAttr row has IsShenZhuang set, in pack order.
    /// </summary>
    List<CItem> m_EquipList;
    /// <summary>
    /// Sorted copy of m_EquipList; it sets the grid row order and is the list searched on row
    /// clicks.
    /// </summary>
    List<CItem> m_OrderList;
    /// <summary>
    /// Kept so OnCancelAutoUpBtnClick can remove the auto-strengthen timer.
    /// </summary>
    int m_AutoTimerId = -1;  //自动洗炼timerID
    /// <summary>
    /// While true, SetButton leaves button visibility as Btn_AutoStrengthen_OnClick set it.
    /// </summary>
    bool m_IsAutoStrengthen = false;  //是否自动强化

    #region PartMember
    private GameObject m_Obj_NoEquip;
    private GameObject m_Panel_EquipScrollView;
    private GameObject m_Panel_EquipListGrid;
    private GameObject m_Obj_Tip;
    private GameObject m_Item_SelectEquip;
    private GameObject m_Obj_SuccessEffect;
    private GameObject m_Obj_MaxLevelEffectRoot;
    private GameObject m_Panel_Attr;
    private GameObject m_Panel_AttrRoot;
    private GameObject m_Panel_AttrGrid;
    private GameObject m_Obj_EquipMax;
    private GameObject m_Panel_Cost;
    private GameObject m_Panel_Btns;
    private GameObject m_Obj_RedPoint;
    private GameObject m_Obj_StrengthenBtnUnActive;
    private GameObject m_EquipTag;
    private UILabel m_Lb_CostValue;
    private UIButton m_Btn_Strengthen;
    private UIButton m_Btn_AutoStrengthen;
    private UIButton m_Btn_AutoStrengthenCanel;
    private UIButton m_Btn_Decompose;
    private UISprite m_Sp_CostIcon;

    #endregion

    #region 属性

    /// <summary>
    /// 装备容器
    /// </summary>
    CItemContainer m_EquipPack
    {
        get
        {
            // Both properties read the player data pool on each access, so they follow its current
            // contents.
            return GameManager.gameManager.PlayerDataPool.EquipPack;
        }
    }

    /// <summary>
    /// 神装
    /// </summary>
    ShenZhuangData m_ShenZhuangData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ShenZhuangData;
        }
    }
    #endregion

    #region Awake方法
    public override void Awake()
    {
        // Order matters: InitAttributes binds the prefab references that InitData and BindEvents
        // read, and OnEnable registers the data events before Start draws the list and selects the
        // first row.
        InitAttributes();
        InitData();
        BindEvents();
        OnEnable();
        Start();
    }

    private void InitData()
    {
        m_FxFroupNameStr = "ShenZhuangStrengthenFx";
        m_EquipItemCtrlBitNum = Utils.GetBitNumOfItemShowTypeList(1002);
        CurSelectEquip = null;
        CurSelectEquipPoint = -1;
        CurSelectCost = 0;

        m_EquipList = new List<CItem>();
        m_OrderList = new List<CItem>();

        m_SelectEquipCtrl = CheckAndAddComp<UIItemCtrl>(m_Item_SelectEquip);
        m_SelectEquipCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();   //设置点击方法为空

        m_EquipListGrid = m_Panel_EquipListGrid.GetComponent<UIGrid>();
        m_EquipListScrollView = m_Panel_EquipScrollView.GetComponent<UIScrollView>();

        m_AttrLbList = new List<List<UILabel>>();
        Transform attrGrid = m_Panel_AttrGrid.transform;
        // Built once from the grid's children, so entry i here matches grid child i that the
        // attribute code shows or hides.
        for (int i = 0; i < attrGrid.childCount; i++)
        {
            Transform unitTrans = attrGrid.GetChild(i);
            List<UILabel> attrLbList = new List<UILabel>();
            attrLbList.Add(unitTrans.Find("AttrName_L").GetComponent<UILabel>());
            attrLbList.Add(unitTrans.Find("AttrValue_L").GetComponent<UILabel>());
            attrLbList.Add(unitTrans.Find("AttrName_R").GetComponent<UILabel>());
            attrLbList.Add(unitTrans.Find("AttrValue_R").GetComponent<UILabel>());
            m_AttrLbList.Add(attrLbList);
        }
    }


    private void Start()
    {
        UpdateShenZhuangStrengthenPanel();
    }

    private void UpdateShenZhuangStrengthenPanel()
    {
        // The list is rebuilt first because SetDefaultUnit clicks grid child 0, whose name only
        // holds an item guid after FillStrengthenListInfo has run.
        UpdateShenZhuangList();  //设置装备列表
        SetDefaultUnit();   //设置当前显示的装备
    }

    /// <summary>
    /// 设置默认的装备
    /// </summary>
    private void SetDefaultUnit()
    {
        if (m_Panel_EquipListGrid.transform.childCount > 0)
        {
            // Goes through the row click handler so the default pick gets the same guid lookup,
            // highlight, auto cancel and refresh. With an empty list child 0 may be a hidden row
            // named -1, and the handler returns when no listed item has that guid.
            OnStrengthenUnitBtnClick(m_Panel_EquipListGrid.transform.GetChild(0).gameObject);
        }
    }
    #endregion

    #region 更新神装列表
    /// <summary>
    /// 更新神装列表
    /// </summary>
    private void UpdateShenZhuangList()
    {
        m_EquipList.Clear();
        List<CItem> equipList = m_EquipPack.ItemList;
        int equipCount = equipList.Count;
        for (int i = 0; i < equipCount; i++)
        {
            // Items with no equip-attribute row are skipped, as are rows not flagged IsShenZhuang.
            Tab_EquipAttr equipAttrData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(equipList[i].ItemId);
            if (equipAttrData == null)
            {
                continue;
            }
            if (equipAttrData.IsShenZhuang)
            {
                m_EquipList.Add(equipList[i]);
            }
        }
        m_OrderList.Clear();
        m_OrderList.AddRange(m_EquipList);
        // List.Sort is not stable, so items with equal Component values can land in either order.
        m_OrderList.Sort(CompareEquipUnit);  //排序
        SetStrengthenList();   //设置装备列表
    }

    /// <summary>
    /// 排序
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    private int CompareEquipUnit(CItem x, CItem y)
    {
        // Items without a table row sort after the others: a missing x returns 1, a missing y
        // returns -1. Otherwise the order is ascending by Component, e.g. Component 2 against 5
        // gives -3, so x comes first.
        Tab_EquipAttr first = DataInstance<Tab_EquipAttr>.Instance.GetDataById(x.ItemId);
        if (first == null)
        {
            return 1;
        }
        Tab_EquipAttr second = DataInstance<Tab_EquipAttr>.Instance.GetDataById(y.ItemId);
        if (second == null)
        {
            return -1;
        }
        if (first.Component != second.Component)
        {
            return (int)(first.Component - second.Component);
        }
        return 0;
    }
    #endregion

    #region 强化列表
    /// <summary>
    /// 强化列表
    /// </summary>
    private void SetStrengthenList()
    {
        // With no items, SetNoUnitPanel shows the empty view, clears the item slot and the grid
        // rows are left as they were.
        if (SetNoUnitPanel())
        {
            return;
        }
        FillStrengthenListInfo();
    }

    /// <summary>
    /// 设置无装备界面
    /// </summary>
    private bool SetNoUnitPanel()
    {
        bool empty = m_OrderList.Count <= 0;
        UIChecker.SetActive(m_Obj_NoEquip, empty);
        UIChecker.SetActive(m_Obj_Tip, empty);

        UIChecker.SetActive(m_Panel_EquipScrollView, !empty);
        UIChecker.SetActive(m_Panel_Attr, !empty);
        UIChecker.SetActive(m_Panel_Btns, !empty);
        UIChecker.SetActive(m_Panel_Cost, !empty);

        if (empty)
        {
            // Nothing can be selected, so the item slot is emptied.
            m_SelectEquipCtrl.ChangeItem(null);
        }
        return empty;
    }


    /// <summary>
    /// 填充强化列表信息
    /// </summary>
    private void FillStrengthenListInfo()
    {
        int showCount = 0;
        for (int i = 0; i < m_OrderList.Count; i++)
        {
            CItem item = m_OrderList[i];

            GameObject strengthenTemple = null;
            // Existing grid children are reused in order; a new row is cloned from m_EquipTag
            // under the grid only when there are more items than children.
            if (showCount < m_Panel_EquipListGrid.transform.childCount)      //显示部分
            {
                strengthenTemple = m_Panel_EquipListGrid.transform.GetChild(showCount).gameObject;
            }

            if (strengthenTemple == null)  //不够则继续实例化
            {
                strengthenTemple = UnityEngine.Object.Instantiate(m_EquipTag, m_Panel_EquipListGrid.transform);
            }
            // Assigned rather than added, so a reused row does not stack click handlers.
            UIEventListener.Get(strengthenTemple).onClick = OnStrengthenUnitBtnClick;
            showCount++;

            // OnStrengthenUnitBtnClick parses this name back to a long and searches m_OrderList
            // for the matching ItemGuid.
            strengthenTemple.name = item.ItemGuid.ToString();  //把当前分解Item的guid设成名字(为了后面选中时找到数据用的)
            strengthenTemple.SetActive(true);
            EquipShenZhuangItem unit = CheckAndAddComp<EquipShenZhuangItem>(strengthenTemple);
            unit.Init(item);
        }

        //多余的强化神装隐藏掉
        for (int i = showCount; i < m_Panel_EquipListGrid.transform.childCount; i++)
        {
            // Rows past the item count are hidden and renamed -1 so their names no longer carry an
            // earlier item's guid.
            Transform hideTrans = m_Panel_EquipListGrid.transform.GetChild(i);
            UIChecker.SetActive(hideTrans.gameObject, false);
            hideTrans.name = "-1";
        }
        // Re-lays out the grid after rows were shown or hidden, then resets the scroll view
        // position.
        m_EquipListGrid.Reposition();
        m_EquipListScrollView.ResetPosition();
    }
    #endregion

    #region 重置强化列表信息
    /// <summary>
    /// 重新加载列表信息
    /// </summary>
    private void ResetStrengthenListInfo()
    {
        //强化列表
        GameObject equipObj = null;
        // Each row only refreshes its own display; the list is not refiltered or resorted, so rows
        // keep the items bound by the last FillStrengthenListInfo.
        for (int i = 0; i < m_Panel_EquipListGrid.transform.childCount; i++)
        {
            equipObj = m_Panel_EquipListGrid.transform.GetChild(i).gameObject;
            EquipShenZhuangItem equipCtrl = CheckAndAddComp<EquipShenZhuangItem>(equipObj);
            equipCtrl.SetChangeInfo();   //重置信息
        }
    }
    #endregion

    #region 分解列表选中状态
    /// <summary>
    /// 设置强化列表选中状态
    /// </summary>
    /// <param name="vGo"></param>
    /// <param name="bSelect"></param>
    private void SetStrengthenButtonSelect(GameObject vGo, bool bSelect)
    {
        EquipShenZhuangItem equipCtrl = CheckAndAddComp<EquipShenZhuangItem>(vGo);
        equipCtrl.SetButtonSelect(bSelect);
    }

    /// <summary>
    /// 清空强化列表选中状态
    /// </summary>
    private void ClearAllStrengthenButtonSelect()
    {
        // Clears the highlight on every grid child, hidden rows included, before the clicked row
        // is highlighted.
        for (int i = 0; i < m_Panel_EquipListGrid.transform.childCount; i++)
        {
            GameObject grid = m_Panel_EquipListGrid.transform.GetChild(i).gameObject;
            SetStrengthenButtonSelect(grid, false);
        }
    }
    #endregion

    #region 强化Panel装备信息
    /// <summary>
    /// 设置装备信息
    /// </summary>
    private void SetStrengthenPreInfo()
    {
        // SetStrengthenUnit runs first because it sets CurSelectEquipPoint, which the attribute,
        // cost and button steps use as their index into ShenZhuangLevel.
        SetStrengthenUnit();
        SetStrengthenAttr();
        SetStrengthenCost();
        SetButton();
    }

    /// <summary>
    /// 设置装备
    /// </summary>
    private void SetStrengthenUnit()
    {
        if (CurSelectEquip == null)
        {
            return;
        }
        Tab_EquipAttr eqipAttrData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(CurSelectEquip.ItemId);
        if (eqipAttrData == null)
        {
            return;
        }
        // The slot comes from the equip pack by guid, not from the item's table row.
        this.CurSelectEquipPoint = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipComponetByGuId(CurSelectEquip.ItemGuid);
        // Without a level entry for the slot, the item slot keeps showing its previous item.
        if (CurSelectEquipPoint >= m_ShenZhuangData.ShenZhuangLevel.Count)
        {
            return;
        }
        m_SelectEquipCtrl.ChangeItem(CurSelectEquip, m_EquipItemCtrlBitNum);
    }

    /// <summary>
    /// 设置装备属性
    /// </summary>
    private void SetStrengthenAttr()
    {
        if (CurSelectEquip == null)
        {
            return;
        }
        Tab_EquipAttr eqipAttrData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(CurSelectEquip.ItemId);
        if (eqipAttrData == null)
        {
            return;
        }
        //没有该部位装备激情等级数据
        if (eqipAttrData.Component >= m_ShenZhuangData.ShenZhuangLevel.Count)
        {
            return;
        }
        int curWashLv = m_ShenZhuangData.ShenZhuangLevel[CurSelectEquipPoint];
        // Level rows are keyed by Component * 1000 + level; Component 3 at level 5 reads row 3005,
        // and the next level lookup reads 3006.
        Tab_ShenZhuangLevelUp curWashTabData = DataInstance<Tab_ShenZhuangLevelUp>.Instance.GetDataById(eqipAttrData.Component * 1000 + curWashLv);
        if (curWashTabData == null)
        {
            return;
        }
        Tab_ShenZhuangLevelUp nextWashTabData = DataInstance<Tab_ShenZhuangLevelUp>.Instance.GetDataById(eqipAttrData.Component * 1000 + curWashLv + 1);
        bool isMax = nextWashTabData == null;      //强化库中没有当前部位 + 强化等级的数据，则代表达到最大等级
        if (isMax)    //达到最大等级
        {
            // At max level the attribute rows are swapped for the max marker.
            UIChecker.SetActive(m_Obj_EquipMax, true);
            UIChecker.SetActive(m_Panel_AttrRoot, false);
        }
        else
        {
            UIChecker.SetActive(m_Obj_EquipMax, false);
            UIChecker.SetActive(m_Panel_AttrRoot, true);

            List<string> attrLvinfos = new List<string>();   //强化等级
            int unitIndex = 0;    //当前单元
            string strengthenName = StrDictionary.GetClientDictionaryString(5433);
            // Row 0 of the attribute grid always shows the strengthen level, current on the left
            // and next on the right.
            attrLvinfos = GetAttrValueList(strengthenName, curWashLv.ToString(), strengthenName, (curWashLv + 1).ToString());
            SetAttrDetail(unitIndex, attrLvinfos);   //显示属性
            UIChecker.SetActive(m_Panel_AttrGrid.transform.GetChild(unitIndex).gameObject, true);   //显示属性单元
            unitIndex++;

            int curAttrId;
            for (int i = 0; i < curWashTabData.AttrIDList.Count; i++)
            {
                curAttrId = curWashTabData.AttrIDList[i];
                // Negative attribute ids are skipped without taking a grid row, while i still
                // advances so values stay aligned with AttrIDList.
                if (curAttrId < 0)
                {
                    continue;
                }
                string attrName = UITool.GetFormatAttrName(curAttrId, true);  //装备属性名称
                string curAttrValueStr = UIManager.GetAttrValueTxt(curWashTabData.AttrValueList[i], (EPropertyType)curAttrId, MoneyType.MoneyType_NULL);  //处理后的属性
                // The next level's value is read at the same index i, so both level rows must list
                // attributes in the same order.
                int nextAttrValue = nextWashTabData.AttrValueList[i];   //下一级属性值
                // Example: current 100 and next 150 give addAttrValue 50, shown as the current
                // value followed by +50 in a second color tag.
                int addAttrValue = nextAttrValue - curWashTabData.AttrValueList[i];   //增加属性值
                string upAttrValueStr = UIManager.GetAttrValueTxt(addAttrValue, (EPropertyType)curAttrId, MoneyType.MoneyType_NULL);      //提升属性值
                string attrValueStr = string.Format("[FBFFFF]{0}[-]  [34BA45]+{1}[-]", curAttrValueStr, upAttrValueStr);

                // The left side shows the current value alone; the right side shows it together
                // with the increase.
                attrLvinfos = GetAttrValueList(attrName, curAttrValueStr, attrName, attrValueStr);
                SetAttrDetail(unitIndex, attrLvinfos);   //显示属性
                UIChecker.SetActive(m_Panel_AttrGrid.transform.GetChild(unitIndex).gameObject, true);   //显示属性单元
                unitIndex++;
            }

            //隐藏多余属性条
            if (unitIndex < m_Panel_AttrGrid.transform.childCount)
            {
                // Rows past the last filled one are hidden so an item with fewer attributes leaves
                // no stale rows from the previous one.
                for (int i = unitIndex; i < m_Panel_AttrGrid.transform.childCount; i++)
                {
                    UIChecker.SetActive(m_Panel_AttrGrid.transform.GetChild(i).gameObject, false);
                }
            }
        }
    }

    /// <summary>
    /// 获取属性值
    /// </summary>
    /// <param name="info"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    private List<string> GetAttrValueList(string name1, string value1, string name2, string value2)
    {
        // Strings come in label order: left name with a colon, left value, right name with a
        // colon, right value.
        List<string> infos = new List<string>();
        infos.Add(name1 + ":");
        infos.Add(value1);
        infos.Add(name2 + ":");
        infos.Add(value2);
        return infos;
    }

    private void SetAttrDetail(int index, List<string> infos)
    {
        // Indexes past the prepared label rows are ignored, and labels beyond infos.Count keep
        // their old text.
        if (index >= m_AttrLbList.Count)
        {
            return;
        }
        List<UILabel> curLbList = m_AttrLbList[index];
        for (int i = 0; i < curLbList.Count; i++)
        {
            if (i < infos.Count)
            {
                curLbList[i].text = infos[i];
            }
        }
    }

    /// <summary>
    /// 设置消耗
    /// </summary>
    private void SetStrengthenCost()
    {
        if (CurSelectEquip == null)
        {
            return;
        }
        Tab_EquipAttr eqipAttrData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(CurSelectEquip.ItemId);
        if (eqipAttrData == null)
        {
            return;
        }
        //没有数据
        if (CurSelectEquipPoint >= m_ShenZhuangData.ShenZhuangLevel.Count)
        {
            return;
        }
        int curWashLv = m_ShenZhuangData.ShenZhuangLevel[CurSelectEquipPoint];
        Tab_ShenZhuangLevelUp curWashTabData = DataInstance<Tab_ShenZhuangLevelUp>.Instance.GetDataById(eqipAttrData.Component * 1000 + curWashLv);
        if (curWashTabData == null)
        {
            return;
        }

        // Balance of the ShenZhuangFenJie money type, the currency the level-up cost is compared
        // against.
        int myCost = GameManager.gameManager.PlayerDataPool.Money.GetMoney_ShenZhuangFenJieMoney();  //当前拥有的钱

        Transform unitTrans = null;   //取出来的UI
        Tab_ShenZhuangLevelUp nextWashTabData = DataInstance<Tab_ShenZhuangLevelUp>.Instance.GetDataById(eqipAttrData.Component * 1000 + curWashLv + 1);
        bool isMax = nextWashTabData == null;
        if (isMax)
        {
            // At max level the cached cost is reset to 0 and the cost panel hidden.
            CurSelectCost = 0;
            UIChecker.SetActive(m_Panel_Cost, false);  //最大等级
            return;
        }
        UIChecker.SetActive(m_Panel_Cost, true);
        CurSelectCost = curWashTabData.MoneyCost;   //当前钱

        //显示总钱
        string moneyCostValueStr;
        // Example: owning 80 against a cost of 120 shows 80 in ItemQualityColor[5] then /120;
        // owning 200 shows 200/120 all in UITextColor[3].
        if (myCost < curWashTabData.MoneyCost)
        {
            // The builder comes from a pool and is recycled right after ToString, so it must not
            // be touched after Recycle.
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(ChatTool.SetTextColor(ColorManager.ItemQualityColor[5], myCost.ToString()));
            sb.Append("/");
            sb.Append(CurSelectCost);
            moneyCostValueStr = sb.ToString();
            MyStrBuilder.Recycle(sb);
        }
        else
        {
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(myCost);
            sb.Append("/");
            sb.Append(CurSelectCost);
            string text = sb.ToString();
            MyStrBuilder.Recycle(sb);
            moneyCostValueStr = ChatTool.SetTextColor(ColorManager.UITextColor[3], text);
        }
        UIManager.SetLabel(m_Lb_CostValue, moneyCostValueStr);
    }

    /// <summary>
    /// 设置特效
    /// </summary>
    private void SetDecomposeEffect()
    {
    }

    /// <summary>
    /// 设置特效
    /// </summary>
    private void SetStrengthenEffect()
    {
        ShowOrHideSuccessFx(true);
    }

    /// <summary>
    /// 检测是否可强化
    /// </summary>
    private bool CanStrengthen()
    {
        // Returns false for any missing data, showing a tip only for the max-level and money
        // cases.
        if (CurSelectEquip == null)
        {
            return false;
        }
        Tab_EquipAttr eqipAttrData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(CurSelectEquip.ItemId);
        if (eqipAttrData == null)
        {
            return false;
        }
        //神装的数据不足
        if (CurSelectEquipPoint >= m_ShenZhuangData.ShenZhuangLevel.Count || CurSelectEquipPoint < 0)
        {
            return false;
        }
        int curWashLv = m_ShenZhuangData.ShenZhuangLevel[CurSelectEquipPoint];
        Tab_ShenZhuangLevelUp nextWashTabData = DataInstance<Tab_ShenZhuangLevelUp>.Instance.GetDataById(eqipAttrData.Component * 1000 + curWashLv + 1);
        if (nextWashTabData == null)  //当代表达到最大等级
        {
            MessageTipManager.ShowTips(7205);   //最大强化等级
            return false;
        }
        int myCost = GameManager.gameManager.PlayerDataPool.Money.GetMoney_ShenZhuangFenJieMoney();  //拥有资金
        // Compares against CurSelectCost cached by the last SetStrengthenCost, not a fresh table
        // read, so the cost step must have run for the current selection; a cost of 0 never
        // blocks.
        if (CurSelectCost > myCost && CurSelectCost != 0)
        {
            MessageTipManager.ShowTips(7201);   //资金不足
            return false;
        }

        return true;
    }

    private bool IsMaxStrengthenLv()
    {
        // Same lookup as CanStrengthen but without tips; missing data counts as not max, so
        // callers keep the buttons visible.
        if (CurSelectEquip == null)
        {
            return false;
        }
        Tab_EquipAttr eqipAttrData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(CurSelectEquip.ItemId);
        if (eqipAttrData == null)
        {
            return false;
        }
        //神装的数据不足
        if (CurSelectEquipPoint >= m_ShenZhuangData.ShenZhuangLevel.Count || CurSelectEquipPoint < 0)
        {
            return false;
        }
        int curWashLv = m_ShenZhuangData.ShenZhuangLevel[CurSelectEquipPoint];
        Tab_ShenZhuangLevelUp nextWashTabData = DataInstance<Tab_ShenZhuangLevelUp>.Instance.GetDataById(eqipAttrData.Component * 1000 + curWashLv + 1);
        if (nextWashTabData == null)  //当代表达到最大等级
        {
            return true;
        }
        return false;
    }
    #endregion

    #region 刷新分解信息
    /// <summary>
    /// 更新分解信息
    /// </summary>
    private void UpdataDecomposeInfo()
    {
        // Runs on Event_UpdateShenZhuangPoint: refreshes the rows, cost and buttons but leaves the
        // attribute preview and selected item slot as they are.
        ResetStrengthenListInfo();
        SetStrengthenCost();
        SetButton();
        SetDecomposeEffect();
    }
    #endregion

    #region 刷新强化信息
    /// <summary>
    /// 刷新强化信息
    /// </summary>
    private void UpdataStrengthenInfo()
    {
        // Runs on Event_UpdateShenZhuangStrengthenInfo: refreshes the rows and the whole selection
        // view, then plays the success effect.
        ResetStrengthenListInfo();
        SetStrengthenPreInfo();

        SetStrengthenEffect();
    }
    #endregion

    #region 分解强化都需要的方法
    /// <summary>
    /// 设置按钮
    /// </summary>
    private void SetButton()
    {
        if (CurSelectEquip == null)
        {
            return;
        }
        Tab_EquipAttr eqipAttrData = DataInstance<Tab_EquipAttr>.Instance.GetDataById(CurSelectEquip.ItemId);
        if (eqipAttrData == null)
        {
            return;
        }
        //没有对应部位的等级数据
        if (CurSelectEquipPoint >= m_ShenZhuangData.ShenZhuangLevel.Count)
        {
            return;
        }
        int curWashLv = m_ShenZhuangData.ShenZhuangLevel[CurSelectEquipPoint];
        Tab_ShenZhuangLevelUp curWashTabData = DataInstance<Tab_ShenZhuangLevelUp>.Instance.GetDataById(eqipAttrData.Component * 1000 + curWashLv);
        if (curWashTabData == null)
        {
            return;
        }

        // In auto mode the buttons stay as Btn_AutoStrengthen_OnClick set them; only the red point
        // is refreshed.
        if (!m_IsAutoStrengthen)
        {
            Tab_ShenZhuangLevelUp nextWashTabData = DataInstance<Tab_ShenZhuangLevelUp>.Instance.GetDataById(eqipAttrData.Component * 1000 + curWashLv + 1);
            bool isMax = nextWashTabData == null;   //已经达到最大强化等级
            UIChecker.SetActive(m_Btn_AutoStrengthen.gameObject, !isMax);
            UIChecker.SetActive(m_Btn_Decompose.gameObject, !isMax);
            UIChecker.SetActive(m_Btn_Strengthen.gameObject, !isMax);   //有更高等级
        }

        //设置按钮红点
        SetUpBtnRedPoint();
    }

    /// <summary>
    /// 设置按钮红点
    /// </summary>
    private void SetUpBtnRedPoint()
    {
        if (CurSelectEquip == null)
        {
            UIChecker.SetActive(m_Obj_RedPoint, false);
            return;
        }

        // ShenZhuangData decides whether the selected item gets the red point.
        UIChecker.SetActive(m_Obj_RedPoint, m_ShenZhuangData.CanShowStrengthenUnitRedPoint(CurSelectEquip));
    }

    /// <summary>
    /// 单元按钮点击
    /// </summary>
    /// <param name="go"></param>
    private void OnStrengthenUnitBtnClick(GameObject go)
    {
        long nID = -1;
        // Row names hold item guids; a name that does not parse as a long selects nothing.
        if (!long.TryParse(go.name, out nID))
        {
            return;
        }
        CItem item = null;
        for (int i = 0; i < m_OrderList.Count; i++)
        {
            if (m_OrderList[i].ItemGuid == nID)
            {
                item = m_OrderList[i];
                break;
            }
        }

        if (item == null)
        {
            return;
        }

        // Set before the refresh steps below, since they all read CurSelectEquip.
        CurSelectEquip = item;
        ClearAllStrengthenButtonSelect();
        SetStrengthenButtonSelect(go, true);
        // Changing rows always leaves auto mode and removes its timer. Its button visibility uses
        // the old CurSelectEquipPoint, and SetButton inside SetStrengthenPreInfo then recomputes
        // it for the new slot.
        OnCancelAutoUpBtnClick();  //选中点击取消激情
        SetStrengthenPreInfo();   //设置Panel装备信息
    }
    #endregion

    #region 强化
    /// <summary>
    /// 强化
    /// </summary>
    public void StrengthenEquip(object obj)
    {
        // Timer callback for auto mode; obj is not used. Each passing check sends one level-up
        // request for CurSelectEquipPoint without waiting for the previous reply.
        if (CanStrengthen())
        {
            CG_ShenZhuangLevelUp_Ask askInfo = new CG_ShenZhuangLevelUp_Ask();
            askInfo.Component = CurSelectEquipPoint;
            NetworkSystem.Instance.SendMessage(askInfo);
        }
        else
        {
            // A failed check, such as max level or too little money, ends auto mode and removes
            // the timer.
            OnCancelAutoUpBtnClick();
        }
    }

    private void OnCancelAutoUpBtnClick()
    {
        // The manual buttons come back unless the slot is at max level, where all three stay
        // hidden.
        if (IsMaxStrengthenLv())   //强化到最高等级
        {
            UIChecker.SetActive(m_Btn_AutoStrengthen.gameObject, false);
            UIChecker.SetActive(m_Btn_Strengthen.gameObject, false);
            UIChecker.SetActive(m_Btn_Decompose.gameObject, false);
        }
        else
        {
            UIChecker.SetActive(m_Btn_AutoStrengthen.gameObject, true);
            UIChecker.SetActive(m_Btn_Strengthen.gameObject, true);
            UIChecker.SetActive(m_Btn_Decompose.gameObject, true);
        }
        UIChecker.SetActive(m_Obj_StrengthenBtnUnActive, false);
        UIChecker.SetActive(m_Btn_AutoStrengthenCanel.gameObject, false);

        // Clearing the flag hands button visibility back to SetButton.
        m_IsAutoStrengthen = false;
        RemoveTimer(m_AutoTimerId);
    }
    #endregion

    /// <summary>
    /// 成功特效（装备与）
    /// </summary>
    private void ShowOrHideSuccessFx(bool isShow = false)
    {
        // Hiding first means each success call re-enables the effect object.
        UIChecker.SetActive(m_Obj_SuccessEffect, false);   //当前选中道具对话特效
        if (!isShow)
        {
            return;
        }
        // The effect is created only into an empty root, so only once, and the success sound plays
        // only with that creation.
        if (m_Obj_SuccessEffect.transform.childCount == 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_QHCG_01", m_Obj_SuccessEffect, 0, m_FxFroupNameStr, 1000); //创建上阵特效
            GameManager.gameManager.SoundManager.PlaySoundEffect(22036);  //强化成功
        }
        UIChecker.SetActive(m_Obj_SuccessEffect, true);
    }

    #region 生命周期函数

    #region 私有方法
    public override void OnDestroy()
    {
        // Removes the effects created under m_FxFroupNameStr, then drops prefab references and
        // unregisters the data events.
        EffectManager.Instance.RemoveByGroupName(m_FxFroupNameStr);
        PartMemberDispose();
        OnDisable();
    }

    public override void OnEnable()
    {
        // Paired with OnDisable, which unregisters each of these events with the same handler.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenZhuangPoint, UpdataDecomposeInfo);  //强化回来
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShenZhuangStrengthenInfo, UpdataStrengthenInfo);  //强化回来

        // Hides any success effect still visible from before.
        ShowOrHideSuccessFx(false);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenZhuangPoint, UpdataDecomposeInfo);  //强化回来
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShenZhuangStrengthenInfo, UpdataStrengthenInfo);  //强化回来
    }
    #endregion

    #region 按钮回调

    /// <summary>
    /// 强化按钮
    /// </summary>
    void Btn_Strengthen_OnClick()
    {
        // Single manual request; CanStrengthen shows its own tip when it refuses.
        if (!CanStrengthen())
        {
            return;
        }
        CG_ShenZhuangLevelUp_Ask askInfo = new CG_ShenZhuangLevelUp_Ask();
        askInfo.Component = CurSelectEquipPoint;
        NetworkSystem.Instance.SendMessage(askInfo);
    }

    /// <summary>
    /// 自动强化按钮
    /// </summary>
    void Btn_AutoStrengthen_OnClick()
    {
        // Auto mode starts only if the first check passes; the strengthen and auto buttons are
        // swapped for the cancel button and the inactive strengthen button object.
        if (CanStrengthen())
        {
            m_IsAutoStrengthen = true;
            UIChecker.SetActive(m_Btn_AutoStrengthen.gameObject, false);
            UIChecker.SetActive(m_Btn_AutoStrengthenCanel.gameObject, true);
            UIChecker.SetActive(m_Btn_Strengthen.gameObject, false);
            UIChecker.SetActive(m_Obj_StrengthenBtnUnActive, true);

            // The timer's callback is StrengthenEquip, which keeps sending requests until
            // CanStrengthen fails, the user cancels or another row is selected.
            m_AutoTimerId = CreateAndAddTimer(0, 0.2f, -1, false, StrengthenEquip);
        }
    }

    /// <summary>
    /// 自动强化取消按钮
    /// </summary>
    void Btn_AutoStrengthenCanel_OnClick()
    {
        OnCancelAutoUpBtnClick();
    }

    /// <summary>
    /// 分解按钮
    /// </summary>
    void Btn_Decompose_OnClick()
    {
        // Opens the separate decomposition UI.
        UIManager.ShowUI(UIInfo.ShenZhuangEquipDecomposeUI);
    }
    #endregion

    #region 绑定()
    /// <summary>
    /// 绑定属性
    /// </summary>
    void InitAttributes()
    {
        // References are taken by index from the prefab's AttributeList, so the list order there
        // must match these indexes.
        AttributeList attr = transform.GetComponent<AttributeList>();

        m_Obj_NoEquip = attr.m_lstGameObj[0];
        m_Panel_EquipScrollView = attr.m_lstGameObj[1];
        m_Panel_EquipListGrid = attr.m_lstGameObj[2];
        m_Obj_Tip = attr.m_lstGameObj[3];
        m_Item_SelectEquip = attr.m_lstGameObj[4];
        m_Obj_SuccessEffect = attr.m_lstGameObj[5];
        m_Obj_MaxLevelEffectRoot = attr.m_lstGameObj[6];
        m_Panel_Attr = attr.m_lstGameObj[7];
        m_Panel_AttrRoot = attr.m_lstGameObj[8];
        m_Panel_AttrGrid = attr.m_lstGameObj[9];
        m_Obj_EquipMax = attr.m_lstGameObj[10];
        m_Panel_Cost = attr.m_lstGameObj[11];
        m_Panel_Btns = attr.m_lstGameObj[12];
        m_Obj_RedPoint = attr.m_lstGameObj[13];
        m_Obj_StrengthenBtnUnActive = attr.m_lstGameObj[14];
        m_EquipTag = attr.m_lstGameObj[15];
        m_Lb_CostValue = attr.m_lstLabel[0];
        m_Btn_Strengthen = attr.m_lstUIButton[0];
        m_Btn_AutoStrengthen = attr.m_lstUIButton[1];
        m_Btn_AutoStrengthenCanel = attr.m_lstUIButton[2];
        m_Btn_Decompose = attr.m_lstUIButton[3];
        m_Sp_CostIcon = attr.m_lstSprite[0];
    }

    void BindEvents()
    {
        // Each call appends to the button's onClick list, so running BindEvents again would
        // register every handler twice.
        m_Btn_Strengthen.onClick.Add(new EventDelegate(Btn_Strengthen_OnClick));
        m_Btn_AutoStrengthen.onClick.Add(new EventDelegate(Btn_AutoStrengthen_OnClick));
        m_Btn_AutoStrengthenCanel.onClick.Add(new EventDelegate(Btn_AutoStrengthenCanel_OnClick));
        m_Btn_Decompose.onClick.Add(new EventDelegate(Btn_Decompose_OnClick));
    }

    private void PartMemberDispose()
    {
        // Drops prefab references on destroy; nothing that reads them should run afterwards.
        m_Obj_NoEquip = null;
        m_Panel_EquipScrollView = null;
        m_Panel_EquipListGrid = null;
        m_Obj_Tip = null;
        m_Item_SelectEquip = null;
        m_Obj_SuccessEffect = null;
        m_Obj_MaxLevelEffectRoot = null;
        m_Panel_Attr = null;
        m_Panel_AttrRoot = null;
        m_Panel_AttrGrid = null;
        m_Obj_EquipMax = null;
        m_Panel_Cost = null;
        m_Panel_Btns = null;
        m_Obj_RedPoint = null;
        m_Obj_StrengthenBtnUnActive = null;
        m_EquipTag = null;
        m_Lb_CostValue = null;
        m_Btn_Strengthen = null;
        m_Btn_AutoStrengthen = null;
        m_Btn_AutoStrengthenCanel = null;
        m_Btn_Decompose = null;
        m_Sp_CostIcon = null;
    }
    #endregion
    #endregion
}
