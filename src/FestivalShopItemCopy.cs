/*
 * Has the same shop-entry flow as FestivalShopItem, but with the activity id fixed at 41 and the
 * base mission-data id fixed at 1677. InitItem takes only the entry, binds widgets, then OnEcharge
 * sets the cost text, remaining count and button visibility. EchargeBtn buys one unit directly
 * when fewer than 10 remain, after checking funds and bag space. Otherwise it opens the
 * ByShopItemTip panel with a FestivalByShopItemTipsCopy component. No click sound is played, and
 * the remaining-count label is required rather than optional.
 */
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Shark;
using UnityEngine;

public class FestivalShopItemCopy : ComponentBase
{
	public void EchargeBtn(GameObject go)
	{
		// The counter id is 1677 + ItemIndex - 1, so ItemIndex 1 reads 1677 and ItemIndex 4 reads
		// 1680.
		int num = this.vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(1677 + this.vInfo.ItemIndex - 1));
		// Fewer than 10 left buys one unit directly; 10 or more opens the tip panel.
		if (num < 10)
		{
			// Item-priced entries check the item count; money-priced entries check the money of that type.
			long itemCountByDataId = (this.vInfo.ConsumMoney < 0) ? GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.vInfo.ConsumItemId) : GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(this.vInfo.ConsumMoney);
			if (itemCountByDataId < this.vInfo.ConsumNum)
			{
				// A money-priced shortfall names item ShopMoneyId whatever the money type.
				Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById((this.vInfo.ConsumMoney < 0) ? this.vInfo.ConsumItemId : ShopMoneyId);
				MessageTipManager.ShowTips(2713, new object[]
				{
					dataById.Name
				});
			}
			else
			{
				int canContainerSize = GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize();
				// The request is sent only when the bag has at least one free slot.
				if (canContainerSize > 0)
				{
					CG_TimeLimitActivity_Ask cg_TimeLimitActivity_Ask = new CG_TimeLimitActivity_Ask();
					cg_TimeLimitActivity_Ask.TimeLimitActivityId = 41;
					cg_TimeLimitActivity_Ask.SelectIndex = this.vInfo.ShopId;
					cg_TimeLimitActivity_Ask.BuyNum = 1;
					NetworkSystem.Instance.SendMessage(cg_TimeLimitActivity_Ask);
				}
				else
				{
					MessageTipManager.ShowTips(13050, new object[0]);
				}
			}
		}
		else
		{
			// The tip component is added if missing, and it receives only the entry because its id
			// and type are fixed.
			FestivalByShopItemTipsCopy festivalByShopItemTipsCopy = this.CheckAndAddComp<FestivalByShopItemTipsCopy>(this.m_BuyTip, true, null);
			this.m_BuyTip.SetActive(true);
			festivalByShopItemTipsCopy.Init(this.vInfo);
		}
	}

	public void OnEcharge()
	{
		if (this.vInfo.ConsumMoney < 0)
		{
			int itemCountByDataId = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(this.vInfo.ConsumItemId);
			int num = this.vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(1677 + this.vInfo.ItemIndex - 1));
			// A counter above CanBuyNum is clamped to 0 for display and button choice.
			if (num < 0)
			{
				num = 0;
			}
			// The can-buy button shows only with purchases left and enough of the item.
			if (num <= 0 || this.vInfo.ConsumNum > itemCountByDataId)
			{
				this.CanBtn.SetActive(false);
				this.NoBtn.SetActive(true);
			}
			else
			{
				this.CanBtn.SetActive(true);
				this.NoBtn.SetActive(false);
			}
			// Cost reads have/need behind colour tag F93F4C on a shortfall and FBFFFF otherwise,
			// so have 3, need 5 gives "[F93F4C]3/5".
			if (this.vInfo.ConsumNum > itemCountByDataId)
			{
				StringBuilder stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append("[F93F4C]");
				stringBuilder.Append(itemCountByDataId);
				stringBuilder.Append("/");
				stringBuilder.Append(this.vInfo.ConsumNum);
				string text = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
				this.m_Cost.text = text;
			}
			else
			{
				StringBuilder stringBuilder2 = MyStrBuilder.Get();
				stringBuilder2.Append("[FBFFFF]");
				stringBuilder2.Append(itemCountByDataId);
				stringBuilder2.Append("/");
				stringBuilder2.Append(this.vInfo.ConsumNum);
				string text2 = stringBuilder2.ToString();
				MyStrBuilder.Recycle(stringBuilder2);
				this.m_Cost.text = text2;
			}
			// Written with no null check, so SetAttributeList must have bound a third label.
			this.m_ItemEchNum.text = num.ToString();
			if (num <= 0)
			{
				this.m_ItemEchNum.color = Utils.GetColorByString("F93F4C", false, 1);
			}
		}
		else
		{
			// Same rules as the item branch, with the balance of money type ConsumMoney as a long.
			long moneyByType = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(this.vInfo.ConsumMoney);
			int num2 = this.vInfo.CanBuyNum - GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(1677 + this.vInfo.ItemIndex - 1));
			if (num2 < 0)
			{
				num2 = 0;
			}
			if (num2 <= 0 || this.vInfo.ConsumNum > moneyByType)
			{
				this.CanBtn.SetActive(false);
				this.NoBtn.SetActive(true);
			}
			else
			{
				this.CanBtn.SetActive(true);
				this.NoBtn.SetActive(false);
			}
			if (this.vInfo.ConsumNum > moneyByType)
			{
				StringBuilder stringBuilder3 = MyStrBuilder.Get();
				stringBuilder3.Append("[F93F4C]");
				stringBuilder3.Append(moneyByType);
				stringBuilder3.Append("/");
				stringBuilder3.Append(this.vInfo.ConsumNum);
				string text3 = stringBuilder3.ToString();
				MyStrBuilder.Recycle(stringBuilder3);
				this.m_Cost.text = text3;
			}
			else
			{
				StringBuilder stringBuilder4 = MyStrBuilder.Get();
				stringBuilder4.Append("[FBFFFF]");
				stringBuilder4.Append(moneyByType);
				stringBuilder4.Append("/");
				stringBuilder4.Append(this.vInfo.ConsumNum);
				string text4 = stringBuilder4.ToString();
				MyStrBuilder.Recycle(stringBuilder4);
				this.m_Cost.text = text4;
			}
			this.m_ItemEchNum.text = num2.ToString();
			if (num2 <= 0)
			{
				this.m_ItemEchNum.color = Utils.GetColorByString("F93F4C", false, 1);
			}
		}
	}

	private void SetAttributeList()
	{
		this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(9003);
		AttributeList attrList = base.GetAttrList();
		List<GameObject> lstGameObj = attrList.m_lstGameObj;
		this.m_CostItem = this.CheckAndAddComp<UIItemCtrl>(lstGameObj[0], true, null);
		this.m_ShowItem = this.CheckAndAddComp<UIItemCtrl>(lstGameObj[1], true, null);
		this.CanBtn = lstGameObj[2];
		this.NoBtn = lstGameObj[3];
		this.m_effectRoot = lstGameObj[4];
		List<UILabel> lstLabel = attrList.m_lstLabel;
		this.m_ItemName = lstLabel[0];
		this.m_Cost = lstLabel[1];
		// Unlike FestivalShopItem, this reads the third label unconditionally, so the prefab needs
		// at least three labels.
		this.m_ItemEchNum = lstLabel[2];
		UIEventListener.Get(this.CanBtn).onClick = new UIEventListener.VoidDelegate(this.EchargeBtn);
		// The tip panel is found by name under the fourth ancestor and hidden on every bind.
		this.m_BuyTip = base.transform.parent.parent.parent.parent.Find("ByShopItemTip").gameObject;
		this.m_BuyTip.SetActive(false);
		// The effect is created only when the root has no children, so re-initialising doesn't
		// stack effects.
		if (this.m_effectRoot.transform.childCount == 0)
		{
			EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_smaller", this.m_effectRoot, 0, "WS_UI_anniutishi_01_smaller", -1, null, false);
		}
	}

	/// <summary>
	/// SetAttributeList and the vInfo assignment must both precede OnEcharge, which reads them.
	/// </summary>
	public void InitItem(FestivalShopItemInfo Info)
	{
		this.SetAttributeList();
		this.vInfo = Info;
		Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(Info.ItemId);
		if (dataById != null)
		{
			this.m_ItemName.text = dataById.Name;
			this.OnEcharge();
			this.m_ShowItem.ChangeItem(new CItem
			{
				ItemId = this.vInfo.ItemId
			}, this.m_BitNum);
			this.m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();
			// Money-priced entries show item 150000009, the ShopMoneyId value, without get-path;
			// others show the consumed item with get-path on.
			if (this.vInfo.ConsumMoney > 0)
			{
				this.m_CostItem.ChangeItem(new CItem
				{
					ItemId = 150000009
				}, this.m_BitNum);
				this.m_CostItem.SetBtnOnClickNoneBtnAndNoneGetPath();
			}
			else
			{
				this.m_CostItem.ChangeItem(new CItem
				{
					ItemShowGetPath = true,
					ItemId = this.vInfo.ConsumItemId
				}, this.m_BitNum);
				this.m_CostItem.m_ShowGetPath = true;
				this.m_CostItem.SetBtnOnClickNoneBtn();
			}
		}
	}

	/// <summary>
	/// Set by InitItem and read by every purchase and display step.
	/// </summary>
	public FestivalShopItemInfo vInfo = null;

	private int m_BitNum = 0;

	public UILabel m_ItemName;

	public UILabel m_Cost;

	public UILabel m_ItemEchNum;

	public UIItemCtrl m_CostItem;

	public UIItemCtrl m_ShowItem;

	/// <summary>
	/// Names the currency in the shortfall tip for money-priced entries.
	/// </summary>
	public const int ShopMoneyId = 150000009;

	public GameObject CanBtn;

	public GameObject NoBtn;

	private GameObject m_effectRoot;

	private GameObject m_BuyTip;
}
