/*
 * Drives a two-level JuHun compose panel, with a collapsible list on the left and the recipe for
 * the chosen entry on the right. Init builds the list: parent rows come from Tab_ItemCompoundType
 * records and child rows from each record's CompoundIDList. Selecting a child stores its compound
 * id in CurId, and InitComposePanel then fills in costs, materials, the target item, its level and
 * its attributes. A compose click checks JuHunData and sends CG_ComposeJuHun_Ask; the
 * Event_JuHunCompose handler, OnCompose, plays the result effects and refreshes the panel.
 * SetAttributes must run before anything else, because every other method reads the widget fields
 * it assigns.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Shark;
using Games.Item;

class JuHunComposeUILogic : ComponentBase
{
	private TipsJuHunUILogic juhunTips;
	private UILabel targetItemName;
	private List<Tab_ItemCompoundType> m_itemCompoundTypeList;
	private Vector3 m_orgScrollViewPos;
	/// <summary>
	/// Holds the coroutine that OnCompose starts to turn m_CZEffectRoot back on. Selection, compose
	/// and Init stop it and then set the root themselves, so an old wait can never hide or show it
	/// later.
	/// </summary>
	private Coroutine PlayEffectEndCor;

	/// <summary>
	/// Reads the pool on every access instead of caching, so it always reflects the current player
	/// data.
	/// </summary>
	private JuHunData JuHunData
	{
		get { return GameManager.gameManager.PlayerDataPool.JuHunData; }
	}

	public override void Awake()
	{
	    // Computed once here; each value is passed as the second argument of ChangeItem. m_BitNum1
	    // goes to the currency slots, m_BitNum2 to the material slots and m_BitNum3 to the target
	    // slot.
	    m_BitNum1 = Utils.GetBitNumOfItemShowTypeList(1606);
	    m_BitNum2 = Utils.GetBitNumOfItemShowTypeList(1607);
	    m_BitNum3 = Utils.GetBitNumOfItemShowTypeList(1608);
        
	    SetAttributes();

		// Baseline position of the scroll view, which MoveToTarget springs back to or offsets
		// from.
		m_orgScrollViewPos = ScrollView.transform.localPosition;

		Desc.gameObject.SetActive(false);
        // OnEnable is called here as part of Awake, so the cached-page check and the event
        // registration also happen at this point.
        OnEnable();
	}

	void SetAttributes()
	{
		// Widgets are taken by position from the attribute list, so these indexes must match the
		// order of the prefab's list; index 19 is not read.
		AttributeList aal = GetAttrList();
		JuHunComposeItemPrefab = aal.m_lstGameObj[0];
		JuHunComposeList = aal.m_lstGameObj[1].GetComponent<UITable>();
        ScrollView = aal.m_lstGameObj[2].GetComponent<UIScrollView>();

        TargetItemCtrl = CheckAndAddComp<UIItemCtrl>(aal.m_lstGameObj[3]);
        GoldItemCtrl = CheckAndAddComp<UIItemCtrl>(aal.m_lstGameObj[4]);
        // The two material slots come from list indexes 5 and 6.
        ComposeItemCtrl = new UIItemCtrl[2];
        for (int i = 0; i < ComposeItemCtrl.Length; ++i)
            ComposeItemCtrl[i] = CheckAndAddComp<UIItemCtrl>(aal.m_lstGameObj[5 + i]);

        TargetName = aal.m_lstGameObj[7].GetComponent<UILabel>();
        TargetLevel = aal.m_lstGameObj[8].GetComponent<UILabel>();
        JuHunAttr = new UILabel[3];
        // The three attribute labels come from indexes 9 to 11, which matches the cap of three
        // attributes in InitComposePanel.
        for (int i = 0; i < JuHunAttr.Length; ++i)
        JuHunAttr[i] = aal.m_lstGameObj[9 + i].GetComponent<UILabel>();

        RateLabel = aal.m_lstGameObj[12].GetComponent<UILabel>();
        NeedLevel = aal.m_lstGameObj[13].GetComponent<UILabel>();

        AttrBg1 = aal.m_lstGameObj[14];
        AttrBg2 = aal.m_lstGameObj[15];

        ComposeBtn = aal.m_lstGameObj[16];
        ProComposeBtn = aal.m_lstGameObj[17];
        EffectParent = aal.m_lstGameObj[18];

        ShengLingComposeBtn = aal.m_lstGameObj[20];
        Desc = aal.m_lstGameObj[21].GetComponent<UILabel>();

        emptyPanel = aal.m_lstGameObj[22];
        CompoundPanel = aal.m_lstGameObj[23];
        PrfbSubTableItem = aal.m_lstGameObj[24];

        juhunTips = CheckAndAddComp<TipsJuHunUILogic>(aal.m_lstGameObj[25]);
        targetItemName = aal.m_lstGameObj[26].GetComponent<UILabel>();

        EffectParent1 = aal.m_lstGameObj[27];
        EffectParent2 = aal.m_lstGameObj[28];
        EffectParent3 = aal.m_lstGameObj[29];
        m_CZEffectRoot = aal.m_lstGameObj[30];

        // All three compose buttons share one handler; InitComposePanel decides which of them is
        // visible.
        ComposeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnComposeBtnClick));
        ProComposeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnComposeBtnClick));
        ShengLingComposeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnComposeBtnClick));
    }
	private GameObject m_CZEffectRoot;  //存放常驻特效的父体
	public override void OnEnable()
	{
		// The cached value packs a sub-page in its last digit and an id in the rest. For example,
		// 12343 gives sub-page 3 and id 1234.
		int p = UIManager.GetCacheUIInfo();

		int sunPage = p % 10;

		//刷新数据
		Tab_ItemCompoundBase tabData;
		if (sunPage == 3)
		{
            int id = p / 10;
		    tabData = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(id);
            // The id is used only if its record exists and its Type divided by 100 equals 4;
            // otherwise CurId keeps its earlier value.
            if (null != tabData && tabData.Type / 100 == 4)
			{
				CurId = id;
			}
		}

		// When a valid selection exists, the list is reopened at that entry.
		if (CurId >= 0)
		{
			InitLeftPanel();
		}

        // Four events refresh the right-hand panel and one plays the compose result; OnDisable
        // removes the same five handlers.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateItem, InitComposePanel);
		CEventManager.Instance.RegisterEvent(EEventType.Event_JuHunCompose, OnCompose);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataJuHunStone, InitComposePanel);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataJuHunSpar, InitComposePanel);
		CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateWuHunNewPoint, InitComposePanel);
	}

	public override void OnDestroy()
	{
        base.OnDestroy();
		// Unregisters the events on destroy as well, so the manager keeps no handlers after the
		// object is gone.
		OnDisable();
	}

	public override void OnDisable()
	{
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateItem, InitComposePanel);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_JuHunCompose, OnCompose);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataJuHunStone, InitComposePanel);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataJuHunSpar, InitComposePanel);
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateWuHunNewPoint, InitComposePanel);
	}

	public void OnJuHunComposeParentBtnClick(GameObject go)
	{
		// Clicking a different parent collapses and unhighlights the old one, then expands the new
		// one and selects its first child. This relies on ChildList having at least one child.
		if (LastClickGo != go)
		{
			if (LastClickGo)
			{
				LastClickGo.transform.Find("HeightLight").gameObject.SetActive(false);
				SetComposeParentActive(LastClickGo, false);
			}

			LastClickGo = go;
			LastClickGo.transform.Find("HeightLight").gameObject.SetActive(true);
			SetComposeParentActive(go, true);
			OnJuHunComposeItemBtnClick(go.transform.Find("ChildList").GetChild(0).gameObject);
		}
		else
		{
			// Clicking the same parent again toggles it; opening it reselects its first child.
			bool active = go.transform.Find("ChildList").gameObject.activeSelf;
			SetComposeParentActive(go, !active);
			if (!active)
			{
				OnJuHunComposeItemBtnClick(go.transform.Find("ChildList").GetChild(0).gameObject);
			}
		}

		// The table is repositioned after the expand or collapse so that MoveToTarget reads the
		// new layout.
		JuHunComposeList.Reposition();
		MoveToTarget(go);
	}
    
	private void MoveToTarget(GameObject go)
	{
        int index = 0;
        List<Transform> childList = JuHunComposeList.GetChildList();
        // If go is not found among the table's children, index stays 0 and the view springs back
        // to the top.
        for (int i = 0; i < childList.Count; i++)
        {
            if (childList[i] == go.transform)
            {
                index = i;
                break;
            }
        }
		if (index < 3)
		{
            SpringPanel.Begin(ScrollView.gameObject, m_orgScrollViewPos, 7f);
        }
		else
		{
            // Rows past the third scroll by 74 units each. For example, index 5 gives posIndex 3,
            // an offset of 222 on y.
            int posIndex = index - 2;
            SpringPanel.Begin(ScrollView.gameObject, m_orgScrollViewPos + new Vector3(0, 74 * posIndex), 7f);
        }
	}

	public void OnJuHunComposeItemBtnClick(GameObject go)
	{
        int id = -1;
        // A child's name holds its compound id, set by ResetJuHunComposeItem; a name that does not
        // parse is ignored.
        if(int.TryParse(go.name, out id) == false)
        {
            return;
        }

        Tab_ItemCompoundBase data = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(id);
        if (null == data)
        {
            return;
        }

        // The previously selected button gets back its normal sprite, colour and enabled state.
        // The new one is disabled so it cannot be clicked again and shows the selected sprite.
        if (LastClickButton != null)
        {
            LastClickButton.enabled = true;
            LastClickButton.GetComponent<UISprite>().spriteName = "1_public_bgPic_29";
            UILabel lbInfo = LastClickButton.transform.GetComponentInChildren<UILabel>();
            UIManager.SetLabelColor(lbInfo, "[B8D7FFFF]");
        }

        UIButton btn = go.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.enabled = false;
            btn.GetComponent<UISprite>().spriteName = "1_public_BtnH_3";
            UILabel lbInfo = btn.transform.GetComponentInChildren<UILabel>();
            UIManager.SetLabelColor(lbInfo, "[2D303CFF]");

            LastClickButton = btn;
        }
        
        CurId = id;
        InitComposePanel();
        // Changing the selection clears every compose effect and any pending coroutine, then shows
        // the resident effect root, which OnCompose may have hidden.
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
        EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);
        if (PlayEffectEndCor != null)
        {
            StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
        }
        m_CZEffectRoot.SetActive(true);
	}

	public void OnComposeBtnClick()
	{
		// The request is sent only for a selected id that JuHunData reports as composable.
		if (CurId < 0) return;
		if (!JuHunData.CanComposeJuHun(CurId, true))
        {
			return;
        }

		// Plays the start effect on all three effect parents before the request goes out.
		EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, EffectParent1, 0, COMPOUND_EFFECT_NAME2, 1600, null);
		EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, EffectParent2, 0, COMPOUND_EFFECT_NAME2, 1600, null);
		EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME2, EffectParent3, 0, COMPOUND_EFFECT_NAME2, 1600, null);

        CG_ComposeJuHun_Ask msg = new CG_ComposeJuHun_Ask();
		msg.TargetId = CurId;
		NetworkSystem.Instance.SendMessage(msg);
	}

	/// <summary>
	/// Registered for Event_JuHunCompose. It plays the result effect, hides the resident effects
	/// and replaces any running NAME3 effect and its timer.
	/// </summary>
	void OnCompose()
	{
        EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME1, this.EffectParent, 0, COMPOUND_EFFECT_NAME1, 2700, null); 

		m_CZEffectRoot.SetActive(false);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);
        if (PlayEffectEndCor != null)
        {
            StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
        }
        // The 1666 passed here pairs with the 1.666-second wait in WaitForNormalCZEffect, which
        // shows the resident effects again once that wait ends.
        EffectManager.Instance.CreateEffect(COMPOUND_EFFECT_NAME3, EffectParent, 0, COMPOUND_EFFECT_NAME3, 1666, null);
        PlayEffectEndCor = StartCoroutineManager.inst.StartCoroutine(WaitForNormalCZEffect());

        GameManager.gameManager.SoundManager.PlaySoundEffect(22032, 1f);

        // Refreshes the panel so the counts reflect the materials spent.
        InitComposePanel();
    }

    public IEnumerator WaitForNormalCZEffect()
    {
        yield return new WaitForSeconds(1.666f);
        m_CZEffectRoot.SetActive(true);
    }

	#region
	/// <summary>
	/// Resets all selection and effect state and shows the empty panel before reading data. Null
	/// data therefore leaves the list untouched but still clears the selection.
	/// </summary>
	public void Init(List<Tab_ItemCompoundType> data)
	{
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME1);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME2);
		EffectManager.Instance.RemoveByGroupName(COMPOUND_EFFECT_NAME3);
        if (PlayEffectEndCor != null)
        {
            StartCoroutineManager.inst.StopCor(PlayEffectEndCor);
        }
        m_CZEffectRoot.SetActive(true);

        CurId = -1;

		CompoundPanel.SetActive(false);
		emptyPanel.SetActive(true);

		if (null == data) return;
		m_itemCompoundTypeList = data;
		// Existing rows are reused by index and new ones are instantiated only when data has more
		// entries; surplus rows are hidden, not destroyed.
		for (int i = 0; i < m_itemCompoundTypeList.Count; i++)
		{
			Tab_ItemCompoundType itemCompoundType = m_itemCompoundTypeList[i];
			GameObject go = null;
			if (i < JuHunComposeList.transform.childCount)
			{
				go = JuHunComposeList.transform.GetChild(i).gameObject;
			}
			else
			{
				go = GameObject.Instantiate(JuHunComposeItemPrefab, JuHunComposeList.transform) as GameObject;
			}

			ResetJuHunComposeParent(go.transform, itemCompoundType);
			go.name = itemCompoundType.ID.ToString();
            go.SetActive(true);
		}
		for (int i = m_itemCompoundTypeList.Count; i < JuHunComposeList.transform.childCount; i++)
		{
			JuHunComposeList.transform.GetChild(i).gameObject.SetActive(false);
		}

		// The expanded parent is collapsed and forgotten because the rows may now hold different
		// data.
		if (LastClickGo)
		{
			LastClickGo.transform.Find("HeightLight").gameObject.SetActive(false);
			SetComposeParentActive(LastClickGo, false);
			LastClickGo = null;
		}

		JuHunComposeList.Reposition();

        // A pending item selection is applied after the layout is rebuilt.
        CheckSelectItem();
        ScrollView.ResetPosition();
	}

	void ResetJuHunComposeParent(Transform trans, Tab_ItemCompoundType data)
	{
		if (null == data)
		{
			return;
		}

		Transform name = trans.Find("Name");
		if (name != null)
		{
			UIManager.SetLabel(name.GetComponent<UILabel>(), data.Name);
		}
		Transform childList = trans.Find("ChildList");
		int count = 0;
		for (int i = 0; i < data.CompoundIDList.Count; i++)
		{
			// Negative ids are skipped. Children are matched by the count of filled entries, so
			// skipped ids leave no gaps among the child slots.
			if (data.CompoundIDList[i] < 0)
            {
				continue;
            }

			Tab_ItemCompoundBase itemCompound = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(data.CompoundIDList[i]);

			GameObject go = null;
			if (count < childList.childCount)
			{
				go = childList.transform.GetChild(count).gameObject;
			}
			else
			{
				go = NGUITools.AddChild(childList.gameObject, PrfbSubTableItem, false);
			}

			ResetJuHunComposeItem(go, itemCompound);
			go.SetActive(true);
			++count;
		}
		// Leftover child slots are renamed "0" and hidden. The id searches in InitLeftPanel and
		// DelayToSelect also scan hidden children, so this stops them from matching an old id.
		for (int i = count; i < childList.childCount; i++)
		{
			childList.GetChild(i).gameObject.name = "0";
			childList.GetChild(i).gameObject.SetActive(false);
		}
		// Every parent starts collapsed after a rebuild.
		childList.gameObject.SetActive(false);

		UIButton btn = trans.GetComponent<UIButton>();
		if (btn != null)
		{
			// The button's own onClick list is cleared and the listener is assigned rather than
			// added, so a reused row ends up with exactly one parent handler.
			btn.onClick.Clear();
			UIEventListener.Get(btn.gameObject).onClick = OnJuHunComposeParentBtnClick;
		}
	}

    /// <summary>
    /// Resolves the display name through a chain of lookups: CompoundID leads to Tab_JuHunAttr, and
    /// its ID leads to Tab_CommonItem. If any lookup fails the method returns early, so the slot
    /// keeps its earlier name and click handler even though the caller still shows it.
    /// </summary>
    void ResetJuHunComposeItem(GameObject go, Tab_ItemCompoundBase data)
    {
        if (null == data) return;

        Tab_JuHunAttr dbJuHunData = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(data.CompoundID);
        if (null == dbJuHunData)
        {
            return;
        }

        Tab_CommonItem dbItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(dbJuHunData.ID);
        if (null == dbItem)
        {
            return;
        }

        go.name = data.ID.ToString();

        Transform name = go.transform.Find("Name");
        if (name != null)
        {
            UIManager.SetLabel(name.GetComponent<UILabel>(), dbItem.Name);
        }

        UIEventListener.Get(go).onClick = OnJuHunComposeItemBtnClick;
    }

	/// <summary>
	/// Expanding shows ChildList, repositions its grid and turns the Arrow 180 degrees; collapsing
	/// hides the list and resets the arrow.
	/// </summary>
	void SetComposeParentActive(GameObject obj, bool bActive)
	{
		Transform childList = obj.transform.Find("ChildList");
		if (childList != null)
		{
			childList.gameObject.SetActive(bActive);
			if (bActive)
			{
				UIGrid grid = childList.GetComponent<UIGrid>();
				if (grid != null)
					grid.Reposition();
			}
		}

		childList = obj.transform.Find("Arrow");
		if (childList != null)
		{
			childList.localEulerAngles = (bActive ? new Vector3(0.0f, 0.0f, 180.0f) : new Vector3(0.0f, 0.0f, 0.0f));
		}
	}

	void CheckSelectItem()
	{
		InlayData inlayData = GameManager.gameManager.PlayerDataPool.InlayData;
		// InlayData.CurrentItemId holds a one-time request, with -1 meaning none. It is reset
		// before use so the request applies only once.
		if (inlayData.CurrentItemId == -1) return;

		int itemId = inlayData.CurrentItemId;
		inlayData.CurrentItemId = -1;
		Tab_ItemCompoundBase itemCompoundBaseData = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(itemId);
		Tab_ItemCompoundType itemCompoundTypeData = DataInstance<Tab_ItemCompoundType>.Instance.GetDataById(itemCompoundBaseData.Type);
		// Asks for second-level page 4 with the item type's SecondPage, then selects the item on a
		// later frame.
		CEventManager.Instance.FireEvent<int, int>(EEventType.Event_SelectSecondCompoundType, 4, itemCompoundTypeData.SecondPage);
		AddAndProcessCoroutine(DelayToSelect(itemId));
	}

	IEnumerator DelayToSelect(int nItemId)
	{
		// Waits one frame before searching the rows.
		yield return null;
		for (int i = 0; i < JuHunComposeList.transform.childCount; ++i)
		{
			Transform parent = JuHunComposeList.transform.GetChild(i);
			Transform childList = parent.Find("ChildList");

			// Unlike InitLeftPanel, this loop does not stop at a match and keeps scanning every
			// row.
			for (int j = 0; j < childList.childCount; ++j)
			{
				Transform child = childList.GetChild(j);
				int id = -1;
				if (int.TryParse(child.name, out id))
				{
					if (id == nItemId)
					{
						OnJuHunComposeParentBtnClick(parent.gameObject);
						OnJuHunComposeItemBtnClick(child.gameObject);
					}
				}
			}
		}
	}

	void InitLeftPanel()
	{
		if (CurId < 0) return;
		for (int i = 0; i < JuHunComposeList.transform.childCount; ++i)
		{
			Transform parent = JuHunComposeList.transform.GetChild(i);
			// Only visible parents are searched, and the first matching child ends the search.
			if (!parent.gameObject.activeSelf)
            {
				continue;
            }

			Transform childList = parent.Find("ChildList");

			if (childList != null)
			{
                for(int j = 0; j < childList.childCount; ++j)
                {
                    Transform child = childList.GetChild(j);
                    int id = -1;
                    if (int.TryParse(child.name, out id))
                    {
                        if (id == CurId)
                        {
                            OnJuHunComposeParentBtnClick(parent.gameObject);
                            OnJuHunComposeItemBtnClick(child.gameObject);
                            return;
                        }
                    }
                }
			}
		}
	}
	#endregion

	void InitComposePanel()
	{
        Tab_ItemCompoundBase data = DataInstance<Tab_ItemCompoundBase>.Instance.GetDataById(CurId);
        // Returns when CurId has no record, such as -1, leaving the panels as they were.
        if (null == data) return;

        CompoundPanel.SetActive(true);
        emptyPanel.SetActive(false);

        CItem item = new CItem();
        // A cost type of 24 shows one currency item and any other type shows the other. The count
        // is the player's balance of that money type, and SetNeedCount compares it with CostValue.
        if (data.CostType == 24)
        {
            item.ItemId = 160000038;
        }
        else
        {
            item.ItemId = 160000039;
        }
        item.ItemCount = (int)GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(data.CostType);
        GoldItemCtrl.ChangeItem(item, m_BitNum1);
        GoldItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        GoldItemCtrl.SetNeedCount(data.CostValue, true, true);

        // 计算主要材料的升级经验
        int juHunExp = 0;

        // 初始化特效 
        EffectParent2.SetActive(false);
        // Both material effect parents start hidden; each is shown again only when its slot is
        // filled, with slot 0 using EffectParent2 and slot 1 using EffectParent3.
        EffectParent3.SetActive(false);

        for (int i = 0; i < ComposeItemCtrl.Length; i++)
        {
            // When WuHunCostType is not -1, slot 1 shows that currency cost instead of the second
            // material.
            if (i == 1 && data.WuHunCostType != -1)
            {
                item = new CItem();
                if(data.WuHunCostType == 65)
                {
                    item.ItemId = 103000703;
                }
                else
                {
                    item.ItemId = 160000039;
                }
                item.ItemCount = (int)GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(data.WuHunCostType);
                ComposeItemCtrl[i].ChangeItem(item, m_BitNum1);
                ComposeItemCtrl[i].SetBtnOnClickNoneBtnAndNoneGetPath();
                ComposeItemCtrl[i].SetNeedCount(data.WuHunCostValue, true, true);
            }
            else
            {
                // When RequireIDList is shorter than the slot count the loop stops, and later
                // slots keep their previous state.
                if (i >= data.RequireIDList.Count)
                    break;

                int needType = data.RequireIDList[i];
                // A negative requirement hides the slot and shows its Lock; continue skips the
                // shared show code below.
                if (needType < 0)
                {
                    ComposeItemCtrl[i].transform.parent.gameObject.SetActive(false);
                    ComposeItemCtrl[i].transform.parent.parent.Find("Lock").gameObject.SetActive(true);
                    continue;
                }

                // 找出该类型下等级最高的
                SMDJuHunDataUnit jhItem = JuHunData.GetHighestLevelJuHunUnit(needType);

                item = new CItem();
                item.ItemId = data.RequireIDList[i];
                item.ItemCount = JuHunData.GetJuHunCount(needType);
                ComposeItemCtrl[i].ChangeItem(item, m_BitNum2);
                ComposeItemCtrl[i].SetWuHunBtnNoneGetPath();
                ComposeItemCtrl[i].SetNeedCount(data.RequireNumList[i], true, true);

                Transform jhLevel = ComposeItemCtrl[i].transform.Find("BenYuanJie");
                // Shows the level of the player's highest-level unit of this type, or 1 when none
                // is owned.
                UIManager.SetLabel(jhLevel.GetComponent<UILabel>(), "Lv." + (jhItem!=null ?jhItem.Level:1));

                if(jhItem!=null)
                juHunExp += JuHunData.GetJuHunComposeExp(jhItem.Id, jhItem.Level);
            }

            ComposeItemCtrl[i].transform.parent.gameObject.SetActive(true);
            ComposeItemCtrl[i].transform.parent.parent.Find("Lock").gameObject.SetActive(false);

            if (i == 0) EffectParent2.SetActive(true);
            if (i == 1) EffectParent3.SetActive(true);

            Transform name = ComposeItemCtrl[i].transform.parent.Find("Name");
            var nameLabel = name.GetComponent<UILabel>();
            UIManager.SetLabel(nameLabel, item.GetName());
            UIManager.SetLabelColorByQuality(nameLabel, item.GetQuality());
        }

        item = new CItem();
		// The target slot takes CurId as its item id, while the name and attributes come from
		// data.CompoundID.
		item.ItemId = (int)CurId;
		TargetItemCtrl.ChangeItem(item, m_BitNum3);
		TargetItemCtrl.SetWuHunBtnNoneGetPath();
        int juHunLevel = JuHunData.GetJuHunLevelByExp(data.CompoundID, juHunExp);

        Tab_CommonItem dbItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(data.CompoundID);
        if (null != dbItem)
        {
            UIManager.SetLabel(TargetName, dbItem.Name);
            UIManager.SetLabel(TargetLevel, "Lv." + juHunLevel);
            UIManager.SetLabelColorByQuality(TargetName, dbItem.Quality);
        }
        // dbItem is dereferenced here only under the same null check used above.
        if (null != dbItem)
            targetItemName.text = "[" + Utils.GetItemNameColor(dbItem.Quality) + "]" + dbItem.Name;
        
        int bitNum;
        juhunTips.Init(item, out bitNum);

        int iaJuHunType = 0;
		Tab_JuHunAttr dbJuHunData = DataInstance<Tab_JuHunAttr>.Instance.GetDataById(data.CompoundID);
		if (null != dbJuHunData)
		{
            int count = 0;
			for (int i = 0; i < dbJuHunData.AttrIDList.Count; i++)
			{
				// At most three attributes are shown. Labels past the end of AttrIDList are not
				// touched and keep their previous state.
				if (i >= JuHunAttr.Length) break;
				if (dbJuHunData.AttrIDList[i] < 0)
				{
					JuHunAttr[i].gameObject.SetActive(false);
				}
				else
				{
					JuHunAttr[i].gameObject.SetActive(true);
					string attr = ChatTool.SetTextColor("[B8D7FFFF]", StrDictionary.GetClientDictionaryString(dbJuHunData.AttrIDList[i]));
					// The value at level L is base + inc*(L-1) + range*L*(L-1)/2, cast to int. For
					// example, base 100, inc 10, range 2 and L 3 give 100 + 20 + 6 = 126.
					attr += "：" + ChatTool.SetTextColor("[5FFFB9FF]",
                        UIManager.GetAttrValueStringIncOrDel((int)
                        (dbJuHunData.AttrValueList[i] + dbJuHunData.AttrValueIncList[i] * (juHunLevel - 1) + dbJuHunData.AttrValueIncRangeList[i] * juHunLevel * (juHunLevel - 1) / 2.0f),
                        (EPropertyType)dbJuHunData.AttrIDList[i]));
                    UIManager.SetLabel(JuHunAttr[i], attr);
                    ++count;
                }
            }
            // Fewer than three shown attributes use the first background and three use the second.
            AttrBg1.SetActive(count < 3 ? true : false);
            AttrBg2.SetActive(count >= 3 ? true : false);

            // Types 5 and 2 show the second button, and types 6 and 7 show the third together with
            // the Desc text; any other type shows the plain compose button.
            if (dbJuHunData.Type == 5 || dbJuHunData.Type == 2)
            {
				iaJuHunType = 1;
            }
            else if (dbJuHunData.Type == 6 || dbJuHunData.Type == 7)
            {
				iaJuHunType = 2;
            }
        }

        // Passes data.Rate / 100 as the argument of the format string 2003109.
        UIManager.SetLabel(RateLabel, StrDictionary.GetClientDictionaryString(2003109, data.Rate / 100));
        UIManager.SetLabel(NeedLevel, data.LevelVisible.ToString() + Utils.Ji);

        ComposeBtn.SetActive(iaJuHunType == 0);
        ProComposeBtn.SetActive(iaJuHunType == 1);
        ShengLingComposeBtn.SetActive(iaJuHunType == 2);
        Desc.transform.gameObject.SetActive(iaJuHunType == 2);
        if (iaJuHunType == 2)
        {
            UIManager.SetLabel(Desc, StrDictionary.GetClientDictionaryString(85015));
        }
    }

	//直接的 和 隔了个Child的
	GameObject JuHunComposeItemPrefab = null;
	//第一列
	UITable JuHunComposeList = null;
    UIScrollView ScrollView = null;
	

    UIItemCtrl TargetItemCtrl = null;
    UIItemCtrl GoldItemCtrl = null;
    UIItemCtrl[] ComposeItemCtrl = null;

	UILabel TargetName = null;
    UILabel TargetLevel = null;
    UILabel[] JuHunAttr = null;

	UILabel RateLabel = null;
    UILabel NeedLevel = null;
    GameObject AttrBg1 = null;
    GameObject AttrBg2 = null;
	UILabel Desc = null;

	GameObject ComposeBtn = null;
	GameObject ProComposeBtn = null;
    GameObject ShengLingComposeBtn = null;
	GameObject EffectParent = null;
	GameObject EffectParent1 = null;
	GameObject EffectParent2 = null;
	GameObject EffectParent3 = null;

	GameObject emptyPanel = null;
	GameObject CompoundPanel = null;

	GameObject PrfbSubTableItem = null;

    /// <summary>
    /// -1 means nothing is selected; InitComposePanel and OnComposeBtnClick both check for it.
    /// </summary>
    int CurId = -1;
    UIButton LastClickButton = null;
    GameObject LastClickGo = null;

	private int m_BitNum1 = -1;
    private int m_BitNum2 = -1;
    private int m_BitNum3 = -1;

    /// <summary>
    /// NAME2 plays when compose is clicked, while NAME1 and NAME3 play on the compose result; all
    /// three groups are removed on selection and on Init.
    /// </summary>
    private const string COMPOUND_EFFECT_NAME1 = "WSUIeffect/WS_UI_hecheng_02";
    private const string COMPOUND_EFFECT_NAME2 = "WSUIeffect/WS_UI_hecheng_01";
    private const string COMPOUND_EFFECT_NAME3 = "WSUIeffect/WS_UI_hecheng_03";
}
