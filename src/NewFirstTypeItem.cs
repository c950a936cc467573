/*
 * One entry in the auction's first-level category list. A click on an unselected entry clears
 * AuctionManager's cached search filters, asks all entries to deselect, highlights itself and
 * requests the second-level list for its category. A click on the selected entry fires
 * Event_ResetFirstType with its index instead. The static selectItem records the last entry passed
 * to SetSelectState, so the next call can restore that entry's background and label colour.
 */
using System;
using Shark;
using UnityEngine;

public class NewFirstTypeItem : ComponentBase
{
	public int Index { get; set; }

	public Tab_AuctionClass FirstItem
	{
		get
		{
			return this.m_FirstTypeItem;
		}
	}

	private void InitInspector()
	{
		AttributeList attrList = base.GetAttrList();
		this.m_BgSprite = attrList.m_lstGameObj[2].GetComponent<UISprite>();
		this.m_TypeName = attrList.m_lstGameObj[0].GetComponent<UILabel>();
		this.m_Arrow = attrList.m_lstGameObj[1];
		this.m_SelectBg = attrList.m_lstGameObj[3];
		UIButton uibutton = attrList.m_lstUIButton[0];
		EventDelegate item = new EventDelegate(new EventDelegate.Callback(this.FirstTypeItemButtonOnclick));
		// Clearing before adding keeps repeated InitFirstType calls from stacking click handlers.
		uibutton.onClick.Clear();
		uibutton.onClick.Add(item);
	}

	public void InitFirstType(Tab_AuctionClass vTab, int nIndex)
	{
		this.InitInspector();
		this.m_bSelect = false;
		this.Index = nIndex;
		this.m_FirstTypeItem = vTab;
		this.m_TypeName.text = this.m_FirstTypeItem.Name;
	}

	public void SetSelectState(bool state = false)
	{
		this.m_bSelect = state;
		// The arrow sits at 0° when selected and 180° otherwise; the background, label colour and
		// selectItem are updated whatever the state.
		int num = state ? 0 : 180;
		this.m_Arrow.transform.localRotation = Quaternion.Euler(0f, 0f, (float)num);
		if (NewFirstTypeItem.selectItem != null && NewFirstTypeItem.selectItem.m_SelectBg != null)
		{
			NewFirstTypeItem.selectItem.m_SelectBg.SetActive(false);
			NewFirstTypeItem.selectItem.m_TypeName.color = Utils.GetColorByString("B8D7FF", false, 1);
		}
		this.m_SelectBg.SetActive(true);
		this.m_TypeName.color = Utils.GetColorByString("2d303c", false, 1);
		NewFirstTypeItem.selectItem = this;
	}

	public void ItemSetUnSelect()
	{
		this.m_SelectBg.SetActive(false);
		this.m_TypeName.color = Utils.GetColorByString("B8D7FF", false, 1);
		this.m_Arrow.transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
		this.m_bSelect = false;
	}

	public void FirstTypeItemBtnOnClick()
	{
		// Resets the cached id, buy item, quality, level, star count and name filters to -1, null
		// or empty before the new category is cached.
		GameManager.gameManager.AuctionManager.CacheSearchId = -1;
		GameManager.gameManager.AuctionManager.CachaBuyItem = null;
		GameManager.gameManager.AuctionManager.CacheFirstItem = this.m_FirstTypeItem;
		GameManager.gameManager.AuctionManager.CacheSearchQuality = -1;
		GameManager.gameManager.AuctionManager.CacheSearchJieLvl = -1;
		GameManager.gameManager.AuctionManager.CacheSearchStarCount = -1;
		GameManager.gameManager.AuctionManager.CacheSearchItemName = string.Empty;
		// Deselect-all goes out before SetSelectState(true), so this entry's highlight is applied
		// after whatever the listeners reset.
		CEventManager.Instance.FireEvent(EEventType.Event_SetFirstTypeSelectAllFalse, null);
		this.SetSelectState(true);
		this.SwitchToShow();
	}

	public void FirstTypeItemButtonOnclick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f, false);
		if (!this.m_bSelect)
		{
			this.FirstTypeItemBtnOnClick();
		}
		else
		{
			CEventManager.Instance.FireEvent<int>(EEventType.Event_ResetFirstType, this.Index, null);
			this.SetSelectState(false);
		}
	}

	private void SwitchToShow()
	{
		// Passes the category, this entry's position and 0 to the handler of
		// Event_UpdateSecondList.
		CEventManager.Instance.FireEvent<Tab_AuctionClass, int, int>(EEventType.Event_UpdateSecondList, this.m_FirstTypeItem, this.Index, 0, null);
		CEventManager.Instance.FireEvent(EEventType.Event_SetCareFirstItemSelectTrue, null);
	}

	private UISprite m_BgSprite;

	private UILabel m_TypeName;

	private GameObject m_Arrow;

	private GameObject m_SelectBg;

	private bool m_bSelect = false;

	private static NewFirstTypeItem selectItem;

	private Tab_AuctionClass m_FirstTypeItem;
}
