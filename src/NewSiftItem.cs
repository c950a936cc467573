/*
 * One option in the auction's filter popup. InitSiftItem binds it to a kind given by nType (0 a
 * Tab_AuctionItem row, 1 a quality, 2 a level, 3 a star count, 10 a fixed dictionary text) and
 * sets its label. A click writes that choice into AuctionManager's cached search fields and
 * reports the new label through Event_UpdateSelectName. It then runs SearchItemByItemId with every
 * cached field and closes the popup. Fields this option does not touch keep their cached values,
 * so choices made in different filters combine.
 */
using System;
using Shark;
using UnityEngine;

public class NewSiftItem : ComponentBase
{
	public void InitInspactor()
	{
		GameObject gameObject = base.GetAttrList().m_lstGameObj[0];
		this.m_SiftName = gameObject.GetComponent<UILabel>();
		this.selectSprite = base.GetAttrList().m_lstGameObj[1];
		// Assigning onClick replaces any earlier handler, so InitInspactor can run from both Awake
		// and InitSiftItem.
		UIEventListener.Get(base.gameObject).onClick = new UIEventListener.VoidDelegate(this.SiftItemBtnOnClick);
	}

	public override void Awake()
	{
		this.InitInspactor();
		// OnEnable is called by hand here, after the references are wired.
		this.OnEnable();
	}

	public void InitSiftItem(int nId, Tab_AuctionType vAuctionType, int nType)
	{
		this.InitInspactor();
		this.m_nType = nType;
		this.m_AuctionType = vAuctionType;
		switch (this.m_nType)
		{
		case 0:
			this.m_ThirdItem = DataInstance<Tab_AuctionItem>.Instance.GetDataById(nId);
			// When the row is missing, the label keeps its old text and m_ThirdItem stays null, so
			// a later click does nothing.
			if (this.m_ThirdItem != null)
			{
				this.m_SiftName.text = this.m_ThirdItem.Name;
				return;
			}
			break;
		case 1:
			this.m_nQuality = nId;
			this.m_SiftName.text = AuctionItemOperator.SetQualityName(this.m_nQuality);
			break;
		case 2:
			this.m_nJieLvl = nId;
			this.m_SiftName.text = AuctionItemOperator.SetJieLvlName(this.m_nJieLvl);
			break;
		case 3:
			this.m_nStarCount = nId;
			this.m_SiftName.text = AuctionItemOperator.SetStarCountName(this.m_nStarCount);
			break;
		case 10:
			this.m_SiftName.text = StrDictionary.GetClientDictionaryString(1662112, Array.Empty<object>());
			return;
		default:
			return;
		}
	}

	public void SiftItemBtnOnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f, false);
		GameManager.gameManager.AuctionManager.CacheSearchItemName = string.Empty;
		// Types 1–3 set the search id to -1 and their own filter; type 0 sets it to the row id and
		// type 10 to 0. For example, a quality option with m_nQuality 3 caches quality 3 and id
		// -1, leaving level and star count as they were.
		switch (this.m_nType)
		{
		case 0:
			// Only type 0 can stop early. An option never passed to InitSiftItem has m_nType 0 and
			// no row, so its click is ignored.
			if (this.m_ThirdItem == null)
			{
				return;
			}
			CEventManager.Instance.FireEvent<int, string>(EEventType.Event_UpdateSelectName, 0, this.m_ThirdItem.Name, null);
			GameManager.gameManager.AuctionManager.CacheSearchId = this.m_ThirdItem.ID;
			break;
		case 1:
			CEventManager.Instance.FireEvent<int, string>(EEventType.Event_UpdateSelectName, 1, AuctionItemOperator.SetQualityName(this.m_nQuality), null);
			GameManager.gameManager.AuctionManager.CacheSearchId = -1;
			GameManager.gameManager.AuctionManager.CacheSearchQuality = this.m_nQuality;
			break;
		case 2:
			CEventManager.Instance.FireEvent<int, string>(EEventType.Event_UpdateSelectName, 2, AuctionItemOperator.SetJieLvlName(this.m_nJieLvl), null);
			GameManager.gameManager.AuctionManager.CacheSearchId = -1;
			GameManager.gameManager.AuctionManager.CacheSearchJieLvl = this.m_nJieLvl;
			break;
		case 3:
			GameManager.gameManager.AuctionManager.CacheSearchId = -1;
			GameManager.gameManager.AuctionManager.CacheSearchStarCount = this.m_nStarCount;
			CEventManager.Instance.FireEvent<int, string>(EEventType.Event_UpdateSelectName, 3, AuctionItemOperator.SetStarCountName(this.m_nStarCount), null);
			break;
		case 10:
			CEventManager.Instance.FireEvent<int, string>(EEventType.Event_UpdateSelectName, 10, StrDictionary.GetClientDictionaryString(1662112, Array.Empty<object>()), null);
			GameManager.gameManager.AuctionManager.CacheSearchId = 0;
			break;
		}
		// Without a bound type, the cached type id is set to -1.
		int cacheAuctionTypeId = -1;
		if (this.m_AuctionType != null)
		{
			cacheAuctionTypeId = this.m_AuctionType.ID;
			GameManager.gameManager.AuctionManager.CacheAuctionTypeId = cacheAuctionTypeId;
		}
		else
		{
			GameManager.gameManager.AuctionManager.CacheAuctionTypeId = -1;
		}
		// A type outside the switch still reaches this search, using the caches as they stand.
		GameManager.gameManager.AuctionManager.SearchItemByItemId(GameManager.gameManager.AuctionManager.CacheSearchId, 1, GameManager.gameManager.AuctionManager.CacheSearchChannel, GameManager.gameManager.AuctionManager.CacheSearchType, GameManager.gameManager.AuctionManager.CacheSearchMenpai, GameManager.gameManager.AuctionManager.CacheSearchComponent, GameManager.gameManager.AuctionManager.CacheSearchQuality, GameManager.gameManager.AuctionManager.CacheSearchJieLvl, GameManager.gameManager.AuctionManager.CacheAuctionTypeId, GameManager.gameManager.AuctionManager.CacheSearchStarCount, GameManager.gameManager.AuctionManager.CacheSearchAuctionItemType);
		// The popup closes only after the search request has been sent.
		CEventManager.Instance.FireEvent(EEventType.Event_CloseSiftPanel, null);
	}

	private UILabel m_SiftName;

	private GameObject selectSprite;

	private Tab_AuctionItem m_ThirdItem;

	private int m_nType;

	private int m_nQuality;

	private int m_nJieLvl;

	private int m_nStarCount;

	private Tab_AuctionType m_AuctionType;
}
