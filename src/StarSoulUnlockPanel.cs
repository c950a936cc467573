/*
 * Shows the item cost of an unlock and sends the unlock request. The index arrives through
 * Event_SendParamToStarSoulUnlockPanel. SetItemUnlockPanel handles it by storing the index and
 * filling the label and item control from the Tab_HunJiangShangZhen row. Confirm sends the stored
 * index and closes the panel. The listener is registered in OnEnable, which Awake also calls, and
 * is removed in OnDisable.
 */
using System;
using Shark;
using UnityEngine;

internal class StarSoulUnlockPanel : ComponentBase
{
	private UILabel m_NeedItemLabel;

	private UIItemCtrl m_UnlockItemCtrl;

	/// <summary>
	/// Stays -1 until the event delivers an index.
	/// </summary>
	private int mCurSelectHJSZId = -1;

	public override void Awake()
	{
		base.Awake();
		AttributeList attrList = base.GetAttrList();
		this.m_NeedItemLabel = attrList.m_lstLabel[0];
		this.m_UnlockItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0], true);
		attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnConfirmBtnClicked));
		attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBtnClicked));
		OnEnable();
	}

	private void OnCloseBtnClicked()
	{
		UIManager.CloseUI(UIInfo.StarsoulUnlockPanel);
	}

	private void OnConfirmBtnClicked()
	{
		// With no index received, confirm neither sends a request nor closes the panel.
		if (this.mCurSelectHJSZId >= 0)
		{
			CG_UnLockHunJiangShangZhen_Ask cG_UnLockHunJiangShangZhen_Ask = new CG_UnLockHunJiangShangZhen_Ask();
			cG_UnLockHunJiangShangZhen_Ask.Index = this.mCurSelectHJSZId;
			NetworkSystem.Instance.SendMessage(cG_UnLockHunJiangShangZhen_Ask);
			UIManager.CloseUI(UIInfo.StarsoulUnlockPanel);
		}
	}

	private void SetItemUnlockPanel(int hjSzId)
	{
		this.mCurSelectHJSZId = hjSzId;
		// hjSzId must exist in the table, because the row is used without a null check.
		Tab_HunJiangShangZhen dataById = DataInstance<Tab_HunJiangShangZhen>.Instance.GetDataById(hjSzId);
		int bitNumOfItemShowTypeList = Utils.GetBitNumOfItemShowTypeList(2004);
		// UnLockParamList[0] is used as the item id and [1] as the required count. For example,
		// [id, 5] shows 5 in the label and as the needed count, while the control shows how many
		// the backpack holds.
		UIManager.SetLabel(this.m_NeedItemLabel, StrDictionary.GetClientDictionaryString(5420, dataById.UnLockParamList[1]));
		int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById.UnLockParamList[0]);
		Games.Item.CItem item = new Games.Item.CItem();
		item.ItemId = dataById.UnLockParamList[0];
		item.ItemCount = itemCountByDataId;
		// The needed count is set before ChangeItem supplies the item and the owned count.
		this.m_UnlockItemCtrl.SetNeedCount(dataById.UnLockParamList[1], true, false);
		this.m_UnlockItemCtrl.ChangeItem(item, bitNumOfItemShowTypeList);
		this.m_UnlockItemCtrl.SetBtnOnClickNoneBtn();
	}

	public override void OnEnable()
	{
		base.OnEnable();
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SendParamToStarSoulUnlockPanel, SetItemUnlockPanel);
	}

	public override void OnDisable()
	{
		base.OnDisable();
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SendParamToStarSoulUnlockPanel, SetItemUnlockPanel);
	}

}
