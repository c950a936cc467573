/*
 * Drives a two-level recipe menu for combining items into a target item, plus an alternate
 * point-list view used when IsPeiShi is set. Init stores the recipe types, builds the main grid,
 * may jump to a pending item from InlayData, and then selects the first row. Main rows expand into
 * a sub grid of recipes. Choosing a recipe, main row or point row passes a Tab_ItemCompoundBase to
 * SetRightInfo, which stores it as the current target and shows materials, cost, success rate and
 * result. The compound buttons check that target and send CG_NewCompound_Ask. The result event and
 * the item-changed event, registered in OnEnable, play effects and refresh the same views.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Games;
using Games.Item;
using Shark;
using UnityEngine;

public class MenPiaoCompoundPanel : ComponentBase
{
	#region Fields
	private MenPiaoTypeItem m_curMainTableItem = null;
	private UILabel m_successfulLabel;
	private UIItemCtrl m_leftItemCtrl_1;
	private UIItemCtrl m_leftItemCtrl_2;
	private UIItemCtrl m_rightItemCtrl_1;
	private UIItemCtrl m_rightItemCtrl_2;
	private UIItemCtrl m_tgtItemCtrl;
	private GameObject m_leftLock_1;
	private GameObject m_leftLock_2;
	private UISprite m_moneyIcon;
	private UILabel m_moneyConsumeLabel;
	private GameObject m_prfbMainTableItem;
	private GameObject m_prfbSubTableItem;
	private GameObject m_effectContainer;
    private GameObject m_effectContainer2;
    private GameObject m_effectContainer3;
	private GameObject m_bottomInfoContainer;
	private GameObject m_combatArrow;
    private GameObject m_RightRoot;
    private GameObject m_CenterRoot;
    private GameObject m_PeiShiPointPanel;
    private GameObject m_PeiShiPointItemPrefab;
    private UIScrollView m_PeiShiPointScrollView;

    public DiamondCompoundPanel ParentPanel { get; set; }

    private UIScrollView m_newScrollView;
	private UIGrid m_mainGrid;
    private UIGrid m_PeiShiPointGrid;
    private UIGrid m_subGrid;        

	/// <summary>
	/// The starting values of the three bit masks are replaced in Awake with masks built from item
	/// show types, and those masks go with each ChangeItem call on the matching slot.
	/// </summary>
	private int m_menPiaoLeftItemBitNum = 1048575;
	private int m_menPiaoRightItemBitNum = 1048575;
	private int m_menPiaoTargetItemBitNum = 1048575;

	/// <summary>
	/// Vertical offset of the sub grid from the selected main row, so the recipe list opens 76
	/// units below the row that owns it.
	/// </summary>
	private int m_yOffset = -76;

	private UILabel targetItemName;

	private MenPiaoSubTableItem m_curSubTableItem;

	private ItemExplainTipsUILogic m_itemExplainTips;

	/// <summary>
	/// Used both as the effect resource path and as the effect group name, so RemoveByGroupName
	/// with the same string clears every copy created from it.
	/// </summary>
	private string COMPOUND_EFFECT_NAME1 = "WSUIeffect/WS_UI_hecheng_02";
    private string COMPOUND_EFFECT_NAME2 = "WSUIeffect/WS_UI_hecheng_01";
    private string COMPOUND_EFFECT_NAME3 = "WSUIeffect/WS_UI_hecheng_03";
#endregion

#region Methods
	/// <summary>
	/// The controls must be resolved before the right-hand slots are cleared. The scroll view's
	/// starting position is saved here so that InitScrollView can spring back to it on every Init.
	/// Calling OnEnable registers the result and item-changed handlers.
	/// </summary>
	public override void Awake()
	{
		SetAttributes();
		m_menPiaoLeftItemBitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.EIST_CUTOUTFORMENPIAO);
		m_menPiaoRightItemBitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.EIST_CUTOUTFORMENPIAMORE);

		m_rightItemCtrl_1.ChangeItem(null, m_menPiaoRightItemBitNum);
		m_rightItemCtrl_1.SetBtnOnClickNoneBtn();
		m_rightItemCtrl_2.ChangeItem(null, m_menPiaoRightItemBitNum);
		m_rightItemCtrl_2.SetBtnOnClickNoneBtn();

		m_menPiaoTargetItemBitNum = Utils.GetBitNumOfItemShowTypeList((int)EItemShowType.EIST_DIAMONDCOLUMTARGET);

        m_orgScrollViewPos = m_newScrollView.transform.localPosition;

        OnEnable();
	}

    /// <summary>
    /// Binds fields to fixed indices of the attribute list set on the object, so reordering that
    /// list in the scene breaks these bindings. It also wires both compound buttons, makes sure the
    /// row prefabs carry their item components, and creates each of the three item root nodes once.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();

		m_successfulLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
		m_leftItemCtrl_1 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1]);
		m_leftItemCtrl_2 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[2]);
		m_tgtItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[3]);
		m_leftLock_1 = attrList.m_lstGameObj[4];
		m_leftLock_2 = attrList.m_lstGameObj[5];
		m_moneyIcon = attrList.m_lstGameObj[6].GetComponent<UISprite>();
		m_moneyConsumeLabel = attrList.m_lstGameObj[7].GetComponent<UILabel>();
		m_prfbMainTableItem = attrList.m_lstGameObj[8];
		m_prfbSubTableItem = attrList.m_lstGameObj[9];
		m_effectContainer = attrList.m_lstGameObj[10];
        targetItemName = attrList.m_lstGameObj[11].GetComponent<UILabel>();
        m_bottomInfoContainer = attrList.m_lstGameObj[13];
        m_combatArrow = attrList.m_lstGameObj[14];
        m_newScrollView = attrList.m_lstGameObj[15].GetComponent<UIScrollView>();
        m_mainGrid = attrList.m_lstGameObj[16].GetComponent<UIGrid>();
        m_subGrid = attrList.m_lstGameObj[17].GetComponent<UIGrid>();

        m_rightItemCtrl_1 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[19]);
        m_rightItemCtrl_2 = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[20]);

        m_allCompoundBtn = attrList.m_lstGameObj[21];

        m_moneyContain = attrList.m_lstGameObj[22];
        m_itemExplainTips = CheckAndAddComp<ItemExplainTipsUILogic>(attrList.m_lstGameObj[23]);
        attrList.m_lstGameObj[18].GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(CompoundBtnOnClick)));
        m_allCompoundBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(AllCompoundBtnOnClick)));

        m_effectContainer2 = attrList.m_lstGameObj[24];
        m_effectContainer3 = attrList.m_lstGameObj[25];

        m_singleCompoundBtn = attrList.m_lstGameObj[26];

        m_RightRoot = attrList.m_lstGameObj[27];
        m_CenterRoot = attrList.m_lstGameObj[28];

        m_PeiShiPointPanel = attrList.m_lstGameObj[29];
        m_PeiShiPointScrollView = attrList.m_lstGameObj[30].GetComponent<UIScrollView>();
        m_PeiShiPointGrid = attrList.m_lstGameObj[31].GetComponent<UIGrid>();
        m_PeiShiPointItemPrefab = attrList.m_lstGameObj[32];

        CheckAndAddComp<MenPiaoTypeItem>(m_prfbMainTableItem);
		CheckAndAddComp<MenPiaoSubTableItem>(m_prfbSubTableItem);

		if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		if (itemRoot02 == null) itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        if (itemRoot03 == null) itemRoot03 = UIManager.CreateEmptyNode(gameObject);
	}


	/// <summary>
	/// 初始化上半部分列表
	///  </summary>
	/// <param name="data">列表数据</param>
    /// <param name="curSelectSecondType">大类型visualsetting操作</param>
	public void Init(List<Tab_ItemCompoundType> data, int curSelectSecondType)
	{
		// 结束上一次特效，重进的时候需要
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);

        // Stops the coroutine that would turn the resident effect back on, so a delayed event from
        // an earlier compound cannot fire after the panel is reopened.
        if (PlayEffectEndCor != null)
        {
            StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
        }

        // A null list returns only after the effects are cleared, so the previous grid contents
        // and target stay as they were.
        if (data == null) return;
        
        m_itemCompoundTypeList = data;
		m_bIsMaterialShortage = false;
		m_bottomInfoContainer.SetActive(false);
		m_backPack = GameManager.gameManager.PlayerDataPool.BackPack;
		m_inlayData = GameManager.gameManager.PlayerDataPool.InlayData;

        // Second types 1005 and 1006 turn on the two special modes. These flags change how the
        // material slots, the lock icon, the point panel and the effects behave until the next
        // Init. OnDisable resets only IsPeiShi.
        IsPeiShi = (curSelectSecondType == 1005);
        IsXueMai = (curSelectSecondType == 1006);
        CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCzEffectActive, !IsPeiShi);

        // InitScrollView must run first, because CheckSelectItem searches the main grid rows it
        // creates and may click one of them instead of the default first row.
        InitScrollView();
		CheckSelectItem();
		UpdateAllCompoundBtnState();
    }

    /// <summary>
    /// 初始化配饰点类型
    /// </summary>
    /// <param name="m_itemCompoundType"></param>
    private void InitPeiShiPoint(Tab_ItemCompoundType m_itemCompoundType)
    {
        // Rebuilds the point list from scratch. The old children are destroyed, not hidden. Each
        // id in CompoundIDList other than -1 becomes a clickable item row named after its common
        // item.
        if (m_itemCompoundType == null) return;

        GameObject go = null;
        EquipPointTableItem tableItem = null;

        NGUITools.DestroyChildren(m_PeiShiPointGrid.gameObject.transform);

        for (int i = 0; i < m_itemCompoundType.CompoundIDList.Count; ++i)
        {
            if (m_itemCompoundType.CompoundIDList[i] != -1)
            {
                go = NGUITools.GetChild(m_PeiShiPointGrid.gameObject, itemRoot03, m_PeiShiPointItemPrefab);
                tableItem = CheckAndAddComp<EquipPointTableItem>(go);
                UIEventListener.Get(tableItem.gameObject).onClick = PeiShiTableItemOnClick;
                tableItem.Selected = false;

                CItem item = new CItem();
                item.ItemId = m_itemCompoundType.CompoundIDList[i];
                tableItem.m_commonItem = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemId);
                tableItem.m_itemCtrl.ChangeItem(item, tableItem.m_equipItemCtrlBitNum);
                tableItem.m_itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                tableItem.m_itemCtrl.SetShowGetWay(false);
                tableItem.SetName(tableItem.m_commonItem.Name);
            }
        }

        m_PeiShiPointGrid.Reposition();
    }

    /// <summary>
    /// The click sound plays before the null check. A click swaps the point list back to the right
    /// and center panels and shows the recipe whose id equals the row's item id.
    /// </summary>
    private void PeiShiTableItemOnClick(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUIEffectType.ECT_TableItem, 1f);

        if (vGo == null) return;

        m_PeiShiPointPanel.SetActive(false);
        m_RightRoot.SetActive(true);
        m_CenterRoot.SetActive(true);

        EquipPointTableItem tableItem = CheckAndAddComp<EquipPointTableItem>(vGo);
        Tab_ItemCompoundBase itemCompoundBase = Shark.DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(tableItem.m_commonItem.Id);
        if (itemCompoundBase != null)
            SetRightInfo(itemCompoundBase);

        CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCzEffectActive, true);
    }

    #region AutoCompound
    // 砸宝石的特殊情况
    private void CheckSelectItem()
	{
		// 寄存的物品id没被删除
		if (m_inlayData.CurrentItemId != -1)
		{
            // CurrentItemId is a pending item handed over from elsewhere, with -1 meaning none.
            // The first lookup treats it as a recipe id. If that finds nothing, the first recipe
            // that produces it or lists it as a material becomes the target instead.
            int curItemId = m_inlayData.CurrentItemId;
			int count = m_mainGrid.transform.childCount;
			Tab_ItemCompoundBase itemCompoundBase = null;
			itemCompoundBase = Shark.DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(m_inlayData.CurrentItemId);
			m_tgtItemCompoundBase = itemCompoundBase;

			for (int i = 0; i < count; ++i)
			{
				MenPiaoTypeItem typeItem = CheckAndAddComp<MenPiaoTypeItem>(m_mainGrid.transform.GetChild(i).gameObject);
				
				for (int j = 0; j < typeItem.m_itemCompoundType.CompoundIDList.Count; ++j)
				{
					itemCompoundBase = Shark.DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(typeItem.m_itemCompoundType.CompoundIDList[j]);
					if (itemCompoundBase != null
						&& (itemCompoundBase.ID == m_inlayData.CurrentItemId || IsMaterialMatch(itemCompoundBase, m_inlayData.CurrentItemId)))
					{
						if (m_tgtItemCompoundBase == null) m_tgtItemCompoundBase = itemCompoundBase;
						// Opening the matching row makes FillSubGrid select the sub row whose id
						// equals m_tgtItemCompoundBase. The pending id is then cleared so the jump
						// happens only once.
						MainTableItemOnClick(typeItem.gameObject);
						m_inlayData.CurrentItemId = -1;
						return;
					}
				}
            }
            // 一键合成类型没匹配到，默认跳到下一个一键合成类型（不一键合成类型没匹配到返回-1）
            if (ParentPanel.CurSelectSecondType % 10 > 5)
            {
                m_inlayData.CurrentItemId = -1;
            }
            else
            {
                ParentPanel.SelectNextPage(1, ParentPanel.CurSelectSecondType);
            }

            // In point mode, any point row whose recipe lists the pending id as its first material
            // is clicked directly.
            if(IsPeiShi)
            {
                for (int i = 0; i < m_PeiShiPointGrid.transform.childCount; ++i)
                {
                    EquipPointTableItem tableItem = CheckAndAddComp<EquipPointTableItem>(m_PeiShiPointGrid.transform.GetChild(i).gameObject);

                    if (tableItem != null)
                    {
                        Shark.Tab_ItemCompoundBase temp = Shark.DataInstance<Shark.Tab_ItemCompoundBase>.Instance.GetDataById(tableItem.m_commonItem.Id);
                        if (curItemId == temp.RequireIDList[0])
                            PeiShiTableItemOnClick(tableItem.gameObject);
                    }
                }
            }
        }
	}

    /// <summary>
    /// Returns true when nItemId appears anywhere in the recipe's material list, not only in the
    /// first slot.
    /// </summary>
    private bool IsMaterialMatch(Tab_ItemCompoundBase vItemCompoundBase , int nItemId)
	{
		for (int i = 0; i < vItemCompoundBase.RequireIDList.Count; ++i)
		{
			if (vItemCompoundBase.RequireIDList[i] == nItemId)
				return true;
		}
		return false;
	}
#endregion
	
	/// <summary>
	/// Counts the recipes of a type that would be listed, using the same filter as
	/// GetMenuItemIdList. Ids of -1 and ids with no table row are skipped. A LevelVisible of -1
	/// always counts. Otherwise the player's level must reach it, so LevelVisible 40 hides the
	/// recipe at level 35.
	/// </summary>
	private int GetSubItemCount(Tab_ItemCompoundType vType)
	{
		int count = 0;
		for (int i = 0; i < vType.CompoundIDList.Count; ++i)
		{
			if (vType.CompoundIDList[i] == -1)
				continue;

			Tab_ItemCompoundBase itemCompoundBase = Shark.DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(vType.CompoundIDList[i]);
			if (itemCompoundBase == null) continue;

			if (itemCompoundBase.LevelVisible == -1 || (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level >= itemCompoundBase.LevelVisible))
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Clearing the current selections first keeps MainTableItemOnClick from collapsing a row left
	/// over from the previous list. Rows come through NGUITools.GetChild with the same root object
	/// that HideChildren was given.
	/// </summary>
	private void InitScrollView()
	{
		m_curMainTableItem = null;
		m_curSubTableItem = null;
        
        NGUITools.HideChildren(m_mainGrid, itemRoot01);
        NGUITools.HideChildren(m_subGrid, itemRoot02);
        NGUITools.HideChildren(m_PeiShiPointGrid, itemRoot03);

        SpringPanel.Begin(m_newScrollView.gameObject, m_orgScrollViewPos, 1000);
        
        int count = m_itemCompoundTypeList.Count;
		GameObject go;
		GameObject first = null;
		MenPiaoTypeItem mainTableItem;
		System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
		Tab_ItemCompoundType itemCompoundType;
		int compoundNum = 0;
		for (int i = 0; i < count; ++i)
		{
			itemCompoundType = m_itemCompoundTypeList[i];
			compoundNum = GetSubItemCount(itemCompoundType);
			// A type with no visible recipes gets no row. A row's name and Index therefore keep
			// its position in m_itemCompoundTypeList even when earlier types were skipped.
			if (compoundNum == 0)
				continue;

			go = NGUITools.GetChild(m_mainGrid.gameObject, itemRoot01, m_prfbMainTableItem);
			go.SetActive(true);
			go.name = i.ToString();

			mainTableItem = CheckAndAddComp<MenPiaoTypeItem>(go);
			mainTableItem.Index = i;
			// A type with at most one visible recipe, or any type in point mode, is marked single.
			// A single row shows its first recipe directly instead of opening a sub grid.
			mainTableItem.SetState(itemCompoundType.Name, compoundNum <= 1 || IsPeiShi);
			mainTableItem.Selected = false;
			mainTableItem.m_itemCompoundType = itemCompoundType;
			UIEventListener.Get(go).onClick = MainTabItenSound;
			
			//first main item
			if (first == null) first = go;
		}
		strBuilder = null;

		m_mainGrid.Reposition();
		if (first != null) MainTableItemOnClick(first);
    }

    /// <summary>
    /// Handles three cases. Clicking the current expanded multi-recipe row collapses it. Clicking
    /// the current collapsed multi-recipe row expands it again. Any other click, including a repeat
    /// click on a single row, deselects the old row and selects the new one. The new row then fills
    /// the sub grid or shows its first recipe.
    /// </summary>
    private void MainTableItemOnClick(GameObject vGo)
	{
		if (vGo == null) return;

		if (m_curMainTableItem != null)
		{
			//selected -> selected
			if (m_curMainTableItem.Selected && m_curMainTableItem.gameObject == vGo)
			{
                // 精致合成没有subitem
                if (!m_curMainTableItem.IsSingle)
                {
                    m_curMainTableItem.Selected = false;
                    m_subGrid.gameObject.SetActive(false);
                    m_mainGrid.Reposition();
                    // ResetPosition的时候不会执行layout，因此这里需要layout再重置位置（如果修改scrollview设置，那么这个重定位可以移到MainTableItemOnClick最后去）
                    if (m_curMainTableItem.transform.GetSiblingIndex() <= (m_mainGrid.transform.childCount - 1))
                    {
                        m_newScrollView.ResetPosition();
                    }
                    
                    return;
                }
			}
		}

		//selected -> non selected
		if (m_curMainTableItem != null && m_curMainTableItem.gameObject == vGo && !m_curMainTableItem.IsSingle)
		{				
			m_curMainTableItem.Selected = true;
			m_subGrid.gameObject.SetActive(true);
            ShiftMainDiamondTypeItemPosit(m_curMainTableItem, true);
        }
		else
		{
			if (m_curMainTableItem != null)
			{
				m_curMainTableItem.Selected = false;
                if (!m_curMainTableItem.IsSingle)
                {
                    m_subGrid.gameObject.SetActive(false);
                    // ResetPosition的时候不会执行layout，因此这里需要layout再重置位置（如果修改scrollview设置，那么这个重定位可以移到MainTableItemOnClick最后去）
                    if (m_curMainTableItem.transform.GetSiblingIndex() <= (m_mainGrid.transform.childCount - 1))
                    {
                        m_newScrollView.ResetPosition();
                    }
                }
			}

			m_curMainTableItem = CheckAndAddComp<MenPiaoTypeItem>(vGo);
			m_curMainTableItem.Selected = true;
			m_mainGrid.Reposition();
            if (!m_curMainTableItem.IsSingle)
            {
				m_subGrid.gameObject.SetActive(true);

				// The sub grid is placed under the newly selected row after the main grid has been
				// laid out, so it follows that row's final position.
				m_subGrid.transform.localPosition = m_curMainTableItem.transform.localPosition + new Vector3(0, m_yOffset);
				List<int> idList = GetMenuItemIdList(m_curMainTableItem);
				FillSubGrid(idList, true);
            }
			else
			{
				// A single row always uses CompoundIDList[0], even when that id would be hidden by
				// the level filter used for counting.
				Tab_ItemCompoundBase itemCompoundBase = Shark.DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(m_curMainTableItem.m_itemCompoundType.CompoundIDList[0]);
				SetRightInfo(itemCompoundBase);
                EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
                EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
                EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);

                if (PlayEffectEndCor != null)
                {
                    StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
                }
            }

            CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCzEffectActive, !IsPeiShi);
        }

        // The right and center panels and the point panel are switched together, so exactly one of
        // the two views is shown.
        m_RightRoot.SetActive(!IsPeiShi);
        m_CenterRoot.SetActive(!IsPeiShi);
        m_PeiShiPointPanel.SetActive(IsPeiShi);

        if (IsPeiShi)
        {
            InitPeiShiPoint(m_curMainTableItem.m_itemCompoundType);
        }
	}

	private void MainTabItenSound(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUIEffectType.ECT_TableItem, 1f);
        MainTableItemOnClick(vGo);
    }

    /// <summary>
    /// Relayouts both grids, then pushes every main row after the current one down by the height of
    /// the open sub grid plus 6. For example, 3 sub rows with a cellHeight of 50 move those rows
    /// down by 156. The vTypeItem argument is not read; the current main row is used instead.
    /// </summary>
    private void ShiftMainDiamondTypeItemPosit(MenPiaoTypeItem vTypeItem, bool bExpand)
	{
        // 要放在alpha=true后面，不然会出现子菜单alpha设置不了最后为1.也就不能显示出来
        m_subGrid.Reposition();
		m_mainGrid.Reposition();

		if (bExpand)
		{
			for (int i = (m_curMainTableItem.transform.GetSiblingIndex() + 1); i < m_mainGrid.transform.childCount; ++i)
			{
                m_mainGrid.transform.GetChild(i).localPosition += new Vector3(0f, -1 * m_subGrid.transform.childCount * m_subGrid.cellHeight - 6);
            }
		}
	}

	/// <summary>
	/// Builds the visible recipe id list with the same filter as GetSubItemCount, keeping table
	/// order.
	/// </summary>
	private List<int> GetMenuItemIdList(MenPiaoTypeItem vTypeItem)
	{
		List<int> ret = new List<int>();
		if (vTypeItem == null) return ret;

		int count = vTypeItem.m_itemCompoundType.CompoundIDList.Count;
		Tab_ItemCompoundBase itemCompoundBase;
		for (int i = 0; i < count; ++i)
		{
			if (vTypeItem.m_itemCompoundType.CompoundIDList[i] == -1)
				continue;

			itemCompoundBase = Shark.DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(vTypeItem.m_itemCompoundType.CompoundIDList[i]);
			if (itemCompoundBase == null) continue;

			if (itemCompoundBase.LevelVisible == -1 || (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level >= itemCompoundBase.LevelVisible))
			{
				ret.Add(vTypeItem.m_itemCompoundType.CompoundIDList[i]);
			}
		}
		return ret;
	}


	/// <summary>
	/// Fills the sub grid and marks the row matching the current target. When called from a main
	/// row click with no match, the first row is clicked so a recipe is always shown. UpdateItem
	/// passes false to keep the existing right-hand view.
	/// </summary>
	private void FillSubGrid(List<int> lstItemId, bool bIsMainBtnOnClick)
	{
		NGUITools.HideChildren(m_subGrid, itemRoot02);

		GameObject go;
		Tab_ItemCompoundBase itemCompoundBase;
		Tab_CommonItem tabItem;
		MenPiaoSubTableItem mainTableItem;
		bool hasSubItemSelected = false;
		for (int i = 0; i < lstItemId.Count; ++i)
		{
			itemCompoundBase = Shark.DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(lstItemId[i]);
			go = NGUITools.GetChild(m_subGrid.gameObject, itemRoot02, m_prfbSubTableItem);
			go.SetActive(true);
			UIEventListener.Get(go).onClick = SubTableItemOnClick;

			mainTableItem = CheckAndAddComp<MenPiaoSubTableItem>(go);
			// Each id here already passed the filter in GetMenuItemIdList, so its recipe row is
			// expected to exist.
			mainTableItem.ItemId = itemCompoundBase.ID;
			tabItem = Shark.DataInstance<Tab_CommonItem>.Instance.GetDataById(itemCompoundBase.ID);
			mainTableItem.m_comItem = tabItem;
			mainTableItem.m_itemCompoundBase = itemCompoundBase;
			mainTableItem.Selected = false;

            if (m_tgtItemCompoundBase != null)
            {
                if(mainTableItem.ItemId == m_tgtItemCompoundBase.ID)
                {
                    hasSubItemSelected = true;
                    SetSubSelctedItem(go);
                }
            }
			mainTableItem.SetName(tabItem.Name);
		}
		
		m_subGrid.Reposition();
		if (bIsMainBtnOnClick)
		{
			if (!hasSubItemSelected && m_subGrid.transform.childCount > 0) SubTableItemOnClick(m_subGrid.transform.GetChild(0).gameObject);
		}

        // The row shift is deferred, so it runs after the rows filled here are active and laid
        // out.
        AddAndProcessCoroutine(DelayToExpand());
    }

    private IEnumerator DelayToExpand()
    {
        // Any non-null value other than a wait instruction makes a Unity coroutine resume on the
        // next frame.
        yield return 1;
        if (null != m_curMainTableItem && m_curMainTableItem.Selected)
            ShiftMainDiamondTypeItemPosit(m_curMainTableItem, true);
    }

    /// <summary>
    /// Marks the row as current and selected without clearing the previous row's flag.
    /// SubTableItemOnClick clears that flag before calling this.
    /// </summary>
    private void SetSubSelctedItem(GameObject vGo)
	{
		m_curSubTableItem = CheckAndAddComp<MenPiaoSubTableItem>(vGo);
		m_curSubTableItem.Selected = true;

		// Background
		SetRightInfo(m_curSubTableItem.m_itemCompoundBase);
    }

    /// <summary>
    /// Stores the recipe as the target that OnCompound and Continue read, then refreshes every
    /// panel element from it. It reads m_curMainTableItem, so a main row must already be current.
    /// It reads the first two entries of RequireIDList and RequireNumList.
    /// </summary>
    private void SetRightInfo(Tab_ItemCompoundBase vItemCompoundBase)
	{
		m_tgtItemCompoundBase = vItemCompoundBase;
		if (m_tgtItemCompoundBase == null) return;

		if (m_leftLock_1.activeSelf) m_leftLock_1.SetActive(false);
        // The second lock icon ends up hidden in normal mode and shown in the two special modes.
        m_leftLock_2.SetActive(true);
        if (m_leftLock_2.activeSelf && !IsPeiShi && !IsXueMai) m_leftLock_2.SetActive(false);
        if (!m_bottomInfoContainer.activeSelf) m_bottomInfoContainer.SetActive(true);
        
		StringBuilder sb = new StringBuilder();
		// The rate is divided by 100 before the percent sign is added, so a Rate of 5000 shows as
		// 50%.
		sb.Append(StrDictionary.GetClientDictionaryString(1667063)).Append(m_tgtItemCompoundBase.Rate / 100).Append("%");
		m_successfulLabel.text = sb.ToString();

		m_moneyConsumeLabel.text = m_tgtItemCompoundBase.CostValue.ToString();
		long money = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(m_tgtItemCompoundBase.CostType);
		// The cost text color depends only on whether the player holds enough of the cost
		// currency.
		string color = (money >= m_tgtItemCompoundBase.CostValue ? "[FBFFFFFF]" : "[FF5D6BFF]");
		UIManager.SetLabelColor(m_moneyConsumeLabel, color);
		m_moneyIcon.spriteName = Utils.GetMoneyIcon((MONEYTYPE)m_tgtItemCompoundBase.CostType);
        

        CItem item = null;
		item = new CItem();
		item.ItemId = m_tgtItemCompoundBase.RequireIDList[0];
        long ActiveTime = 0;
        
		// 格子中拥有的个数
		int ownNum = m_backPack.GetItemCountByDataId(item.ItemId);
		// For items of the EQII_Yi component, only one timed copy counts. The first backpack copy
		// whose ActiveTime is after server time starts the pick, and a later copy with a larger
		// ActiveTime replaces it. ownNum is then 1 no matter how many copies exist. With no pick,
		// a placeholder with ActiveTime 0 is shown and ownNum is 0.
		if (item.GetEquipAttrTab != null
			&& item.GetEquipAttrTab.Component == (int)EEquipQuipIndex.EQII_Yi)
		{
			item = null;
			for (int i = 0; i < m_backPack.ItemList.Count; i++)
			{
				CItem bagItem = m_backPack.ItemList[i];
				if (bagItem.ItemId == m_tgtItemCompoundBase.RequireIDList[0])
				{
					if (item == null && bagItem.ActiveTime > ServerTimeHelper.CurServerTime)
					{
						ownNum = 1;
						item = bagItem;
						ActiveTime = item.ActiveTime;
					}
					else if (item != null && item.ActiveTime < bagItem.ActiveTime)
					{
						ownNum = 1;
						item = bagItem;
						ActiveTime = item.ActiveTime;
					}
				}
			}

			if (item == null)
			{
				ownNum = 0;
				item = new CItem();
				item.ItemId = m_tgtItemCompoundBase.RequireIDList[0];
				item.ActiveTime = 0;
				ActiveTime = 0;
			}
		}
		// 合成需求的个数
		int needNum = m_tgtItemCompoundBase.RequireNumList[0];
		bool b1 = (ownNum < needNum);
		// BindFlag marks the slot as bound when the compound would have to use bound copies. See
		// CheckUseUnBindMaterial.
		item.BindFlag = !CheckUseUnBindMaterial(item.ItemId, needNum);
		bool b2 = (bool)item.BindFlag;
        m_leftItemCtrl_1.SetNeedCount(needNum,true);
        m_leftItemCtrl_1.ChangeItem(item , m_menPiaoLeftItemBitNum);
		m_leftItemCtrl_1.SetBtnOnClickNoneBtn();
        m_leftItemCtrl_1.SetShowGetWay(true);
        UIManager.SetItemNumLabelByTowColor(m_leftItemCtrl_1.m_ItemCount, ownNum, needNum);

        // 这一块按钮也是显示信息的，所以走的道具那一套显示
		item = new CItem();
		item.ItemId = m_tgtItemCompoundBase.RequireIDList[1];
		ownNum = m_backPack.GetItemCountByDataId(item.ItemId);
		needNum = m_tgtItemCompoundBase.RequireNumList[1];
		bool bm1 = (ownNum < needNum);
		item.BindFlag = !CheckUseUnBindMaterial(item.ItemId, needNum);
		bool bm2 = (bool)item.BindFlag;

        // In the two special modes, the second slot is blanked and made unclickable, but its need
        // and own counts still go into the shortage flag below.
        if (IsPeiShi || IsXueMai)
        {
            m_leftItemCtrl_2.SetMask(false);
            m_leftItemCtrl_2.m_ItemCount.gameObject.SetActive(false);
            UIManager.SetSprite(m_leftItemCtrl_2.m_ItemIcon, null);
            UIManager.SetSprite(m_leftItemCtrl_2.m_QualityIcon, null);
            m_leftItemCtrl_2.transform.GetComponent<UIButton>().onClick.Clear();
            m_leftItemCtrl_2.transform.Find("QualityEffect")?.gameObject.SetActive(false);
            m_leftItemCtrl_2.m_Bind.SetActive(false);
        }
        else
        {
            m_leftItemCtrl_2.SetNeedCount(needNum,true);
            m_leftItemCtrl_2.ChangeItem(item , m_menPiaoLeftItemBitNum);
		    m_leftItemCtrl_2.SetBtnOnClickNoneBtn();
            m_leftItemCtrl_2.SetShowGetWay(true);
            m_leftItemCtrl_2.m_ItemCount.gameObject.SetActive(true);
            m_leftItemCtrl_2.transform.Find("QualityEffect")?.gameObject.SetActive(true);
        }
        UIManager.SetItemNumLabelByTowColor(m_leftItemCtrl_2.m_ItemCount, ownNum, needNum);

        // The shortage flag is what OnCompound checks, so a shortage of either material blocks the
        // request before anything is sent.
        m_bIsMaterialShortage = (b1 || bm1);

		// 目标图标
		item = new CItem();
		item.ItemId = m_tgtItemCompoundBase.CompoundID;
        item.ItemCount = m_tgtItemCompoundBase.CompoundNum;
		// The result is shown as bound when either material slot would use bound copies.
		item.BindFlag = (b2 || bm2);
		m_tgtItemCtrl.ChangeItem(item, m_menPiaoTargetItemBitNum);
		m_tgtItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
		if (item.GetEquipAttrTab != null
			&& item.GetEquipAttrTab.Component == (int)EEquipQuipIndex.EQII_Yi)
        {
            // The timed material's ActiveTime is copied onto the result icon only after ChangeItem
            // has already been called with the item.
            item.ActiveTime = ActiveTime;
        }
        m_tgtItemCtrl.SetShowGetWay(false);
		Tab_CommonItem tabItem = item.GetCommonItemTab;
        
        targetItemName.text = Utils.GetFellowNameColor(tabItem.Quality) + tabItem.Name;
		
		// tips
		m_itemExplainTips.Init(tabItem);
        

        // The arrow is shown only for the type with ID 104 on the gem page.
        if (m_curMainTableItem.m_itemCompoundType.Page == (int)ECompoundPage.EOCP_Gem)
        {
            if (m_curMainTableItem.m_itemCompoundType.ID == 104)
            {
                m_combatArrow.SetActive(true);
            }
            else
            {
                m_combatArrow.SetActive(false);
            }
        }
        else
        {
            m_combatArrow.SetActive(false);
        }
        sb = null;
    }

    /// <summary>
    /// Returns true when unbound copies alone cover the need. It returns false when they fall short
    /// and at least one bound copy exists. For example, needing 5 with 3 unbound and 2 bound gives
    /// false. It returns true when there are no bound copies at all, even if the total is short.
    /// </summary>
    private bool CheckUseUnBindMaterial(int nItemId, int nNeedCount)
	{
		int unBindNum = m_backPack.GetUnBindItemCountByDataId(nItemId);

        // 如果非绑定数量不够的话，那么直接绑定得了，如果非绑定物品数量足够的话，就用非绑定的。
        if (unBindNum >= nNeedCount) { return true; }
        if ((m_backPack.GetBindItemCountByDataId(nItemId) > 0)) { return false; }

        return true;
	}

	/// <summary>
	/// Clicking the row that is already selected does nothing, with no sound and no effect reset.
	/// </summary>
	private void SubTableItemOnClick(GameObject vGo)
    {
        if (m_curSubTableItem != null
            && m_curSubTableItem.Selected
            && m_curSubTableItem.gameObject == vGo)
            return;
        
        if (m_curSubTableItem != null)
        {
            if (m_curSubTableItem.Selected)
                m_curSubTableItem.Selected = false;
        }

        GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUIEffectType.ECT_TableItem, 1f);
		SetSubSelctedItem(vGo);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);

        if (PlayEffectEndCor != null)
        {
            StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
        }

        // Choosing a recipe clears the compound effects and turns the resident effect back on,
        // even in point mode.
        CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCzEffectActive, true);
    }

    private GameObject m_singleCompoundBtn;
    private GameObject m_allCompoundBtn;
    private GameObject m_moneyContain;
    /// <summary>
    /// Uses the first type's SecondPage as the page of the whole list. On the inlay page the
    /// all-compound button is hidden and the single button is moved left to fill the space. An
    /// empty or null list changes nothing.
    /// </summary>
    private void UpdateAllCompoundBtnState()
	{
		if (m_itemCompoundTypeList != null && m_itemCompoundTypeList.Count > 0)
		{
			if ((int)ECompoundPage.EOCP_Inlay == m_itemCompoundTypeList[0].SecondPage)
			{
				m_allCompoundBtn.SetActive(false);
                m_singleCompoundBtn.transform.localPosition = new Vector3(-284, -293, 0);
            }
			else
			{
				m_allCompoundBtn.SetActive(true);
                m_singleCompoundBtn.transform.localPosition = new Vector3(-200, -293, 0);
            }
		}
	}

    private GameObject itemRoot01;
    private GameObject itemRoot02;
    private GameObject itemRoot03;

	private List<Tab_ItemCompoundType> m_itemCompoundTypeList;
	private Tab_ItemCompoundBase m_tgtItemCompoundBase;
	private CItemContainer m_backPack;
	private bool m_bIsMaterialShortage;
    private bool IsPeiShi;
    private bool IsXueMai;
	private InlayData m_inlayData;

	private Vector3 m_orgScrollViewPos;
    private Coroutine PlayEffectEndCor;

    private void AllCompoundBtnOnClick()
    {
        OnCompound(true);
    }

    private void CompoundBtnOnClick()
	{
        OnCompound(false);
    }

    /// <summary>
    /// Checks run in order: a target is chosen, the backpack has free space, both materials
    /// suffice, and the cost currency suffices. The first failure shows its tip and stops. Results
    /// of the EQII_Yi component go to the time confirmation. A mix of one bound and one unbound
    /// slot asks for confirmation and passes isAll on through the dialog.
    /// </summary>
    private void OnCompound(bool isAll)
    {
        if (m_tgtItemCompoundBase == null)
        {
            MessageTipManager.ShowTips((long)EStringTable.EST_PleaseSelectItemCompounedFirst);
            return;
        }

        if (m_backPack.GetCanContainerSize() <= 0)
        {
            MessageTipManager.ShowTips((long)EStringTable.EST_BeibaoNotEnough);
            return;
        }

        if (m_bIsMaterialShortage)
        {
            MessageTipManager.ShowTips((long)EStringTable.EST_ItemsOrMaterialNotEnough);
            return;
        }

        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(m_tgtItemCompoundBase.CostType) < m_tgtItemCompoundBase.CostValue)
        {
            MessageTipManager.ShowTips((long)EStringTable.EST_MoneyNotEnoughToExecute, new object[] { Utils.GetMoneyName((MONEYTYPE)m_tgtItemCompoundBase.CostType) });
            return;
        }

        Tab_EquipAttr attr = Shark.DataInstance<Tab_EquipAttr>.Instance.GetDataById(m_tgtItemCompoundBase.CompoundID);
        if (attr != null && attr.Component == (int)EEquipQuipIndex.EQII_Yi)
        {
            ShowConfirmPanel();
            return;
        }
        
        if ((m_leftItemCtrl_1.Item.BindFlag == true && m_leftItemCtrl_2.Item.BindFlag == false)
            || (m_leftItemCtrl_1.Item.BindFlag == false && m_leftItemCtrl_2.Item.BindFlag == true))
        {
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1547), string.Empty, Continue, null,isAll);
        }
        else
        {
            Continue(isAll);
        }
    }

    /// <summary>
    /// param is the boxed isAll flag, from the dialog or from OnCompound directly. The request is
    /// sent and the rubbing effect starts at once, before any result arrives.
    /// </summary>
    private void Continue(object param)
    {
        CG_NewCompound_Ask askMsg = new CG_NewCompound_Ask();
        askMsg.ItemId = m_tgtItemCompoundBase.ID;
        askMsg.IsEquipCompound = false;
        askMsg.IsAllCompound = (bool)param;
        NetworkSystem.Instance.SendMessage(askMsg);

        // 牌子摩擦的效果
        EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer2, 0, COMPOUND_EFFECT_NAME2, 1600);
        // 成功
        if (!IsPeiShi && !IsXueMai)
            EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, m_effectContainer3, 0, COMPOUND_EFFECT_NAME2, 1600);
    }

    /// <summary>
    /// Finds the timed copy with the same pick rule as SetRightInfo and asks for confirmation with
    /// its remaining time. If no copy qualifies, no dialog opens and nothing is sent.
    /// </summary>
    private void ShowConfirmPanel()
    {
        CItem CDItem = null;
        for (int i = 0; i < m_backPack.ItemList.Count; i++)
        {            
            if (m_backPack.ItemList[i].ItemId == m_tgtItemCompoundBase.RequireIDList[0])
            {
                if (CDItem == null && m_backPack.ItemList[i].ActiveTime > ServerTimeHelper.CurServerTime)
                {
                    CDItem = m_backPack.ItemList[i];
                }
                else if (CDItem != null && CDItem.ActiveTime < m_backPack.ItemList[i].ActiveTime)
                {
                    CDItem = m_backPack.ItemList[i];
                }
            }
        }

        if (CDItem == null)
        {
            return;
        }

        // Multiplying by 10000 turns milliseconds into DateTime ticks, since one millisecond is
        // 10,000 ticks. ActiveTime and server time are therefore treated as milliseconds.
        long ActiveTimeL = CDItem.ActiveTime * 10000;
        // 当前服务器时间
        long curSTime = ServerTimeHelper.CurServerTime;
        DateTime ActiveTimeT = new DateTime(ActiveTimeL);
        DateTime curST = new DateTime(curSTime * 10000);
        string cdTimeStr = "";
        long tempLeft = ActiveTimeL - curSTime * 10000;
        // 计算总小时
        if (tempLeft > 0)
        {
            LogModule.DebugLog(tempLeft.ToString());
            TimeSpan ts1 = new TimeSpan(ActiveTimeT.Ticks);
            TimeSpan ts2 = new TimeSpan(curST.Ticks);
            // 计算与当前时间的差值
            TimeSpan ts = ts1.Subtract(ts2).Duration();
            if (ts.Days > 0)
            {
                cdTimeStr = ts.Days + Utils.Day;
            }
            else if (ts.Hours > 0)
            {
                cdTimeStr = ts.Hours + Utils.Hour2;
            }
            else if (ts.Minutes > 0)
            {
                cdTimeStr = ts.Minutes + Utils.Minute2;
            }
            else
            {
                cdTimeStr = ts.Seconds + Utils.Second;
            }
        }
            

        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(11665, cdTimeStr), null, SrueOpen, null, null, null, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Sends the request for the current target from the confirmation dialog, without setting
    /// IsAllCompound and without creating any effects.
    /// </summary>
    private void SrueOpen(object param)
    {
        CG_NewCompound_Ask askMsg = new CG_NewCompound_Ask();
        askMsg.ItemId = m_tgtItemCompoundBase.ID;
        askMsg.IsEquipCompound = false;
        NetworkSystem.Instance.SendMessage(askMsg);
    }

    /// <summary>
    /// On success, the resident effect is hidden while the success effect plays, and the coroutine
    /// turns it back on later. Restarting that coroutine keeps a quick repeat compound from showing
    /// the effect early. SetRightInfo runs again so counts, colors and the shortage flag match the
    /// backpack.
    /// </summary>
    private void UpdateCompoundResult(GC_NewCompound_Ret vMsg)
	{
		if (vMsg.Result)
		{
            EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME1, m_effectContainer, 0, COMPOUND_EFFECT_NAME1, 2700);

            // 隐藏钻石常驻特效
            CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCzEffectActive, false);

            // 删除合成成功特效
            EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);

            if (PlayEffectEndCor != null)
            {
                StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
            }

            EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME3, m_effectContainer, 0, COMPOUND_EFFECT_NAME3, 1666);
            PlayEffectEndCor = StartCoroutineManager.inst.StartCoroutine(WaitForNormalCZEffect());

            GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUIEffectType.ECT_CompoundSuccess, 1f);

			SetRightInfo(m_tgtItemCompoundBase);
        }
		else
		{
			MessageTipManager.ShowTips((long)EStringTable.EST_ComposeFailed);
		}
	}

	public IEnumerator WaitForNormalCZEffect()
	{
		// The 1.666 second wait matches the 1666 passed when the success effect is created.
		yield return new UnityEngine.WaitForSeconds(1.666f);
        CEventManager.Instance.FireEvent(EEventType.Event_SetDiamondCzEffectActive, true);
	}

	/// <summary>
	/// Refreshes the current main row when the item-changed event fires. In point mode, or with no
	/// current row, it does nothing. A multi-recipe row refills its sub grid without
	/// auto-selecting, while a single row shows its first recipe again with a click sound.
	/// </summary>
	private void UpdateItem()
	{
		if (m_curMainTableItem == null) return;

        if (IsPeiShi)
        {
            return;
        }
		if (!m_curMainTableItem.IsSingle)
		{
			m_subGrid.gameObject.SetActive(true);
			m_subGrid.transform.localPosition = m_curMainTableItem.transform.localPosition + new Vector3(0, m_yOffset);

			List<int> idList = GetMenuItemIdList(m_curMainTableItem);
			FillSubGrid(idList, false);
		}
		else
		{
			Tab_ItemCompoundBase itemCompoundBase = Shark.DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(m_curMainTableItem.m_itemCompoundType.CompoundIDList[0]);
			GameManager.gameManager.SoundManager.PlaySoundEffect((int)EUIEffectType.ECT_TableItem, 1f);
			SetRightInfo(itemCompoundBase);
		}
	}
#endregion
    
    /// <summary>
    /// Registers the result and item-changed handlers. Awake also calls this, so it can run more
    /// than once for the same panel.
    /// </summary>
    public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<GC_NewCompound_Ret>(EEventType.Event_UpdateMenPiaoCompoundResult, UpdateCompoundResult);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, UpdateItem);
	}

	/// <summary>
	/// Unregisters both handlers, removes all three effect groups and stops the pending coroutine,
	/// so nothing from this panel runs while it is hidden.
	/// </summary>
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<GC_NewCompound_Ret>(EEventType.Event_UpdateMenPiaoCompoundResult, UpdateCompoundResult);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, UpdateItem);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);

        if (PlayEffectEndCor != null)
        {
            StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
        }

        IsPeiShi = false;
    }

	/// <summary>
	/// Reuses OnDisable so the handlers are unregistered and the effects removed when the panel is
	/// destroyed.
	/// </summary>
	public override void OnDestroy()
	{
		OnDisable();
    }
}
