/*
 * Shows the dialog for submitting an item to a mission. One of two events lists matching backpack
 * items in a grid: by exact item id, or by equipment class and subclass. The first item shown is
 * selected and stored in the shared PlayerDataPool.ItemCtrl. The submit button sends that item's
 * guid with the mission id, then closes this UI and any open TopUp UI.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Shark;
using UnityEngine;

public class ItemMissionLogic : ComponentBase
{
	private GameObject itemContainer;

	private Transform itemContainerTr;

	private GameObject submitButton;

	private GameObject closeButton;

	/// <summary>
	/// Template object that is cloned for each grid slot.
	/// </summary>
	private GameObject item;

	/// <summary>
	/// Extra node that is handed to NGUITools.GetChild and HideChildren alongside the container
	/// when slots are reused.
	/// </summary>
	private GameObject itemRoot01;

	private MissionUnit m_MissionUnit;

	private int m_BitNum = 0;

	public override void Awake()
	{
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(6901);
		itemContainer = transform.Find("Scroll View/Table").gameObject;
		itemContainerTr = itemContainer.transform;
		submitButton = transform.Find("SubmitButton").gameObject;
		closeButton = transform.Find("Close").gameObject;
		AttributeList attrList = GetAttrList();
		item = attrList.m_lstGameObj[0];
		if (itemRoot01 == null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}
		UIEventListener.Get(submitButton).onClick = OnSubmitClick;
		UIEventListener.Get(closeButton.gameObject).onClick = OnCloseClick;
		// OnEnable and Start are called by hand so that the events are registered and the
		// auction-tip flag is set before any init event arrives.
		OnEnable();
		Start();
	}

	private void Start()
	{
		GameManager.gameManager.PlayerDataPool.IsAuctionTip = true;
		CameraEffectManager.instance.HideBoxBlur();
	}

	public override void OnEnable()
	{
		UIManager.CloseAllTipUI();
		UIManager.Instance().CloseAllPopUI();
		CEventManager.Instance.RegisterEvent<MissionUnit, int, int>(EEventType.Event_InitItemMissionByClass, InitItemMissionByClass);
		CEventManager.Instance.RegisterEvent<MissionUnit, int>(EEventType.Event_InitItemMissionById, InitItemMissionById);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<MissionUnit, int, int>(EEventType.Event_InitItemMissionByClass, InitItemMissionByClass);
		CEventManager.Instance.UnRegisterEvent<MissionUnit, int>(EEventType.Event_InitItemMissionById, InitItemMissionById);
		GameManager.gameManager.PlayerDataPool.IsAuctionTip = false;
	}

	public override void OnDestroy()
	{
		// Unregisters the events and clears IsAuctionTip on destroy, not only when disabled.
		OnDisable();
	}

	public void InitItemMissionById(MissionUnit unit, int nItemId)
	{
		m_MissionUnit = unit;
		List<CItem> list = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
		List<CItem> matchedItems = new List<CItem>();
		for (int i = 0; i < list.Count; i++)
		{
			CItem backItem = list[i];
			if (backItem != null && backItem.ItemId == nItemId)
			{
				matchedItems.Add(backItem);
			}
		}
		InitItemsByCount(itemContainer, item, matchedItems.Count, "item", null);
		// The shared selection is cleared so that the first item shown in this call becomes the
		// selected one.
		GameManager.gameManager.PlayerDataPool.ItemCtrl = null;
		for (int j = 0; j < matchedItems.Count; j++)
		{
			CItem missionItem = matchedItems[j];
			if (missionItem != null)
			{
				GameObject itemObj = itemContainerTr.GetChild(j).gameObject;
				itemObj.SetActive(true);
				UIItemCtrl uIItemCtrl = this.CheckAndAddComp<UIItemCtrl>(itemObj, true, null);
				uIItemCtrl.ChangeItem(missionItem, m_BitNum);
				if (GameManager.gameManager.PlayerDataPool.ItemCtrl == null)
				{
					GameManager.gameManager.PlayerDataPool.ItemCtrl = uIItemCtrl;
					GameManager.gameManager.PlayerDataPool.ItemCtrl.SetSelect(true);
				}
			}
		}
	}

	public void InitItemMissionByClass(MissionUnit unit, int nClassId, int nSubClassId)
	{
		m_MissionUnit = unit;
		List<CItem> list = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
		List<CItem> matchedItems = new List<CItem>();
		for (int i = 0; i < list.Count; i++)
		{
			CItem backItem = list[i];
			if (backItem == null || !backItem.IsEquipMent() || backItem.IsPlayerEquiped())
			{
				continue;
			}
			Tab_EquipAttr dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(backItem.ItemId);
			// Items are kept only if they have no attribute row or their Component is not 2, 8, 9
			// or 10. Their subclass must also match: the tens part must be at least nClassId and
			// the ones digit must equal nSubClassId. Example: subclass 53 matches class 4, sub 3.
			if ((dataById == null || (dataById.Component != 8 && dataById.Component != 9 && dataById.Component != 10 && dataById.Component != 2)) && backItem.GetSubClass() / 10 >= nClassId && backItem.GetSubClass() % 10 == nSubClassId)
			{
				matchedItems.Add(backItem);
			}
		}
		InitItemsByCount(itemContainer, item, matchedItems.Count, "item", null);
		GameManager.gameManager.PlayerDataPool.ItemCtrl = null;
		for (int j = 0; j < matchedItems.Count; j++)
		{
			CItem missionItem = matchedItems[j];
			if (missionItem == null)
			{
				continue;
			}
			Tab_CommonItem pItemCommon = DataInstance<Tab_CommonItem>.Instance.GetDataById(missionItem.ItemId);
			if (pItemCommon != null)
			{
				GameObject itemObj = itemContainerTr.GetChild(j).gameObject;
				itemObj.SetActive(true);
				UIItemCtrl uIItemCtrl = this.CheckAndAddComp<UIItemCtrl>(itemObj, true, null);
				uIItemCtrl.ChangeItem(missionItem, m_BitNum);
				// Clicking in this list only sets the item as selected; the by-id list does not
				// add this.
				uIItemCtrl.SetOnlySetSelectTrueOnClick();
				if (GameManager.gameManager.PlayerDataPool.ItemCtrl == null)
				{
					GameManager.gameManager.PlayerDataPool.ItemCtrl = uIItemCtrl;
					GameManager.gameManager.PlayerDataPool.ItemCtrl.SetSelect(true);
				}
			}
		}
	}

	private void InitItemsByCount(GameObject container, GameObject child, int count, string name, UIEventListener.VoidDelegate clickDelegate = null)
	{
		// Adds clones until there are enough slots. Each clone is named from the child count after
		// it is added, so the first slot in an empty container is "item_0".
		while (container.transform.childCount < count)
		{
			GameObject newChild = NGUITools.GetChild(container, itemRoot01, child);
			StringBuilder stringBuilder = MyStrBuilder.Get();
			stringBuilder.Append(name);
			stringBuilder.Append("_");
			stringBuilder.Append(container.transform.childCount - 1);
			string text = stringBuilder.ToString();
			MyStrBuilder.Recycle(stringBuilder);
			newChild.name = text;
			UIEventListener.Get(newChild).onClick = clickDelegate;
		}
		NGUITools.HideChildren(container, itemRoot01, count);
		// Re-lays out the grid after slots are added or hidden.
		container.GetComponent<UIGrid>().Reposition();
	}

	private void OnSubmitClick(GameObject go)
	{
		// Nothing happens unless an init event has set the mission and an item is selected.
		if (m_MissionUnit != null && GameManager.gameManager.PlayerDataPool.ItemCtrl != null)
		{
			long itemGuid = GameManager.gameManager.PlayerDataPool.ItemCtrl.Item.ItemGuid;
			GameManager.gameManager.MissionManager.Mission_Submit(m_MissionUnit.MissionId, null, itemGuid, false, 1);
			UIManager.CloseUI(UIInfo.ItemMission, true, false, null);
			if ((bool)UIManager.GetUIByUIInfo(UIInfo.TopUp))
			{
				UIManager.CloseUI(UIInfo.TopUp, true, false, null);
			}
		}
	}

	private void OnCloseClick(GameObject o)
	{
		UIManager.CloseUI(UIInfo.ItemMission, true, false, null);
	}
}
