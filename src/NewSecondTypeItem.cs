/*
 * One entry in the auction's second-level type list, bound to a Tab_AuctionType row. Clicking it
 * asks all entries to deselect, highlights itself and starts a search through AuctionManager. The
 * row's OrderList chooses between two paths. If the first entry is not -1, the search uses the
 * row's own type id and resets the quality, level and star count filters. If the first entry is
 * -1, a filter panel picked from the row's id is opened and the search uses type id -1. In both
 * paths the parameters are first written to AuctionManager's cache and then read back into
 * SearchItemByItemId, so later filter clicks start from them.
 */
using System;
using Shark;
using UnityEngine;

public class NewSecondTypeItem : ComponentBase
{
	private void InitInspector()
	{
		AttributeList attrList = base.GetAttrList();
		this.m_ItemName = attrList.m_lstGameObj[0].GetComponent<UILabel>();
		this.m_SelectIcon = attrList.m_lstGameObj[1];
		UIButton uibutton = attrList.m_lstUIButton[0];
		// Clearing before adding keeps repeated InitSeconeeType calls from stacking handlers.
		EventDelegate item = new EventDelegate(new EventDelegate.Callback(this.SecondTypeItemBtnOnClickEx));
		uibutton.onClick.Clear();
		uibutton.onClick.Add(item);
	}

	public void InitSeconeeType(int nId)
	{
		this.InitInspector();
		this.m_SecondTypeItem = DataInstance<Tab_AuctionType>.Instance.GetDataById(nId);
		// If the row is missing, the label keeps its text and m_SecondTypeItem stays null.
		if (this.m_SecondTypeItem != null)
		{
			this.m_ItemName.text = this.m_SecondTypeItem.Name;
		}
	}

	public void SetSelectFales()
	{
		this.m_ItemName.color = this.m_UnSelectCol;
		this.m_SelectIcon.SetActive(false);
	}

	public void SetSelectTrue()
	{
		this.m_ItemName.color = this.m_SelectCol;
		this.m_SelectIcon.SetActive(true);
	}

	private void SecondTypeItemBtnOnClickEx()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f, false);
		this.SecondTypeItemBtnOnClick();
	}

	public void SecondTypeItemBtnOnClick()
	{
		CEventManager.Instance.FireEvent(EEventType.Event_SetSecondTypeSelectAllFalse, null);
		this.SetSelectTrue();
		GameManager.gameManager.AuctionManager.CacheSearchItemName = string.Empty;
		// An empty OrderList stops after highlighting, with no search sent.
		if (this.m_SecondTypeItem.OrderList.Count <= 0)
		{
			return;
		}
		GameManager.gameManager.AuctionManager.CacheSearchAuctionItemType = AuctionItemOperator.GetSearchAuctionItemType(this.m_SecondTypeItem.ID);
		int num = this.m_SecondTypeItem.OrderList[0];
		// On this path quality, level and star count are reset to -1 and the search id is set to 0
		// before searching.
		if (num != -1)
		{
			CEventManager.Instance.FireEvent<Tab_AuctionType>(EEventType.Event_UpdateItemSfit, this.m_SecondTypeItem, null);
			GameManager.gameManager.AuctionManager.CacheSearchId = 0;
			GameManager.gameManager.AuctionManager.CacheSearchMenpai = this.m_SecondTypeItem.Menpai;
			GameManager.gameManager.AuctionManager.CacheSearchComponent = this.m_SecondTypeItem.Component;
			GameManager.gameManager.AuctionManager.CacheSearchType = true;
			GameManager.gameManager.AuctionManager.CacheAuctionTypeId = this.m_SecondTypeItem.ID;
			GameManager.gameManager.AuctionManager.CacheSearchStarCount = -1;
			GameManager.gameManager.AuctionManager.CacheSearchQuality = -1;
			GameManager.gameManager.AuctionManager.CacheSearchJieLvl = -1;
			GameManager.gameManager.AuctionManager.SearchItemByItemId(0, 1, GameManager.gameManager.AuctionManager.CacheSearchChannel, false, GameManager.gameManager.AuctionManager.CacheSearchMenpai, GameManager.gameManager.AuctionManager.CacheSearchComponent, GameManager.gameManager.AuctionManager.CacheSearchQuality, GameManager.gameManager.AuctionManager.CacheSearchJieLvl, GameManager.gameManager.AuctionManager.CacheAuctionTypeId, GameManager.gameManager.AuctionManager.CacheSearchStarCount, GameManager.gameManager.AuctionManager.CacheSearchAuctionItemType);
			return;
		}
		// Integer division picks the filter panel from the id's hundreds: 1305 / 100 = 13 opens
		// the BenYuan equipment filter, 1602 / 100 = 16 opens the item filter, and anything else
		// opens the equipment filter.
		if (this.m_SecondTypeItem.ID / 100 == 13)
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipSfit_BenYuan, null);
		}
		else if (this.m_SecondTypeItem.ID / 100 == 16)
		{
			CEventManager.Instance.FireEvent<Tab_AuctionType>(EEventType.Event_UpdateItemSfit, this.m_SecondTypeItem, null);
		}
		else
		{
			CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipSfit, null);
		}
		GameManager.gameManager.AuctionManager.CacheSearchMenpai = this.m_SecondTypeItem.Menpai;
		GameManager.gameManager.AuctionManager.CacheSearchComponent = this.m_SecondTypeItem.Component;
		GameManager.gameManager.AuctionManager.CacheSearchType = true;
		// This path keeps the cached quality, level and star count and searches with search id -1
		// and type id -1.
		GameManager.gameManager.AuctionManager.CacheAuctionTypeId = -1;
		GameManager.gameManager.AuctionManager.SearchItemByItemId(-1, 1, GameManager.gameManager.AuctionManager.CacheSearchChannel, false, GameManager.gameManager.AuctionManager.CacheSearchMenpai, GameManager.gameManager.AuctionManager.CacheSearchComponent, GameManager.gameManager.AuctionManager.CacheSearchQuality, GameManager.gameManager.AuctionManager.CacheSearchJieLvl, GameManager.gameManager.AuctionManager.CacheAuctionTypeId, GameManager.gameManager.AuctionManager.CacheSearchStarCount, GameManager.gameManager.AuctionManager.CacheSearchAuctionItemType);
	}

	/// <summary>
	/// Both colours are computed once per instance, when it is created.
	/// </summary>
	private Color32 m_SelectCol = Utils.GetColorByString("2D303C", false, 1);

	private Color32 m_UnSelectCol = Utils.GetColorByString("B8D7FF", false, 1);

	private UILabel m_ItemName;

	private GameObject m_SelectIcon;

	private Tab_AuctionType m_SecondTypeItem;
}
