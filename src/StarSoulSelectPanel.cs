/*
 * Lists the player's star souls so that one can be picked and sent with an index to the server.
 * Awake caches widgets from the attribute list, registers the index listener and builds the grid
 * once. The index (mCurSZId) arrives through Event_SelectStarSoulSZId, and the star soul id
 * (mCurHJId) comes from an item's select callback. Confirm sends both ids in one request, resets
 * them and closes the panel. The JB button opens YokeInfoPanel and forwards the selected id. Both
 * actions only show tip 5423 while a needed id is still -1.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

internal class StarSoulSelectPanel : ComponentBase
{
	private UIGrid mStarSoulItemGrid;

	private UnityEngine.GameObject mStarSoulPrefab;

	private UnityEngine.GameObject mHideRootGo;

	/// <summary>
	/// Only added to, in UpdateGrid; it is used to move the selection highlight and to refresh
	/// every item.
	/// </summary>
	private List<StarSoulItem> mStarSoulItemLst;

	/// <summary>
	/// -1 means nothing is chosen; both ids gate the confirm button, and mCurHJId alone gates the
	/// JB button.
	/// </summary>
	private int mCurHJId = -1;

	private int mCurSZId = -1;

	public override void Awake()
	{
		base.Awake();
		this.mStarSoulItemLst = new List<StarSoulItem>();
		AttributeList attrList = base.GetAttrList();
		// These indices depend on the order of the attribute list: 0 grid, 1 item prefab, 2
		// confirm button, 3 JB button, 4 root for hidden children.
		this.mStarSoulItemGrid = attrList.m_lstGameObj[0].GetComponent<UIGrid>();
		this.mStarSoulPrefab = attrList.m_lstGameObj[1];
		UnityEngine.GameObject gameObject = attrList.m_lstGameObj[2];
		UnityEngine.GameObject gameObject2 = attrList.m_lstGameObj[3];
		this.mHideRootGo = attrList.m_lstGameObj[4];
		UIButton uIButton = attrList.m_lstUIButton[0];
		UIEventListener.Get(gameObject).onClick = OnConfirmBtnClicked;
		UIEventListener.Get(gameObject2).onClick = OnJBBtnClicked;
		uIButton.onClick.Add(new EventDelegate(OnCloseBtnClicked));
		// OnEnable is called directly, so the index listener is registered during Awake before the
		// grid is built.
		OnEnable();
		UpdateGrid();
	}

	private void SetSZId(int szId)
	{
		this.mCurSZId = szId;
	}

	private void OnCloseBtnClicked()
	{
		UIManager.CloseUI(UIInfo.StarSoulSelectPanel);
	}

	private void OnJBBtnClicked(UnityEngine.GameObject go)
	{
		if (this.mCurHJId < 0)
		{
			MessageTipManager.ShowTips(5423);
			return;
		}
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		UIManager.ShowUI(UIInfo.YokeInfoPanel, delegate
		{
			// The id is fired from the callback passed to ShowUI rather than before the call.
			CEventManager.Instance.FireEvent(EEventType.Event_SendParagmaTokeInfo, this.mCurHJId);
		});
	}

	private void OnConfirmBtnClicked(UnityEngine.GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
		// Both ids are required. For example, if a star soul is picked but no index event has
		// arrived, mCurSZId stays -1 and only the tip appears.
		if (this.mCurSZId < 0 || this.mCurHJId < 0)
		{
			MessageTipManager.ShowTips(5423);
			return;
		}
		GameManager.gameManager.PlayerDataPool.CombatPowerDelayTime = 0.3f;
		CG_HunJiangShangZhen_Ask cG_HunJiangShangZhen_Ask = new CG_HunJiangShangZhen_Ask();
		cG_HunJiangShangZhen_Ask.Index = this.mCurSZId;
		cG_HunJiangShangZhen_Ask.Id = this.mCurHJId;
		NetworkSystem.Instance.SendMessage(cG_HunJiangShangZhen_Ask);
		// Both ids go back to -1 before closing.
		this.mCurHJId = -1;
		this.mCurSZId = -1;
		UIManager.CloseUI(UIInfo.StarSoulSelectPanel);
	}

	private void UpdateGrid()
	{
		StarSoulData sdata = GameManager.gameManager.PlayerDataPool.StarSoulData;
		// The list is pooled and handed back with Recycle once the items are filled, so no
		// reference to it may outlive this method.
		List<Tab_StarSoulUnitBase> list = MyListPool<Tab_StarSoulUnitBase>.Get();
		for (int i = 0; i < sdata.StarSoulList.Count; i++)
		{
			SMDStarSoulDataUnit sMDStarSoulDataUnit = sdata.StarSoulList[i];
			Tab_StarSoulUnitBase dataById = DataInstance<Tab_StarSoulUnitBase>.Instance.GetDataById(sMDStarSoulDataUnit.Id);
			// A unit missing from the table is logged and skipped; a unit whose IsShowOnUI is
			// false is skipped silently.
			if (dataById != null)
			{
				if (dataById.IsShowOnUI)
				{
					list.Add(dataById);
				}
			}
			else
			{
				LogModule.DebugLog($"{sMDStarSoulDataUnit.Id} Not Found In StarSoulUnitBase");
			}
		}
		if (list.Count > 0)
		{
			// The display order comes entirely from StarSoulData.CompareUnlockUnit2.
			list.Sort((Tab_StarSoulUnitBase x, Tab_StarSoulUnitBase y) => sdata.CompareUnlockUnit2(x, y));
		}
		// Existing children are hidden first, then one child per row is fetched through GetChild,
		// and mHideRootGo is passed to both calls.
		NGUITools.HideChildren(this.mHideRootGo, this.mStarSoulItemGrid.gameObject);
		for (int j = 0; j < list.Count; j++)
		{
			Tab_StarSoulUnitBase tab_StarSoulUnitBase = list[j];
			UnityEngine.GameObject child = NGUITools.GetChild(this.mStarSoulItemGrid, this.mHideRootGo, this.mStarSoulPrefab);
			StarSoulItem starSoulItem = CheckAndAddComp<StarSoulItem>(child, true);
			starSoulItem.SetData(tab_StarSoulUnitBase);
			starSoulItem.SetSelectCallBack(OnSelectedStarSoul);
			this.mStarSoulItemLst.Add(starSoulItem);
		}
		MyListPool<Tab_StarSoulUnitBase>.Recycle(list);
		this.mStarSoulItemGrid.Reposition();
		this.UpdateInfo();
	}

	private void OnSelectedStarSoul(int Id)
	{
		// Exactly the item whose GetId equals Id is highlighted; all other items are cleared.
		this.mCurHJId = Id;
		for (int i = 0; i < this.mStarSoulItemLst.Count; i++)
		{
			StarSoulItem starSoulItem = this.mStarSoulItemLst[i];
			starSoulItem.SetSelectIconStatus(starSoulItem.GetId() == Id);
		}
	}

	private void UpdateInfo()
	{
		for (int i = 0; i < this.mStarSoulItemLst.Count; i++)
		{
			StarSoulItem starSoulItem = this.mStarSoulItemLst[i];
			starSoulItem.UpdateInfo();
		}
	}

	public override void OnEnable()
	{
		base.OnEnable();
		// This registration pairs with the UnRegisterEvent call in OnDisable.
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SelectStarSoulSZId, SetSZId);
	}

	public override void OnDisable()
	{
		base.OnDisable();
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SelectStarSoulSZId, SetSZId);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

}
