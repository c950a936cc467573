/*
 * Draws one random-shop row: the item, its price, and one of three states, namely buyable,
 * unaffordable or already exchanged. The state comes from the backpack count of the cost item and
 * the player's purchase records. InitShopItem binds an SMDRandomShopData and fills the labels.
 * RefreshItemNum later re-checks only the price colour and state for that bound data. The buy
 * button sends a purchase request for the row's shop id.
 */
using Games.GlobeDefine;
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Games.Item;


public class RandomShopItem : ComponentBase {
	private SMDRandomShopData m_Info = null;

	private UIItemCtrl m_ShowItem;
	private GameObject m_BuyBtn;
	private GameObject m_NoBuyBtn;
	private GameObject m_YiDuiHuan;
	private UILabel m_Cost;
	private UILabel m_ItemName;
	public  UISprite m_ItemIcon;

	/// <summary>
	/// Item display flags for the StarLondShopItem style, passed to ChangeItem.
	/// </summary>
	private int m_BitNum;

	/// <summary>
	/// Fixed index layout: objects 0 item slot, 1 buy, 2 can't-afford, 3 exchanged; labels 0 cost,
	/// 1 name; button 0 buy.
	/// </summary>
	private void InitInspector()
	{
		m_BitNum = Utils.GetBitNumOfItemShowTypeList(ItemShowTypeList.StarLondShopItem);
		AttributeList sl = transform.GetComponent<AttributeList>();
		List<GameObject> gameObject = sl.m_lstGameObj;
		m_ShowItem = CheckAndAddComp<UIItemCtrl>(gameObject[0], true);
		m_BuyBtn = gameObject[1];
		m_NoBuyBtn = gameObject[2];
		m_YiDuiHuan = gameObject[3];
		List<UILabel> label = sl.m_lstLabel;
		m_Cost = label[0];
		m_ItemName = label[1];

		List<UISprite> spirte = sl.m_lstSprite;
		m_ItemIcon = spirte[0];
		List<UIButton> list = sl.m_lstUIButton;
		list[0].onClick.Add(new EventDelegate(OnClickBuyBtn));
	}

	public override void Awake()
	{
		InitInspector();
	}

	/// <summary>
	/// m_Info is stored before the item table lookup, so an unknown item id leaves the labels
	/// untouched but RefreshItemNum still works later.
	/// </summary>
	public void InitShopItem(SMDRandomShopData vData)
	{
		m_Info = vData;
		
		Tab_CommonItem cfg = DataInstance<Tab_CommonItem>.Instance.GetDataById(m_Info.m_ItemId);
		if(cfg == null)
			return;
		m_ItemName.text = cfg.Name;
        m_Cost.text = m_Info.m_ConsumNum.ToString();

        CItem item = new CItem();
		item.ItemId = m_Info.m_ItemId;
		m_ShowItem.ChangeItem(item,m_BitNum);
		m_ShowItem.SetBtnOnClickNoneBtnAndNoneGetPath();
        
		// HasNum counts the item used for payment, not the item on display.
		int HasNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_Info.m_ConsumItemId);
		if (HasNum < m_Info.m_ConsumNum)
		{
			m_Cost.color = Utils.GetColorByString("F93F4C");
		}
		else
		{
            m_Cost.color = Utils.GetColorByString("fbffff");
		}
		m_BuyBtn.SetActive(false);
		m_NoBuyBtn.SetActive(false);
		m_YiDuiHuan.SetActive(false);
		// Buy needs enough currency, an unreached limit and no CurPur entry. A reached limit or a
		// CurPur entry shows exchanged; otherwise it is unaffordable. For example, with 3 held, a
		// price of 5 and no purchase, the row is unaffordable; with 10 held but the id in CurPur,
		// it shows exchanged.
		if (HasNum >= m_Info.m_ConsumNum && JugleRemainNum(vData) && IsGouMai(vData))
		{
			m_BuyBtn.SetActive(true);
		}else if (!JugleRemainNum(vData) || !IsGouMai(vData))
		{
			m_YiDuiHuan.SetActive(true);
		}
		else
		{
			m_NoBuyBtn.SetActive(true);
		}
	}

	/// <summary>
	/// Repeats InitShopItem's state logic for the stored m_Info, so InitShopItem must have run
	/// first.
	/// </summary>
	public void RefreshItemNum()
	{
		int HasNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_Info.m_ConsumItemId);
		if (HasNum < m_Info.m_ConsumNum)
		{
			m_Cost.color = Utils.GetColorByString("F93F4C");
		}
		else
		{
			m_Cost.color = Utils.GetColorByString("fbffff");
		}
		m_BuyBtn.SetActive(false);
		m_NoBuyBtn.SetActive(false);
		m_YiDuiHuan.SetActive(false);
		if (HasNum >= m_Info.m_ConsumNum && JugleRemainNum(m_Info) && IsGouMai(m_Info))
		{
			m_BuyBtn.SetActive(true);
		}else if (!JugleRemainNum(m_Info) || !IsGouMai(m_Info))
		{
			m_YiDuiHuan.SetActive(true);
		}
		else
		{
			m_NoBuyBtn.SetActive(true);
		}
	}

	/// <summary>
	/// Returns false once any PurchaseInfo entry for this shop id has m_ItemCount at or above the
	/// limit; a limit of -1 never runs out. For example, a limit of 3 with a count of 3 gives
	/// false, and having no entry gives true.
	/// </summary>
	public bool JugleRemainNum(SMDRandomShopData vData)
	{
		List<SMDRandomShopData> personalInfo = GameManager.gameManager.PlayerDataPool.PurchaseInfo;
		for (int i = 0; i < personalInfo.Count; i++)
		{
			if (personalInfo[i].m_ShopId == vData.m_ShopId)
			{
				if (personalInfo[i].m_ItemCount >= vData.m_CountLimit  && vData.m_CountLimit != -1) //-1表示不限数量
				{
					return false;
				}
			}
		}

		return true;
    }

	/// <summary>
	/// Any CurPur entry with this shop id marks the row as bought.
	/// </summary>
	public bool IsGouMai(SMDRandomShopData vData)
	{
		List<int> personalInfo = GameManager.gameManager.PlayerDataPool.CurPur;
		for (int i = 0; i < personalInfo.Count; i++)
		{
			if (personalInfo[i] == vData.m_ShopId)
			{
				return false;
			}
		}

		return true;
	}
	
	public void OnClickBuyBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(EUISoundDefine.ButtonClick_Exchange);
		CG_TimeLimitActivity_Ask msg = new CG_TimeLimitActivity_Ask();
		msg.TimeLimitActivityId = (int)ETriggerActivityype.ActivitySmallstars;
		// Request type 1 buys, and SelectIndex carries the row's shop id.
		msg.ReqType = 1; //购买
		msg.SelectIndex = m_Info.m_ShopId;
		NetworkSystem.Instance.SendMessage(msg);
	}
}
