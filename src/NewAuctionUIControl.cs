/*
 * Drives the auction window: a shared title bar with a currency display and close callback, and
 * right-side tabs that switch between a buy page (panel 1) and a sell page (panel 2). Tab clicks
 * arrive as Event_OnDiamondTabSelect and go through SwitchPanelActive, which shows the panel and
 * refreshes its data only when HasLoadPanel reports it already loaded. InitPageOfCommond adds each
 * page's logic component and does the same fetches when that page's object is set up. Browsing
 * state such as the selected first-level category lives on AuctionManager, which these methods
 * read and write. A sell request (Event_JumpWantSaleUIStep0) opens the sell page and stores the
 * item, so the sell page can pop its tip when it initializes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

public class NewAuctionUIControl : PopUIControl
{
	protected override int SubPanelBaseId
	{
		get
		{
			return 500;
		}
	}

	protected override bool IsCommonTabs
	{
		get
		{
			return true;
		}
	}

	protected override void GetTabBtns()
	{
		// The attribute list's object 0 is the title bar and object 1 the tab strip; each gets its
		// component added if it is missing.
		this.MainPanel = this.transform.Find("PanelContainer");
		AttributeList attrList = base.GetAttrList();
		List<UnityEngine.GameObject> lstGameObj = attrList.m_lstGameObj;
		List<UIButton> lstUIButton = attrList.m_lstUIButton;
		this.commonTitle = this.CheckAndAddComp<UICommonTitle>(lstGameObj[0], true, null);
		this.commonTitle.Init(107, true, true, MONEYTYPE.MONEY_COM_DIAMOND, MONEYTYPE.MONEY_COM_MONEY, MONEYTYPE.MONEY_COM_RESBOX, MONEYTYPE.MONEY_MAX);
		this.commonTitle.closeCallBack = new UICommonTitle.OnClickClose(this.CloseBtnOnClick);
		this.m_Tabs = this.CheckAndAddComp<UICommonRightDiamondTabs>(lstGameObj[1], true, null);
		this.m_Tabs.InitTabs(this.commonTitle, false);
		// The default category selection is deferred to a coroutine that waits until the end of
		// the frame, so a sell jump arriving first can cancel it through m_bIsJumpSaleUI.
		this.AddAndProcessCoroutine(this.SelectMyMenPai());
	}

	protected override void RegisterEvent()
	{
		CEventManager.Instance.RegisterEvent<object, EAuctionItemType>(EEventType.Event_JumpWantSaleUIStep0, new Action<object, EAuctionItemType>(this.JumpWantSaleUI));
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, new Action<int>(this.SwitchPanelActive));
	}

	protected override void UnRegisterEvent()
	{
		// Setting this flag also stops a still-pending SelectMyMenPai from switching to the buy
		// page after the events are gone.
		this.m_bIsJumpSaleUI = true;
		CEventManager.Instance.UnRegisterEvent<object, EAuctionItemType>(EEventType.Event_JumpWantSaleUIStep0, new Action<object, EAuctionItemType>(this.JumpWantSaleUI));
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OnDiamondTabSelect, new Action<int>(this.SwitchPanelActive));
		this.m_curSelectSaleUIItemCtrl = null;
		this.m_curSelectBuyItem = null;
	}

	protected override void InitPageOfCommond(int nIndex, UnityEngine.GameObject go)
	{
		if (go == null)
		{
			return;
		}
		// Page 1 is the buy page and page 2 the sell page; any other index is ignored.
		if (nIndex != 1)
		{
			if (nIndex != 2)
			{
				return;
			}
			NewWantSaleLogic newWantSaleLogic = this.CheckAndAddComp<NewWantSaleLogic>(go, true, null);
			base.AddCompentList(newWantSaleLogic);
			// Requests the player's stall listing, the same refresh SwitchPanelActive does for a
			// sell page that is already loaded.
			GameManager.gameManager.AuctionManager.GetUserStall();
			// A pending jump item is used once: the bag is switched to its type, its tip is
			// popped, and the field is cleared so a later reload does not pop it again.
			if (this.targetItem != null)
			{
				CEventManager.Instance.FireEvent<EAuctionItemType>(EEventType.Event_SelectAuctionBagByType, this.targetType, null);
				GameManager.gameManager.AuctionManager.ToPopAuctionItemTip(this.targetItem, this.targetType);
				this.targetItem = null;
			}
		}
		else
		{
			NewWantBuyLogic newWantBuyLogic = this.CheckAndAddComp<NewWantBuyLogic>(go, true, null);
			base.AddCompentList(newWantBuyLogic);
			// Searches restart on the all-channel. SearchByChannel must run before
			// GetFirstTypeList, because GetFirstTypeList reads nTmpFirstData.
			GameManager.gameManager.AuctionManager.CacheSearchChannel = EAuctionChannel.EAC_All;
			this.SearchByChannel();
			this.GetFirstTypeList();
		}
	}

	private void SwitchPanelActive(int type)
	{
		// Tab index and page index are offset by one: tab 0 shows page 1 (buy) and tab 1 shows
		// page 2 (sell).
		this.m_Tabs.SwitchTab(type);
		if (type == 0)
		{
			this.SetPanelActiveOfCommond(1);
			if (this.HasLoadPanel(1))
			{
				GameManager.gameManager.AuctionManager.CacheSearchChannel = EAuctionChannel.EAC_All;
				this.SearchByChannel();
				this.GetFirstTypeList();
			}
		}
		else if (type == 1)
		{
			this.SetPanelActiveOfCommond(2);
			if (this.HasLoadPanel(2))
			{
				GameManager.gameManager.AuctionManager.GetUserStall();
			}
		}
	}

	public void CloseBtnOnClick()
	{
		base.SetMainPanelClose();
		base.RemoveAllTab();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameManager.gameManager.PlayerDataPool.IsAuctionTip = false;
	}

	private IEnumerator SelectMyMenPai()
	{
		yield return new WaitForEndOfFrame();
		if (!this.m_bIsJumpSaleUI)
		{
			// Integer division maps the job id to a category row; for example, a ChangeJobId of 23
			// gives row 2. If no such row exists, nothing is selected.
			int nId = (int)GameManager.gameManager.PlayerDataPool.ChangeJobId / 10;
			Tab_AuctionClass tab_AuctionClass = DataInstance<Tab_AuctionClass>.Instance.GetDataById(nId);
			if (tab_AuctionClass != null)
			{
				GameManager.gameManager.AuctionManager.CacheFirstItem = tab_AuctionClass;
				this.SwitchPanelActive(0);
			}
		}
		yield break;
	}

	private void JumpWantSaleUI(object vItem, EAuctionItemType eType)
	{
		// The flag is set before switching, so the deferred SelectMyMenPai sees it and leaves the
		// sell page in place.
		this.m_bIsJumpSaleUI = true;
		this.SwitchPanelActive(1);
		this.targetItem = vItem;
		this.targetType = eType;
	}

	private void GetFirstTypeList()
	{
		List<Tab_AuctionClass> list = new List<Tab_AuctionClass>();
		List<Tab_AuctionClass> listData = DataInstance<Tab_AuctionClass>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			list.Add(listData[i]);
		}
		// Sends every category row plus the id of the current one, so the receiving list can mark
		// the current one.
		CEventManager.Instance.FireEvent<List<Tab_AuctionClass>, int>(EEventType.Event_UpdateFirstList2, list, this.nTmpFirstData.ID, null);
	}

	private void SearchByChannel()
	{
		this.nTmpFirstData = GameManager.gameManager.AuctionManager.CacheFirstItem;
		if (this.nTmpFirstData == null)
		{
			// With nothing cached, row 1 becomes the default and is written back, so
			// AuctionManager holds the same choice.
			this.nTmpFirstData = DataInstance<Tab_AuctionClass>.Instance.GetDataById(1);
			GameManager.gameManager.AuctionManager.CacheFirstItem = this.nTmpFirstData;
		}
	}

	private UICommonTitle commonTitle;

	public UIItemCtrl m_curSelectSaleUIItemCtrl = null;

	public NewThirdTypeItemcs m_curSelectBuyItem = null;

	public UICommonRightDiamondTabs m_Tabs;

	private bool m_bIsJumpSaleUI = false;

	private object targetItem = null;

	private Tab_AuctionClass nTmpFirstData;

	private EAuctionItemType targetType;
}
