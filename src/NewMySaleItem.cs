/*
 * Fills one slot in the player's own sale list from an auction record and reacts to taps on it.
 * InitMySaleItem decides which of three item kinds the record carries and shows only the matching
 * display control. It also sets the name, colour, price, sold-out banner and password marker.
 * Reset turns the slot into an empty placeholder. A tap caches the record on AuctionManager, moves
 * the highlight from the slot in the static m_SelectItem to this one, and opens the item tip for
 * whichever kind is set.
 */
using System.Text;
using Games.Item;
using Shark;
using UnityEngine;

public class NewMySaleItem : ComponentBase
{
	private void InitInspector()
	{
		AttributeList attrList = base.GetAttrList();
		this.m_ItemCtrl_JieYuanGo = attrList.m_lstGameObj[0];
		this.m_ItemCtrl_JieYuan = this.CheckAndAddComp<JieYuanItemCtrl>(this.m_ItemCtrl_JieYuanGo, true, null);
		this.m_ItemCtrl_BenYuanGo = attrList.m_lstGameObj[1];
		this.m_ItemCtrl_BenYuan = this.CheckAndAddComp<BenYuanItemCtrl>(this.m_ItemCtrl_BenYuanGo, true, null);
		this.m_ItemCtrlObject = attrList.m_lstGameObj[2];
		this.m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(this.m_ItemCtrlObject, true, null);
		this.m_SoldOutTitle = attrList.m_lstGameObj[3];
		this.m_Prices = attrList.m_lstGameObj[4].GetComponent<UILabel>();
		this.m_ItemName = attrList.m_lstGameObj[5].GetComponent<UILabel>();
		this.m_PasswordTitle = attrList.m_lstGameObj[6];
		this.m_HaveRoot = attrList.m_lstGameObj[7];
		this.m_NotHaveRoot = attrList.m_lstGameObj[8];
		this.selectSprite = attrList.m_lstGameObj[9];
		this.m_NewMySaleItemBtn = attrList.m_lstUIButton[0];
		// Assigning onClick replaces any earlier handler, so calling InitInspector on every init
		// or reset does not stack callbacks.
		UIEventListener.Get(base.gameObject).onClick = new UIEventListener.VoidDelegate(this.ItemBtnOnClick);
	}

	public void InitMySaleItem(SMDAuctionItem vItem)
	{
		this.InitInspector();
		this.m_HaveRoot.SetActive(true);
		this.m_NotHaveRoot.SetActive(false);
		this.m_DataItem = vItem;
		// The four checks run in order and each clears the other fields, so when several parts are
		// set the later one wins: JieYuan over BenYuan over equipment over common item. Equipment
		// and common items share m_Item.
		if (this.m_DataItem.ComItem != null)
		{
			this.m_Item_BenYuan = null;
			this.m_Item_JieYuan = null;
			this.m_Item = new CItem(vItem.ComItem);
		}
		if (this.m_DataItem.EquipItem != null)
		{
			this.m_Item_BenYuan = null;
			this.m_Item_JieYuan = null;
			this.m_Item = new CItem(vItem.EquipItem);
		}
		if (this.m_DataItem.BenYuanItem != null)
		{
			this.m_Item = null;
			this.m_Item_JieYuan = null;
			this.m_Item_BenYuan = this.m_DataItem.BenYuanItem;
		}
		if (this.m_DataItem.JieYuanItem != null)
		{
			this.m_Item = null;
			this.m_Item_BenYuan = null;
			this.m_Item_JieYuan = this.m_DataItem.JieYuanItem;
		}
		// All three display controls are hidden first; only the one for the chosen kind is shown
		// again below.
		this.m_ItemCtrl.gameObject.SetActive(false);
		this.m_ItemCtrl_BenYuan.gameObject.SetActive(false);
		this.m_ItemCtrl_JieYuan.gameObject.SetActive(false);
		if (this.m_Item != null)
		{
			// State 5 shows the sold-out banner; every other state hides it.
			if (this.m_DataItem.State == 5)
			{
				this.m_SoldOutTitle.SetActive(true);
			}
			else
			{
				this.m_SoldOutTitle.SetActive(false);
			}
			this.m_ItemCtrl.gameObject.SetActive(true);
			this.m_ItemCtrl.ChangeItem(this.m_Item, Utils.GetBitNumOfItemShowTypeList(2703));
			this.m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
			if (this.m_Item.IsEquipMent())
			{
				// Equipment names get a separator and the level name appended. The pooled builder
				// is recycled only after ToString has produced the text.
				StringBuilder stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append(this.m_Item.GetName());
				stringBuilder.Append("·");
				stringBuilder.Append(AuctionItemOperator.SetJieLvlName(this.m_Item.GetEquipAttrTab.JieLvl));
				string value = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				this.m_ItemName.text = value;
			}
			else
			{
				this.m_ItemName.text = this.m_Item.GetName();
			}
			// The name colour comes from the item's quality.
			this.m_ItemName.color = Utils.GetColorByString(null, true, (int)this.m_Item.GetQuality());
		}
		if (this.m_Item_BenYuan != null)
		{
			if (this.m_DataItem.State == 5)
			{
				this.m_SoldOutTitle.SetActive(true);
			}
			else
			{
				this.m_SoldOutTitle.SetActive(false);
			}
			Tab_BenYuanItemBase dataById = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(this.m_Item_BenYuan.Id);
			// If the BenYuan table has no row for this id, the control stays hidden and the name
			// label keeps its old text; this branch never sets the colour.
			if (dataById != null)
			{
				this.m_ItemCtrl_BenYuan.gameObject.SetActive(true);
				this.m_ItemCtrl_BenYuan.ChangeItem(this.m_Item_BenYuan);
				this.m_ItemCtrl_BenYuan.SetButtonNoneBtnOnClick();
				this.m_ItemName.text = dataById.Name;
			}
		}
		if (this.m_Item_JieYuan != null)
		{
			if (this.m_DataItem.State == 5)
			{
				this.m_SoldOutTitle.SetActive(true);
			}
			else
			{
				this.m_SoldOutTitle.SetActive(false);
			}
			Tab_JieYuanBase dataById2 = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(this.m_Item_JieYuan.Id);
			if (dataById2 != null)
			{
				this.m_ItemCtrl_JieYuan.gameObject.SetActive(true);
				this.m_ItemCtrl_JieYuan.ChangeItem(this.m_Item_JieYuan, true, false);
				this.m_ItemCtrl_JieYuan.SetBtnOnClick();
				this.m_ItemName.text = dataById2.Name;
				this.m_ItemName.color = Utils.GetColorByString(null, true, dataById2.Quality);
			}
		}
		// Price and password marker are set for every kind, even when no item field was filled.
		this.m_Prices.text = this.m_DataItem.Price.ToString();
		this.m_PasswordTitle.SetActive(this.m_DataItem.PasswordSpecified);
	}

	public void Reset()
	{
		this.InitInspector();
		this.m_Item = null;
		this.m_Item_BenYuan = null;
		this.m_Item_JieYuan = null;
		this.m_DataItem = null;
		// Shows the empty-slot root; with all item fields null, a later tap caches a null record
		// and opens no tip.
		this.m_HaveRoot.SetActive(false);
		this.m_NotHaveRoot.SetActive(true);
	}

	public void ItemBtnOnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f, false);
		GameManager.gameManager.AuctionManager.CacheSMDAuctionItem = this.m_DataItem;
		// selectSprite is tested with Unity's object truth check, which is false for a destroyed
		// object.
		if (NewMySaleItem.m_SelectItem != null && NewMySaleItem.m_SelectItem.selectSprite)
		{
			NewMySaleItem.m_SelectItem.selectSprite.SetActive(false);
		}
		this.selectSprite.SetActive(true);
		NewMySaleItem.m_SelectItem = this;
		// At most one of the three fields is non-null after InitMySaleItem, so one tip opens at
		// most, each call passing the matching item type.
		if (this.m_Item != null)
		{
			GameManager.gameManager.AuctionManager.ToPopAuctionItemTipBtSate(this.m_Item, this.m_DataItem, EAuctionItemType.EAIT_NORMALEQUIP);
		}
		if (this.m_Item_BenYuan != null)
		{
			GameManager.gameManager.AuctionManager.ToPopAuctionItemTipBtSate(this.m_Item_BenYuan, this.m_DataItem, EAuctionItemType.EAIT_BENYUAN);
		}
		if (this.m_Item_JieYuan != null)
		{
			GameManager.gameManager.AuctionManager.ToPopAuctionItemTipBtSate(this.m_Item_JieYuan, this.m_DataItem, EAuctionItemType.EAIT_JIEYUAN);
		}
	}

	private JieYuanItemCtrl m_ItemCtrl_JieYuan;

	private GameObject m_ItemCtrl_JieYuanGo;

	private BenYuanItemCtrl m_ItemCtrl_BenYuan;

	private GameObject m_ItemCtrl_BenYuanGo;

	private UIItemCtrl m_ItemCtrl;

	private GameObject m_ItemCtrlObject;

	private GameObject m_SoldOutTitle;

	private UILabel m_Prices;

	private UILabel m_ItemName;

	private GameObject m_PasswordTitle;

	private GameObject m_HaveRoot;

	private GameObject m_NotHaveRoot;

	private UIButton m_NewMySaleItemBtn;

	private GameObject selectSprite;

	private CItem m_Item;

	private SMDBenYuanItemUnit m_Item_BenYuan;

	private SMDJieYuanItemUnit m_Item_JieYuan;

	private SMDAuctionItem m_DataItem;

	private static NewMySaleItem m_SelectItem;
}
