/*
 * Drives a Unity (NGUI) panel for strengthening one equipped item by consuming bag items, sending
 * the chosen set to the server as a single request. Awake binds widgets by index, wires clicks,
 * builds a recycled bag grid and subscribes to two events; OnEnable then rebuilds the left list of
 * equipped items, selects the first and refills the bag. Shared state links the parts: CurItem is
 * the target, BagItem is the filtered and sorted bag shown in the grid, DecomposeList holds the
 * items picked for consumption, and ItemMask and IsDouble change which items appear and how much
 * experience and currency they count for. Each selection change ends in ResetEquipPanel, which
 * recomputes the preview, the buttons and the red points.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Shark;
using UnityEngine;


public class ShenShouEquipUILogic : ComponentBase
{
	/// <summary>
	/// Order matters: InitBind must run first because InitClick, the effect instance and the grid
	/// setup all read the widgets it stores. BagItem is filled from the sorted bag before
	/// InitLoopItemList, since CreateItemObj fills its first cells from BagItem. OnEnable is called
	/// here directly so the panel is populated as soon as initialization ends.
	/// </summary>
	public override void Awake()
	{
		InitBind();
		InitClick();
		DecomposeEffect = UnityEngine.Object.Instantiate<GameObject>(this.DecomposeEffectPrefab, this.DecomposeEffectParent);
		DecomposeEffect.SetActive(false);
		IsDouble = PlayerPreferenceData.ShenShouDouble;
		DoubleSp.SetActive(IsDouble);
		BagItem.Clear();
		// Sorting the shared bag list in place changes the order that SetSelectAll and
		// ResetBagList later walk.
		ShenShouData.ShenShouBagList.Sort(new Comparison<SMDShenShouItem>(SortBagItem));
		BagItem.AddRange(ShenShouData.ShenShouBagList);
		InitLoopItemList();
		HandelOnEnable();
		OnEnable();
	}

	private void HandelOnEnable()
	{
		// Each handler is bound with a new delegate; OnDestroy can remove it by building an equal
		// delegate, because delegates compare equal by target and method.
		CEventManager.Instance.RegisterEvent<long>(EEventType.Event_StrengthenShenShou, new Action<long>(this.OnStrengthenShenShou));
		CEventManager.Instance.RegisterEvent<long>(EEventType.Event_SelectShenShouUnit, new Action<long>(this.OnSelectEquip));
	}

	public override void OnEnable()
	{
		DecomposeEffect.SetActive(false);
		// Clears any strengthen effects left on bag cells by OnStrengthenShenShou before the panel
		// is rebuilt.
		EffectManager.Instance.RemoveByGroupName("WS_UI_zsQH_02");
		PanelOnEnale();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_StrengthenShenShou, new Action<long>(this.OnStrengthenShenShou));
		CEventManager.Instance.UnRegisterEvent<long>(EEventType.Event_SelectShenShouUnit, new Action<long>(this.OnSelectEquip));
		DecomposeEffect.SetActive(false);
		EffectManager.Instance.RemoveByGroupName("WS_UI_zsQH_02");
	}

	private void InitClick()
	{
		// Index 0 of the button list is not wired here; indexes 5 and 6 both start the same
		// strengthen flow, and only index 6 is kept as DoubleStrengthenBtn.
		List<UIButton> lstUIButton = this.m_attlist.m_lstUIButton;
		UIEventListener.Get(lstUIButton[1].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnHelpBtnClick);
		UIEventListener.Get(lstUIButton[2].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnMaskBtnClick);
		// Expects MaskList to have at least five children; GetChild throws if fewer exist. Each
		// child name must parse as an integer for OnSelectMaskBtnClick to act on it.
		for (int i = 0; i < 5; i++)
		{
			UIEventListener.Get(this.MaskList.GetChild(i).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnSelectMaskBtnClick);
		}
		UIEventListener.Get(lstUIButton[3].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseMaskPanelBtnClick);
		UIEventListener.Get(lstUIButton[4].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnSelectAllBtnClick);
		UIEventListener.Get(lstUIButton[5].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnStrengthenBtnClick);
		this.DoubleStrengthenBtn = lstUIButton[6];
		UIEventListener.Get(this.DoubleStrengthenBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnStrengthenBtnClick);
		UIEventListener.Get(lstUIButton[7].gameObject).onClick = new UIEventListener.VoidDelegate(this.OnDoubleBtnClick);
	}

	private void InitBind()
	{
		// Every widget comes from fixed positions in the attribute list, so the list's order in
		// the prefab must match these indexes exactly.
		this.m_attlist = this.GetAttrList();
		List<GameObject> lstGameObj = this.m_attlist.m_lstGameObj;
		this.EquipUnit = lstGameObj[0];
		this.EquipList = lstGameObj[1].GetComponent<UIGrid>();
		this.ScrollView = lstGameObj[2].GetComponent<UIScrollView>();
		this.NoneEquipDesc = lstGameObj[3].GetComponent<UILabel>();
		this.ItemCtrl = this.CheckAndAddComp<ShenShouItemCtrl>(lstGameObj[4], true, null);
		this.CurLevel = lstGameObj[5].GetComponent<UILabel>();
		this.NextLevel = lstGameObj[6].GetComponent<UILabel>();
		this.ExpBar = lstGameObj[7].GetComponent<UIProgressBar>();
		this.AddExpBar = lstGameObj[8].GetComponent<UIProgressBar>();
		this.ExpLabel = lstGameObj[9].GetComponent<UILabel>();
		this.Attr = lstGameObj[10].GetComponent<UILabel>();
		this.MaxLevel = lstGameObj[11];
		this.ItemUnit = lstGameObj[12];
		// The prototype cell gets the same click wiring as cloned cells, so copies made from it by
		// Instantiate start out configured.
		ShenShouItemCtrl shenShouItemCtrl = this.CheckAndAddComp<ShenShouItemCtrl>(this.ItemUnit, true, null);
		shenShouItemCtrl.SetBtnOnCkickNone();
		UIEventListener.Get(this.ItemUnit).onClick = new UIEventListener.VoidDelegate(this.OnBagItemBtnClick);
		// ItemList and WrapSVContent are both components on the object at index 13; ItemList is
		// read for its children, WrapSVContent drives the recycled scrolling.
		this.ItemList = this.CheckAndAddComp<WrapScrollViewContent>(lstGameObj[13], true, null);
		this.WrapSVContentObj = lstGameObj[13];
		this.MaskPanel = lstGameObj[14];
		this.MaskList = lstGameObj[15].transform;
		this.MaskScrollView = lstGameObj[16].GetComponent<UIScrollView>();
		this.MaskLabel = lstGameObj[17].GetComponent<UILabel>();
		this.SelectAll = lstGameObj[18];
		this.StrengthenBtn = lstGameObj[19].GetComponent<UIButton>();
		this.DoubleStrengthenBtnRoot = lstGameObj[20];
		this.DoubleSp = lstGameObj[21];
		this.DoubleLabel = lstGameObj[22].GetComponent<UILabel>();
		this.DecomposeEffectPrefab = lstGameObj[23];
		this.DecomposeEffectParent = lstGameObj[24].transform;
		this.m_selectArrow = lstGameObj[25];
		this.m_selectArrowOpened = lstGameObj[26];
		this.m_levelArrow = lstGameObj[27];
	}

	private void PanelOnEnale()
	{
		// Resetting the last selected guid to -1 lets OnShenShouEquipUnitBtnClick accept the first
		// entry again, even when it was selected before the panel was hidden.
		this.CurItem = null;
		this.m_lastSelectShenShouIndex = -1L;
		this.InitLeftPanel();
		this.ItemMask = -1;
		// The mask child named "-1" is the no-filter entry; its label text is copied so the
		// dropdown shows the default filter to match ItemMask = -1.
		UIManager.SetLabel(this.MaskLabel, this.MaskList.transform.Find("-1").Find("Label").GetComponent<UILabel>().text);
		if (this.EquipItemList.Count > 0)
		{
			// InitLeftPanel has just sorted EquipItemList and assigned it to the grid children in
			// order, so child 0 holds the first sorted item.
			this.OnShenShouEquipUnitBtnClick(this.EquipList.transform.GetChild(0).gameObject);
		}
		// SetSelectAll(false) clears DecomposeList, and ResetBagList then refills the grid and
		// refreshes the preview and the buttons.
		this.SetSelectAll(false);
		this.ResetStrengthenBtn();
		this.ResetBagList();
	}

	private void OnSelectEquip(long lGuid)
	{
		// Finds the grid child whose name matches the guid; names are set to guids in
		// InitLeftPanel.
		int num = -1;
		for (int i = 0; i < this.EquipList.transform.childCount; i++)
		{
			Transform child = this.EquipList.transform.GetChild(i);
			if (child.name == lGuid.ToString())
			{
				num = i;
				this.OnShenShouEquipUnitBtnClick(child.gameObject);
				break;
			}
		}
		// Only scrolls for an index above 0: the first row needs no offset and -1 means no match.
		// For example, with cellHeight 80 and a match at index 3 the offset becomes 240.
		if (num > 0)
		{
			UIManager.SetScrollViewOffset(this.ScrollView, (float)this.EquipList.cellHeight * (float)num, true, 0f);
			this.ScrollView.RestrictWithinBounds(true);
		}
	}

	private void OnStrengthenShenShou(long lGuid)
	{
		// Handles the event raised after a strengthen. It updates the target's row label, redraws
		// the preview, and plays an effect on each bag cell whose item is still in DecomposeList,
		// before that list is cleared.
		this.WrapSVContent.ResetPosition(0);
		GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.5f;
		Transform transform = this.EquipList.transform.Find(lGuid.ToString());
		if (transform != null)
		{
			for (int i = 0; i < this.EquipItemList.Count; i++)
			{
				if (this.EquipItemList[i].Guid == lGuid)
				{
					// Refreshes the row's "name+level" label, since the strengthened item's level
					// may have changed.
					this.ResetItemUnit(transform, this.EquipItemList[i]);
					break;
				}
			}
		}
		this.ResetEquipPanel();
		// This runs before SetSelectAll clears DecomposeList; the order is what lets it tell which
		// cells held consumed items.
		for (int j = 0; j < this.ItemList.transform.childCount; j++)
		{
			GameObject gameObject = this.ItemList.transform.GetChild(j).gameObject;
			ShenShouItemCtrl shenShouItemCtrl = this.CheckAndAddComp<ShenShouItemCtrl>(gameObject, true, null);
			if (this.DecomposeList.Contains(shenShouItemCtrl.Item))
			{
				EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_zsQH_02", gameObject, 0, "WS_UI_zsQH_02", 650, null, false);
			}
		}
		// Turning the effect off and then on restarts it even when it was already active.
		this.DecomposeEffect.SetActive(false);
		this.DecomposeEffect.SetActive(true);
		this.SetSelectAll(false);
		this.ResetBagList();
	}

	/// <summary>
	/// Row objects are named with their item's guid, so parsing the name gives the key into
	/// EquipItemList; rows with other names are ignored.
	/// </summary>
	public void OnShenShouEquipUnitBtnClick(GameObject go)
	{
		long num = -1L;
		if (!long.TryParse(go.name, out num))
		{
			return;
		}
		// A repeat click on the row already selected does nothing, which avoids needless bag and
		// preview rebuilds.
		if (this.m_lastSelectShenShouIndex == num)
		{
			return;
		}
		// The guid is stored before the lookup, so a guid missing from EquipItemList still blocks
		// repeat clicks until PanelOnEnale resets it to -1.
		this.m_lastSelectShenShouIndex = num;
		SMDShenShouItem smdshenShouItem = null;
		for (int i = 0; i < this.EquipItemList.Count; i++)
		{
			if (this.EquipItemList[i].Guid == num)
			{
				smdshenShouItem = this.EquipItemList[i];
				break;
			}
		}
		if (smdshenShouItem == null)
		{
			return;
		}
		this.CurItem = smdshenShouItem;
		// Only one row at a time shows the active background: all rows are reset first, then this
		// one is highlighted.
		this.ClearAllBtn();
		go.transform.Find("ActivitytBg").gameObject.SetActive(true);
		go.transform.Find("InActivityBg").gameObject.SetActive(false);
		this.ItemCtrl.SetItem(this.CurItem, -1, -1, null);
		// Rebuilding the bag also clears DecomposeList, so any picks made for the previous target
		// are dropped when the target changes.
		this.ResetBagList();
	}

	public void OnShenShouEquipUnitBtnSound(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		this.OnShenShouEquipUnitBtnClick(go);
	}

	private void ClearAllBtn()
	{
		// Every row, hidden ones included, is set to the inactive background; each row object must
		// contain "ActivitytBg" and "InActivityBg", or Find returns null and the call throws.
		for (int i = 0; i < this.EquipList.transform.childCount; i++)
		{
			this.EquipList.transform.GetChild(i).Find("ActivitytBg").gameObject.SetActive(false);
			this.EquipList.transform.GetChild(i).Find("InActivityBg").gameObject.SetActive(true);
		}
	}

	public void OnMaskBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		this.MaskPanel.SetActive(true);
		this.m_selectArrow.SetActive(false);
		this.m_selectArrowOpened.SetActive(true);
		this.MaskScrollView.ResetPosition();
	}

	/// <summary>
	/// The chosen child's name becomes ItemMask: -1 shows every item, 0 keeps only items whose
	/// table Component is 0 or less, and a positive value keeps items whose Quality is at most that
	/// value.
	/// </summary>
	public void OnSelectMaskBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		int num = -1;
		if (!int.TryParse(go.name, out num))
		{
			return;
		}
		this.ItemMask = num;
		UIManager.SetLabel(this.MaskLabel, go.transform.Find("Label").GetComponent<UILabel>().text);
		// The filter changes the contents of BagItem, so the grid is rebuilt, and that rebuild
		// also empties DecomposeList.
		this.ResetBagList();
		this.MaskPanel.SetActive(false);
		this.m_selectArrow.SetActive(true);
		this.m_selectArrowOpened.SetActive(false);
	}

	public void OnCloseMaskPanelBtnClick(GameObject go)
	{
		this.MaskPanel.SetActive(false);
		this.m_selectArrow.SetActive(true);
		this.m_selectArrowOpened.SetActive(false);
	}

	/// <summary>
	/// Toggles one bag cell in or out of DecomposeList; cells with no item are ignored.
	/// </summary>
	public void OnBagItemBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		ShenShouItemCtrl shenShouItemCtrl = this.CheckAndAddComp<ShenShouItemCtrl>(go, true, null);
		if (shenShouItemCtrl == null)
		{
			return;
		}
		if (shenShouItemCtrl.Item == null)
		{
			return;
		}
		if (!shenShouItemCtrl.IsSelect)
		{
			// New picks are refused, with tip 7104, while the current target cannot be
			// strengthened any further. Removing a pick is always allowed.
			if (this.CurItem != null)
			{
				if (!this.ShenShouData.CanStrengthenItem(this.CurItem))
				{
					MessageTipManager.ShowTips(7104, new object[0]);
					return;
				}
			}
			// The Contains check stops an item from being added twice if its cell is selected
			// again after a refresh.
			if (!this.DecomposeList.Contains(shenShouItemCtrl.Item))
			{
				this.DecomposeList.Add(shenShouItemCtrl.Item);
			}
			shenShouItemCtrl.SetSelect(true);
		}
		else
		{
			shenShouItemCtrl.SetSelect(false);
			if (this.DecomposeList.Contains(shenShouItemCtrl.Item))
			{
				this.DecomposeList.Remove(shenShouItemCtrl.Item);
			}
		}
		this.ResetEquipPanel();
	}

	/// <summary>
	/// Flips select-all; the follow-up ResetBagList rebuilds DecomposeList from the items assigned
	/// to grid cells.
	/// </summary>
	public void OnSelectAllBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		this.SetSelectAll(!this.IsSelectAll);
		this.ResetBagList();
	}

	/// <summary>
	/// Rebuilds DecomposeList from the whole bag with the same mask filter as ResetBagList, capped
	/// at 5000 entries. It runs even when bSelect is false, and callers then call ResetBagList,
	/// which clears the list and adds back only the cell-bound items when IsSelectAll is true.
	/// </summary>
	private void SetSelectAll(bool bSelect)
	{
		this.IsSelectAll = bSelect;
		this.SelectAll.SetActive(bSelect);
		this.DecomposeList.Clear();
		for (int i = 0; i < this.ShenShouData.ShenShouBagList.Count; i++)
		{
			if (this.DecomposeList.Count >= 5000)
			{
				break;
			}
			SMDShenShouItem smdshenShouItem = this.ShenShouData.ShenShouBagList[i];
			if (this.ItemMask >= 0)
			{
				Tab_ShenShouEquipBase dataById = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(smdshenShouItem.Id);
				if (dataById == null)
				{
					continue;
				}
				// Mask 0 drops every item with a positive Component.
				if (this.ItemMask == 0 && dataById.Component > 0)
				{
					continue;
				}
				// For example, with mask 3 an item of Quality 4 is skipped and one of Quality 3 is
				// kept.
				if (this.ItemMask > 0 && dataById.Quality > this.ItemMask)
				{
					continue;
				}
			}
			this.DecomposeList.Add(this.ShenShouData.ShenShouBagList[i]);
		}
	}

	public void OnDoubleBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// ResetEquipPanel recomputes the doubled experience preview and, through
		// ResetStrengthenBtn, the currency cost and which button is shown; the choice is saved to
		// player preferences and read back in Awake.
		this.IsDouble = !this.IsDouble;
		this.DoubleSp.SetActive(this.IsDouble);
		this.ResetEquipPanel();
		PlayerPreferenceData.ShenShouDouble = this.IsDouble;
	}

	public void OnStrengthenBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// Needs at least one pick and a target that can still be strengthened.
		if (this.DecomposeList.Count <= 0)
		{
			return;
		}
		if (!this.ShenShouData.CanStrengthenItem(this.CurItem))
		{
			return;
		}
		// In double mode a confirm box quoting MoneyCost comes first; MoneyCost was last set by
		// ResetStrengthenBtn.
		if (this.IsDouble)
		{
			string clientDictionaryString = StrDictionary.GetClientDictionaryString(7127, new object[]
			{
				this.MoneyCost
			});
			string clientDictionaryString2 = StrDictionary.GetClientDictionaryString(1672014, new object[0]);
			MessageBoxLogic.OpenOKCancelBox(clientDictionaryString, clientDictionaryString2, new MessageBoxLogic.OnOKClick(this.StrengthenEquip), null, NGUIText.Alignment.Left, -1, -1, null, null, null, false);
		}
		else
		{
			this.StrengthenEquip();
		}
	}

	private void StrengthenEquip()
	{
		if (this.IsDouble)
		{
			// Compares against the player's current YuanBao balance. If the cost is higher, the
			// recharge tip opens and nothing is sent.
			int money_YuanBao = GameManager.gameManager.PlayerDataPool.Money.GetMoney_YuanBao();
			if (this.MoneyCost > money_YuanBao)
			{
				UIManager.ShowUI(UIInfo.TipRecharge, null, new object[0]);
				return;
			}
		}
		for (int i = 0; i < this.DecomposeList.Count; i++)
		{
			Tab_ShenShouEquipBase dataById = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(this.DecomposeList[i].Id);
			if (dataById != null)
			{
				// A pick with Quality 5 or more and a nonzero two-digit field in its table ID
				// triggers one confirm box before sending. For example, ID 1203000045 gives
				// 1203000045 / 1000000 = 1203, and 1203 % 100 = 3, which is nonzero. The scan
				// stops at the first such item.
				if (dataById.Quality >= 5 && dataById.ID / 1000000 % 100 != 0)
				{
					string clientDictionaryString = StrDictionary.GetClientDictionaryString(7121, new object[0]);
					MessageBoxLogic.OpenOKCancelBox(clientDictionaryString, null, new MessageBoxLogic.OnOKClick(this.StrengthenShenShouEquip), null, NGUIText.Alignment.Left, -1, -1, null, null, null, false);
					return;
				}
			}
		}
		this.StrengthenShenShouEquip();
	}

	private void StrengthenShenShouEquip()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22035, 1f);
		CG_StrengthenShenShouItem_Ask cg_StrengthenShenShouItem_Ask = new CG_StrengthenShenShouItem_Ask();
		// One request carries the target guid and the guid of every pick; the visible result comes
		// back through the strengthen event that OnStrengthenShenShou handles.
		cg_StrengthenShenShouItem_Ask.Guid = this.CurItem.Guid;
		for (int i = 0; i < this.DecomposeList.Count; i++)
		{
			cg_StrengthenShenShouItem_Ask.List.Add(this.DecomposeList[i].Guid);
		}
		// The flag is only written when IsDouble is true; otherwise it keeps whatever default the
		// request type gives it.
		if (this.IsDouble)
		{
			cg_StrengthenShenShouItem_Ask.IsDouble = true;
		}
		NetworkSystem.Instance.SendMessage(cg_StrengthenShenShouItem_Ask);
	}

	public void OnHelpBtnClick(GameObject go)
	{
		string clientDictionaryString = StrDictionary.GetClientDictionaryString(7110, new object[0]);
		string clientDictionaryString2 = StrDictionary.GetClientDictionaryString(7111, new object[0]);
		HelpTipsUI.OpenWaitBox(clientDictionaryString2, clientDictionaryString, NGUIText.Alignment.Left, 0);
	}

	private void InitLeftPanel()
	{
		// Gathers the equipment of every unit in the selection list; ids that resolve to no unit
		// are skipped.
		this.EquipItemList.Clear();
		for (int i = 0; i < this.ShenShouData.ShenShouSelectList.Count; i++)
		{
			SMDShenShouUnit shenShouUnitById = this.ShenShouData.GetShenShouUnitById(this.ShenShouData.ShenShouSelectList[i]);
			if (shenShouUnitById != null)
			{
				this.EquipItemList.AddRange(shenShouUnitById.Equipment);
			}
		}
		int num = 0;
		this.NoneEquipDesc.gameObject.SetActive(this.EquipItemList.Count <= 0);
		if (this.EquipItemList.Count <= 0)
		{
			UIManager.SetLabel(this.NoneEquipDesc, StrDictionary.GetClientDictionaryString(7107, new object[0]));
		}
		else
		{
			this.EquipItemList.Sort(new Comparison<SMDShenShouItem>(this.SortEquip));
			for (int j = 0; j < this.EquipItemList.Count; j++)
			{
				SMDShenShouItem smdshenShouItem = this.EquipItemList[j];
				GameObject gameObject = null;
				// Reuses existing grid children by index and only instantiates EquipUnit when the
				// list is longer than the pool. Leftover children are hidden afterwards, so
				// EquipItemList index i always matches child i, which UpdateRedPoint relies on.
				if (j < this.EquipList.transform.childCount)
				{
					gameObject = this.EquipList.transform.GetChild(j).gameObject;
					gameObject.SetActive(true);
				}
				if (gameObject == null)
				{
					gameObject = UnityEngine.Object.Instantiate<GameObject>(this.EquipUnit, this.EquipList.transform);
				}
				// The guid name is the key that the click, select and strengthen handlers parse or
				// search for.
				gameObject.name = smdshenShouItem.Guid.ToString();
				UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.OnShenShouEquipUnitBtnSound);
				this.ResetItemUnit(gameObject.transform, smdshenShouItem);
				num++;
			}
		}
		// num counts the rows in use. When the list is empty it stays 0, so every pooled row is
		// hidden.
		for (int k = num; k < this.EquipList.transform.childCount; k++)
		{
			this.EquipList.transform.GetChild(k).gameObject.SetActive(false);
		}
		this.EquipList.Reposition();
		this.ScrollView.ResetPosition();
		this.Reposition();
	}

	/// <summary>
	/// Orders equipped items by Quality descending, then Component ascending, then StarCount
	/// descending. If vItem1 has no table row it returns 1; if only vItem2 lacks one it returns 2.
	/// Both are positive, so vItem1 sorts after vItem2 in either case.
	/// </summary>
	private int SortEquip(SMDShenShouItem vItem1, SMDShenShouItem vItem2)
	{
		Tab_ShenShouEquipBase dataById = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vItem1.Id);
		if (dataById == null)
		{
			return 1;
		}
		Tab_ShenShouEquipBase dataById2 = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vItem2.Id);
		if (dataById2 == null)
		{
			return 2;
		}
		if (dataById.Quality != dataById2.Quality)
		{
			if (dataById.Quality > dataById2.Quality)
			{
				return -1;
			}
			return 1;
		}
		else
		{
			if (dataById.Component != dataById2.Component)
			{
				if (dataById.Component > dataById2.Component)
				{
					return 1;
				}
				return -1;
			}
			else
			{
				if (vItem1.StarCount != vItem2.StarCount)
				{
					if (vItem1.StarCount > vItem2.StarCount)
					{
						return -1;
					}
					return 1;
				}
				else
				{
					return 0;
				}
			}
		}
	}

	private void ResetItemUnit(Transform trans, SMDShenShouItem vItem)
	{
		Transform transform = trans.Find("Item");
		if (transform != null)
		{
			ShenShouItemCtrl shenShouItemCtrl = this.CheckAndAddComp<ShenShouItemCtrl>(transform.gameObject, true, null);
			shenShouItemCtrl.SetItem(vItem, -1, -1, null);
		}
		// The row label reads as the table name, a "+" and the item level, for example "Name+3".
		// It is coloured by Quality and copied without colour into the active-background label.
		Transform transform2 = trans.Find("ActivitytBg/Name");
		transform = trans.Find("Name");
		if (transform != null)
		{
			Tab_ShenShouEquipBase dataById = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vItem.Id);
			if (dataById != null)
			{
				UILabel component = transform.GetComponent<UILabel>();
				StringBuilder stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append(dataById.Name);
				stringBuilder.Append("+");
				stringBuilder.Append(vItem.Level);
				string text = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				UIManager.SetLabel(component, text);
				UIManager.SetLabelColorByQuality(component, dataById.Quality);
				if (transform2 != null)
				{
					UILabel component2 = transform2.GetComponent<UILabel>();
					UIManager.SetLabel(component2, text);
				}
			}
		}
	}

	private void ResetEquipPanel()
	{
		// The target icon and level row are shown only when a target exists; the added-experience
		// bar starts hidden and is turned on below only when picks add experience.
		this.ItemCtrl.gameObject.SetActive(this.CurItem != null);
		this.CurLevel.transform.parent.gameObject.SetActive(this.CurItem != null);
		this.AddExpBar.gameObject.SetActive(false);
		if (this.CurItem == null)
		{
			this.ExpBar.Set(0f, true);
			UIManager.SetLabel(this.ExpLabel, "0/0");
			this.Attr.gameObject.SetActive(false);
		}
		else
		{
			Tab_ShenShouEquipBase dataById = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(this.CurItem.Id);
			if (dataById == null)
			{
				return;
			}
			// Level-up rows are keyed by Component * 1000 + level; for example Component 2 at
			// level 7 reads row 2007. A missing row returns early, which also skips the button and
			// red-point refresh.
			Tab_ShenShouEquipLevelUp dataById2 = DataInstance<Tab_ShenShouEquipLevelUp>.Instance.GetDataById(dataById.Component * 1000 + this.CurItem.Level);
			if (dataById2 == null)
			{
				return;
			}
			// flag is true when the target can no longer be strengthened. In that case the bar is
			// full, the level labels and the attribute are hidden, and the max-level marker is
			// shown.
			bool flag = !this.ShenShouData.CanStrengthenItem(this.CurItem);
			int num = 0;
			for (int i = 0; i < this.DecomposeList.Count; i++)
			{
				SMDShenShouItem smdshenShouItem = this.DecomposeList[i];
				int num2 = this.ShenShouData.GetDecomposeExp(smdshenShouItem);
				// In double mode only picks at level 0 or below count twice; a strengthened pick
				// adds its normal experience.
				if (this.IsDouble && smdshenShouItem.Level <= 0)
				{
					num2 *= 2;
				}
				num += num2;
			}
			int levelGainExp = this.ShenShouData.GetLevelGainExp(this.CurItem, num);
			// The predicted level is never below the current level plus one, so the preview always
			// shows a next level even when the picks add too little experience for one.
			levelGainExp = Mathf.Max(levelGainExp, this.CurItem.Level + 1);
			this.CurLevel.gameObject.SetActive(!flag);
			this.NextLevel.gameObject.SetActive(!flag);
			this.m_levelArrow.SetActive(!flag);
			if (!flag)
			{
				StringBuilder stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append("+");
				stringBuilder.Append(this.CurItem.Level);
				string text = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				UIManager.SetLabel(this.CurLevel, text);
				stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append("+");
				stringBuilder.Append(levelGainExp);
				text = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				UIManager.SetLabel(this.NextLevel, text);
			}
			// Fraction of the current level's experience. For example, Exp 30 with row Exp 100
			// gives 0.3, and picks worth 50 set the add bar to (50 + 30) / 100 = 0.8.
			this.ExpBar.Set(flag ? 1f : ((float)this.CurItem.Exp / (float)dataById2.Exp), true);
			if (!flag)
			{
				StringBuilder stringBuilder2 = MyStrBuilder.Get();
				stringBuilder2.Append(this.CurItem.Exp);
				this.AddExpBar.gameObject.SetActive(num > 0);
				if (num > 0)
				{
					StringBuilder stringBuilder3 = MyStrBuilder.Get();
					stringBuilder3.Append("+");
					stringBuilder3.Append(num);
					string text2 = stringBuilder3.ToString();
					MyStrBuilder.Recycle(stringBuilder3);
					// With the numbers above, the label reads 30, then a coloured +50, then /100
					// in a second colour.
					stringBuilder2.Append(ChatTool.SetTextColor("[5FFFB9FF]", text2));
					this.AddExpBar.Set((float)(num + this.CurItem.Exp) / (float)dataById2.Exp, true);
				}
				stringBuilder2.Append("/");
				stringBuilder2.Append("[B8D7FF]");
				stringBuilder2.Append(dataById2.Exp);
				string text3 = stringBuilder2.ToString();
				MyStrBuilder.Recycle(stringBuilder2);
				UIManager.SetLabel(this.ExpLabel, text3);
			}
			else
			{
				UIManager.SetLabel(this.ExpLabel, StrDictionary.GetClientDictionaryString(2003183, new object[]
				{
					this.CurItem.Exp
				}));
			}
			this.Attr.gameObject.SetActive(!flag);
			this.MaxLevel.SetActive(flag);
			if (!flag)
			{
				int num3 = 0;
				int num4 = 0;
				int num5 = -1;
				// Reads the first attribute value at the current level and at the predicted level;
				// the label shows the current value and the gain. For example, 120 and 150 show
				// 120 and +30.
				Tab_ShenShouEquipLevelUp dataById3 = DataInstance<Tab_ShenShouEquipLevelUp>.Instance.GetDataById(dataById.Component * 1000 + this.CurItem.Level);
				if (dataById3 != null)
				{
					num3 = dataById3.AttrValueList[0];
				}
				Tab_ShenShouEquipLevelUp dataById4 = DataInstance<Tab_ShenShouEquipLevelUp>.Instance.GetDataById(dataById.Component * 1000 + levelGainExp);
				if (dataById4 != null)
				{
					num4 = dataById4.AttrValueList[0];
					num5 = dataById4.AttrIdList[0];
				}
				// num5 stays -1 when the predicted level has no table row, and then the attribute
				// label is not updated.
				if (num5 >= 0)
				{
					UIManager.SetLabel(this.Attr, StrDictionary.GetClientDictionaryString(num5, new object[0]));
					Transform transform = this.Attr.transform.Find("AttrValue");
					if (transform != null)
					{
						UIManager.SetLabel(transform.GetComponent<UILabel>(), ChatTool.SetTextColor("[FBFFFFFF]", num3.ToString()) + ChatTool.SetTextColor("[5FFFB9FF]", " +" + (num4 - num3).ToString()));
					}
				}
			}
			this.ResetStrengthenBtn();
			this.UpdateRedPoint();
		}
	}

	private void InitBagSize()
	{
		// Instantiates ItemUnit clones until ItemList has 99999 children, each wired to
		// OnBagItemBtnClick.
		for (int i = 0; i < 99999; i++)
		{
			if (i >= this.ItemList.transform.childCount)
			{
				GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.ItemUnit, this.ItemList.transform);
				ShenShouItemCtrl shenShouItemCtrl = this.CheckAndAddComp<ShenShouItemCtrl>(gameObject, true, null);
				shenShouItemCtrl.SetBtnOnCkickNone();
				UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.OnBagItemBtnClick);
			}
		}
	}

	private void ResetBagList()
	{
		// Rebuilds BagItem from the bag with the current mask; this list also feeds OnGotoBack
		// when recycled cells scroll into view.
		this.BagItem.Clear();
		for (int i = 0; i < this.ShenShouData.ShenShouBagList.Count; i++)
		{
			SMDShenShouItem smdshenShouItem = this.ShenShouData.ShenShouBagList[i];
			if (this.ItemMask >= 0)
			{
				Tab_ShenShouEquipBase dataById = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(smdshenShouItem.Id);
				if (dataById == null)
				{
					continue;
				}
				if (this.ItemMask == 0 && dataById.Component > 0)
				{
					continue;
				}
				if (this.ItemMask > 0 && dataById.Quality > this.ItemMask)
				{
					continue;
				}
			}
			this.BagItem.Add(smdshenShouItem);
		}
		this.BagItem.Sort(new Comparison<SMDShenShouItem>(this.SortBagItem));
		// Picks are always cleared here and added back only for items placed in existing cells
		// while select-all is on, so a filter or target change drops earlier manual picks.
		this.DecomposeList.Clear();
		for (int j = 0; j < this.ItemList.transform.childCount; j++)
		{
			SMDShenShouItem smdshenShouItem2 = null;
			if (j < this.BagItem.Count)
			{
				smdshenShouItem2 = this.BagItem[j];
			}
			ShenShouItemCtrl shenShouItemCtrl = this.CheckAndAddComp<ShenShouItemCtrl>(this.ItemList.transform.GetChild(j).gameObject, true, null);
			if (shenShouItemCtrl != null)
			{
				shenShouItemCtrl.SetItem(smdshenShouItem2, -1, -1, null);
				if (this.IsSelectAll && smdshenShouItem2 != null)
				{
					this.DecomposeList.Add(smdshenShouItem2);
					shenShouItemCtrl.SetSelect(true);
				}
				else
				{
					shenShouItemCtrl.SetSelect(false);
				}
			}
			// Each cell must carry a UIButton, or GetComponent returns null and the call throws.
			// Only the button's own onClick list is cleared; the UIEventListener click set at
			// creation stays in place.
			this.ItemList.transform.GetChild(j).GetComponent<UIButton>().onClick.Clear();
		}
		this.Reposition();
		this.ResetEquipPanel();
	}

	/// <summary>
	/// Orders the bag: items without a table row go last, and a negative Component goes first when
	/// Components differ. After that it sorts by Level descending, then Quality descending, then
	/// StarCount ascending, then Component ascending.
	/// </summary>
	private int SortBagItem(SMDShenShouItem vItem1, SMDShenShouItem vItem2)
	{
		Tab_ShenShouEquipBase dataById = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vItem1.Id);
		if (dataById == null)
		{
			return 1;
		}
		Tab_ShenShouEquipBase dataById2 = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(vItem2.Id);
		if (dataById2 == null)
		{
			return -1;
		}
		if (dataById.Component != dataById2.Component)
		{
			if (dataById.Component < 0)
			{
				return -1;
			}
			if (dataById2.Component < 0)
			{
				return 1;
			}
		}
		if (vItem1.Level != vItem2.Level)
		{
			if (vItem1.Level > vItem2.Level)
			{
				return -1;
			}
			return 1;
		}
		else if (dataById.Quality != dataById2.Quality)
		{
			if (dataById.Quality > dataById2.Quality)
			{
				return -1;
			}
			return 1;
		}
		else if (vItem1.StarCount != vItem2.StarCount)
		{
			if (vItem1.StarCount > vItem2.StarCount)
			{
				return 1;
			}
			return -1;
		}
		else
		{
			if (dataById.Component != dataById2.Component)
			{
				if (dataById.Component > dataById2.Component)
				{
					return 1;
				}
				return -1;
			}
			else
			{
				return 0;
			}
		}
	}

	private void ResetStrengthenBtn()
	{
		int num = 0;
		bool flag;
		// The cost counts only when double mode is on: each pick at level 0 or below adds its
		// table DoubleCost. For example, two such picks costing 10 and 20 give 30.
		if (this.IsDouble)
		{
			for (int i = 0; i < this.DecomposeList.Count; i++)
			{
				SMDShenShouItem smdshenShouItem = this.DecomposeList[i];
				if (smdshenShouItem.Level <= 0)
				{
					Tab_ShenShouEquipBase dataById = DataInstance<Tab_ShenShouEquipBase>.Instance.GetDataById(smdshenShouItem.Id);
					if (dataById != null)
					{
						num += dataById.DoubleCost;
					}
				}
			}
		}
		// The double button replaces the normal one only when a positive cost exists; with no
		// qualifying picks, the normal button stays even in double mode.
		flag = (num > 0);
		this.StrengthenBtn.gameObject.SetActive(!flag);
		this.DoubleStrengthenBtnRoot.SetActive(flag);
		// Outside double mode MoneyCost keeps its last value; it is only read when IsDouble is
		// true.
		if (this.IsDouble)
		{
			this.MoneyCost = num;
			UIManager.SetLabel(this.DoubleLabel, this.MoneyCost.ToString());
		}
		if (flag)
		{
			// Whichever button is visible is enabled only with a target that can still be
			// strengthened and at least one pick.
			this.DoubleStrengthenBtn.isEnabled = (this.CurItem != null && this.ShenShouData.CanStrengthenItem(this.CurItem) && this.DecomposeList.Count > 0);
		}
		else
		{
			this.StrengthenBtn.isEnabled = (this.CurItem != null && this.ShenShouData.CanStrengthenItem(this.CurItem) && this.DecomposeList.Count > 0);
		}
	}

	private void UpdateRedPoint()
	{
		// Total experience of the bag, computed once and passed for every row. Rows and
		// EquipItemList are paired by index, and the loop stops at the shorter of the two.
		int allItemDecomposeExp = this.ShenShouData.GetAllItemDecomposeExp();
		for (int i = 0; i < this.EquipList.transform.childCount; i++)
		{
			if (i >= this.EquipItemList.Count)
			{
				break;
			}
			SMDShenShouItem item = this.EquipItemList[i];
			Transform child = this.EquipList.transform.GetChild(i);
			Transform transform = child.Find("RedPoint");
			if (transform != null)
			{
				transform.gameObject.SetActive(this.ShenShouData.CanShowStrengthenRedPoint(item, allItemDecomposeExp));
			}
		}
	}

	private void InitLoopItemList()
	{
		this.WrapSVContent = this.CheckAndAddComp<ItemWrapScrollViewContent>(this.WrapSVContentObj, true, null);
		// The wrap content is set up with 99999 logical slots of size 40, backed by 28 real cells;
		// both scroll callbacks are OnGotoBack, which refills a cell for its logical index.
		this.WrapSVContent.Init(this.nItemSize, 99999, this.nActualCount, new ItemWrapScrollViewContent.OnItemPosChange(this.OnGotoBack), new ItemWrapScrollViewContent.OnItemPosChange(this.OnGotoBack), -1, false, 0);
		this.CreateItemObj(this.nActualCount);
	}

	private void CreateItemObj(int nCount)
	{
		for (int i = 0; i < nCount; i++)
		{
			SMDShenShouItem smdshenShouItem = null;
			// The first cells take items from BagItem, so BagItem must already be filled; extra
			// cells are left empty and named by index.
			if (i < this.BagItem.Count)
			{
				smdshenShouItem = this.BagItem[i];
			}
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.ItemUnit);
			if (!gameObject.activeSelf)
			{
				gameObject.SetActive(true);
			}
			// Parent and transform are reset after Instantiate so each cell lands at the origin of
			// the content with unit scale before CalChild lays the cells out.
			gameObject.transform.parent = this.WrapSVContent.transform;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localRotation = Quaternion.identity;
			gameObject.transform.localScale = Vector3.one;
			ShenShouItemCtrl shenShouItemCtrl = this.CheckAndAddComp<ShenShouItemCtrl>(gameObject, true, null);
			if (smdshenShouItem != null)
			{
				shenShouItemCtrl.SetItem(smdshenShouItem, -1, -1, null);
				gameObject.name = shenShouItemCtrl.Item.Guid.ToString();
			}
			else
			{
				shenShouItemCtrl.SetItem(null, -1, -1, null);
				gameObject.name = i.ToString();
			}
			UIEventListener.Get(gameObject).onClick = new UIEventListener.VoidDelegate(this.OnBagItemBtnClick);
		}
		this.WrapSVContent.CalChild(this.WrapSVContent.transform);
	}

	private void OnGotoBack(int nRealIndex, GameObject go)
	{
		// Ignores indexes outside the 99999 logical slots. Indexes past the end of BagItem get an
		// empty cell rather than being hidden.
		if (nRealIndex < 0 || nRealIndex >= 99999)
		{
			return;
		}
		if (!go.activeSelf)
		{
			go.SetActive(true);
		}
		ShenShouItemCtrl shenShouItemCtrl = this.CheckAndAddComp<ShenShouItemCtrl>(go, true, null);
		if (nRealIndex < this.BagItem.Count)
		{
			shenShouItemCtrl.SetItem(this.BagItem[nRealIndex], -1, -1, null);
		}
		else
		{
			shenShouItemCtrl.SetItem(null, -1, -1, null);
		}
		UIEventListener.Get(go).onClick = new UIEventListener.VoidDelegate(this.OnBagItemBtnClick);
	}

	private void Reposition()
	{
		// Scrolls the bag grid back to its first position; it is called after every rebuild so
		// stale offsets do not show empty slots.
		this.WrapSVContent.ResetPosition(0);
	}

	/// <summary>
	/// Resolved on every access from the player data pool, so the panel always reads the current
	/// bag and selection lists.
	/// </summary>
	private ShenShouData ShenShouData
	{
		get
		{
			return GameManager.gameManager.PlayerDataPool.ShenShouData;
		}
	}

	private GameObject EquipUnit;

	private UIGrid EquipList;

	private UIScrollView ScrollView;

	private UILabel NoneEquipDesc;

	private ShenShouItemCtrl ItemCtrl;

	private UILabel CurLevel;

	private UILabel NextLevel;

	private UIProgressBar ExpBar;

	private UIProgressBar AddExpBar;

	private UILabel ExpLabel;

	private UILabel Attr;

	private GameObject MaxLevel;

	/// <summary>
	/// Currency cost of a doubled strengthen, set by ResetStrengthenBtn and read for the confirm
	/// box and the balance check.
	/// </summary>
	private int MoneyCost = 0;

	/// <summary>
	/// Equipped items of the selected units, sorted by SortEquip, in the same order as the children
	/// of the left grid.
	/// </summary>
	private List<SMDShenShouItem> EquipItemList = new List<SMDShenShouItem>();

	private GameObject ItemUnit;

	private WrapScrollViewContent ItemList;

	/// <summary>
	/// Items picked for consumption. It is changed by the bag clicks, SetSelectAll and
	/// ResetBagList, and sent in full by StrengthenShenShouEquip.
	/// </summary>
	private List<SMDShenShouItem> DecomposeList = new List<SMDShenShouItem>();

	/// <summary>
	/// Filtered, sorted view of the bag shown in the recycled grid.
	/// </summary>
	private List<SMDShenShouItem> BagItem = new List<SMDShenShouItem>();

	private GameObject MaskPanel;

	private Transform MaskList;

	private UIScrollView MaskScrollView;

	private UILabel MaskLabel;

	private GameObject SelectAll;

	private UIButton StrengthenBtn;

	private UIButton DoubleStrengthenBtn;

	private GameObject DoubleStrengthenBtnRoot;

	private GameObject DoubleSp;

	private UILabel DoubleLabel;

	private GameObject DecomposeEffectPrefab;

	private Transform DecomposeEffectParent;

	/// <summary>
	/// Item being strengthened. It is null until a row is selected, and ResetEquipPanel hides the
	/// target widgets while it is null.
	/// </summary>
	private SMDShenShouItem CurItem;

	private bool IsSelectAll;

	private bool IsDouble;

	private GameObject DecomposeEffect;

	/// <summary>
	/// Guid of the selected row, or -1 when none is selected. It is compared so a repeat click is
	/// skipped.
	/// </summary>
	private long m_lastSelectShenShouIndex = -1L;

	private int nItemSize = 40;

	private int nActualCount = 28;

	private AttributeList m_attlist;

	private GameObject m_selectArrow;

	private GameObject m_selectArrowOpened;

	private GameObject m_levelArrow;

	/// <summary>
	/// Bag filter: -1 shows everything, 0 keeps items whose Component is 0 or less, and a positive
	/// value keeps items whose Quality is at most that value.
	/// </summary>
	private int ItemMask = -1;

	private GameObject WrapSVContentObj;

	private ItemWrapScrollViewContent WrapSVContent;
}
