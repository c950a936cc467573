/*
 * Drives a detail panel for one auction entry, which can be a Normal item, a BenYuan item or a
 * JieYuan item, as chosen by AuctionManager.TipAuctionItemType. The panel is built whenever
 * Event_InitAuctionItemTip fires: it binds widgets by list index, reads the shown object from
 * PlayerDataPool.TipAuctionItem, keeps it in the matching typed field, and picks a stall-on,
 * on-sell or sold-out layout from the integer state. Count buttons and a shared number board edit
 * the count and total price, and the per-unit price is recomputed as total divided by count.
 * Action buttons pass guid, count and total to AuctionItemOperator, or open the password UI
 * through an event, and then close the panel.
 */
using Games.GlobeDefine;
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

//拍卖行物品详细信息显示
public class NewAuctionItemTip : ComponentBase
{
	/// <summary>
	/// Widget references filled by InitInspector from fixed positions in the attribute lists, so
	/// the prefab's list order must match the indexes used there.
	/// </summary>
	private UILabel m_TipTitle;
	JieYuanItemCtrl m_ItemCtrl_JieYuan;
	BenYuanItemCtrl m_ItemCtrl_BenYuan;
	private UIItemCtrl m_ItemCtrl;
	private UILabel m_ItemName;
	private UILabel m_ItemCount;
	private UILabel m_ItemPrice;
	private UILabel m_ItemTotalPrice;
	private GameObject m_CountSubBtn;
	private GameObject m_CountAddBtn;
	private GameObject m_CountMaxBtn;
	private NumBoardUI m_NumBoard;

	//操作按钮
	private GameObject m_StallOnRoot;
	private GameObject m_OnSellRoot;
	private GameObject m_SoldOutRoot;

	/// <summary>
	/// Raw object taken from PlayerDataPool.TipAuctionItem; ExChangeAuctionItem casts it into one
	/// of the three typed fields below and sets the other two to null.
	/// </summary>
	private object m_AuctionItem = null;
	private Games.Item.CItem m_AuctionItem_Normal = null;
	private SMDBenYuanItemUnit m_AuctionItem_BenYuan = null;
	private SMDJieYuanItemUnit m_AuctionItem_JieYuan = null;

	/// <summary>
	/// Count being listed; it starts at 1 and the count buttons keep it at 1 or above.
	/// </summary>
	int m_nItemCount = 1;
	/// <summary>
	/// Per-unit price, always derived as total divided by count and shown through SetOnePrice.
	/// </summary>
	double m_nItemPrice = 0;
	/// <summary>
	/// Whole listing price, either typed in on the number board or copied from the cached server
	/// entry by CalcPrice.
	/// </summary>
	int m_nItemTotalPrice = 0;

	/// <summary>
	/// EAuctionItemStateType value passed to InitAuctionItemTip; the number-board buttons check it
	/// to decide whether editing is allowed.
	/// </summary>
	int m_AuctionState = 0;
	/// <summary>
	/// Calls OnEnable so both event handlers are registered from Awake onward.
	/// </summary>
	public override void Awake()
	{
		OnEnable();
	}

	/// <summary>
	/// Resolves every widget by index and wires the buttons. Because it runs at the start of each
	/// InitAuctionItemTip, buttons 1 to 11 have their onClick cleared before adding, which leaves
	/// each with one handler after repeated inits. Buttons 6 and 10 both lead to
	/// StallOffBtnOnClick.
	/// </summary>
	void InitInspector()
	{
		AttributeList Attribute = GetAttrList();

		List<UnityEngine.GameObject> vGos = Attribute.m_lstGameObj;
		List<UIButton> lstBtns = Attribute.m_lstUIButton;
		m_TipTitle = vGos[0].GetComponent<UILabel>();
		m_ItemCtrl_JieYuan = CheckAndAddComp<JieYuanItemCtrl>(vGos[1], true);
		m_ItemCtrl_BenYuan = CheckAndAddComp<BenYuanItemCtrl>(vGos[2], true);
		m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(vGos[3], true);
		m_ItemCount = vGos[5].GetComponent<UILabel>();
		m_ItemPrice = vGos[6].GetComponent<UILabel>();
		m_ItemTotalPrice = vGos[7].GetComponent<UILabel>();
		m_CountSubBtn = vGos[8];
		m_CountAddBtn = vGos[9];
		m_CountMaxBtn = vGos[10];
		m_NumBoard = CheckAndAddComp<NumBoardUI>(vGos[11], true);
		if (m_NumBoard == null) m_NumBoard = CheckAndAddComp<NumBoardUI>(vGos[11], true);
		m_StallOnRoot = vGos[12];
		m_OnSellRoot = vGos[13];
		m_SoldOutRoot = vGos[14];
		m_ItemName = Attribute.m_lstLabel[0];
		CheckAndAddComp<OtherPlayerSalePanelLogic>(vGos[15], true);
		lstBtns[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
		(lstBtns[1]).onClick.Clear();
		(lstBtns[1]).onClick.Add(new EventDelegate(SubBtnOnClick));
		(lstBtns[2]).onClick.Clear();
		(lstBtns[2]).onClick.Add(new EventDelegate(AddBtnOnClick));
		(lstBtns[3]).onClick.Clear();
		(lstBtns[3]).onClick.Add(new EventDelegate(MaxBtnOnClick));
		(lstBtns[4]).onClick.Clear();
		(lstBtns[4]).onClick.Add(new EventDelegate(TotalPriceBtnOnClick));
		(lstBtns[5]).onClick.Clear();
		(lstBtns[5]).onClick.Add(new EventDelegate(ReStallOnBtnOnClicl));
		(lstBtns[6]).onClick.Clear();
		(lstBtns[6]).onClick.Add(new EventDelegate(StallOffBtnOnClick));
		(lstBtns[7]).onClick.Clear();
		(lstBtns[7]).onClick.Add(new EventDelegate(PasswordBtnOnClick));
		(lstBtns[8]).onClick.Clear();
		(lstBtns[8]).onClick.Add(new EventDelegate(StallOnBtnOnClick));
		(lstBtns[9]).onClick.Clear();
		(lstBtns[9]).onClick.Add(new EventDelegate(CancelBtnOnClick));
		(lstBtns[10]).onClick.Clear();
		(lstBtns[10]).onClick.Add(new EventDelegate(StallOffBtnOnClick));
		(lstBtns[11]).onClick.Clear();
		(lstBtns[11]).onClick.Add(new EventDelegate(ItemCountBtnOnClick));
	}
	/// <summary>
	/// Subscribes to the init event, which builds the panel for a state value, and to the
	/// number-board event, which delivers the number the player entered.
	/// </summary>
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_InitAuctionItemTip, InitAuctionItemTip);
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ChoseNumBoard, ChoseNumBoard);

	}
	/// <summary>
	/// Unsubscribes the same two handlers; the pairs must stay in step with OnEnable.
	/// </summary>
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_InitAuctionItemTip, InitAuctionItemTip);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ChoseNumBoard, ChoseNumBoard);
	}
	/// <summary>
	/// Fills count, total and per-unit price from AuctionManager.CacheSMDAuctionItem, but only when
	/// the cached entry's guid matches the shown item. Otherwise the fields keep their previous
	/// values. Example: a Normal stack of 4 with a cached price of 10 gives a unit price of 2.5,
	/// shown as "2.50". BenYuan and JieYuan entries always count 1, so their unit price equals the
	/// total.
	/// </summary>
	void CalcPrice()
	{
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			Shark.SMDAuctionItem Item = GameManager.gameManager.AuctionManager.CacheSMDAuctionItem;
			if (Item != null)
			{
				// Normal entries get their guid through AuctionItemOperator.GetGuid, while the
				// other two kinds read it from the BenYuanItem or JieYuanItem sub-object.
				if (AuctionItemOperator.GetGuid(Item) == m_AuctionItem_Normal.ItemGuid)
				{
					m_nItemCount = m_AuctionItem_Normal.ItemCount;
					m_ItemCount.text = m_nItemCount.ToString();
					m_nItemTotalPrice = Item.Price;
					m_ItemTotalPrice.text = m_nItemTotalPrice.ToString();
					// Casting to float avoids integer division: 10 / 4 gives 2.5 rather than 2.
					m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
					SetOnePrice();
				}
			}
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			Shark.SMDAuctionItem Item2 = GameManager.gameManager.AuctionManager.CacheSMDAuctionItem;


			if (Item2 != null)
			{
				if (Item2.BenYuanItem.Guid == m_AuctionItem_BenYuan.Guid)
				{
					m_nItemCount = 1;
					m_ItemCount.text = m_nItemCount.ToString();
					m_nItemTotalPrice = Item2.Price;
					m_ItemTotalPrice.text = m_nItemTotalPrice.ToString();
					m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
					SetOnePrice();
				}
			}
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			Shark.SMDAuctionItem Item2 = GameManager.gameManager.AuctionManager.CacheSMDAuctionItem;


			if (Item2 != null)
			{
				if (Item2.JieYuanItem.Guid == m_AuctionItem_JieYuan.Guid)
				{
					m_nItemCount = 1;
					m_ItemCount.text = m_nItemCount.ToString();
					m_nItemTotalPrice = Item2.Price;
					m_ItemTotalPrice.text = m_nItemTotalPrice.ToString();
					m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
					SetOnePrice();
				}
			}
		}

	}

	/// <summary>
	/// Casts m_AuctionItem, the same object InitAuctionItemTip passes in, according to
	/// TipAuctionItemType. If the object is not of that kind, the cast leaves the typed field null.
	/// </summary>
	void ExChangeAuctionItem(object vAuctionItem)
	{
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			m_AuctionItem_BenYuan = null;
			m_AuctionItem_JieYuan = null;
			m_AuctionItem_Normal = m_AuctionItem as Games.Item.CItem;
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			m_AuctionItem_Normal = null;
			m_AuctionItem_JieYuan = null;
			m_AuctionItem_BenYuan = m_AuctionItem as SMDBenYuanItemUnit;

		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			m_AuctionItem_Normal = null;
			m_AuctionItem_BenYuan = null;
			m_AuctionItem_JieYuan = m_AuctionItem as SMDJieYuanItemUnit;

		}

	}
	/// <summary>
	/// Handler for Event_InitAuctionItemTip, where nType is the auction state. InitInspector must
	/// run first because every widget field used below is set there. With no tip item the method
	/// returns before m_AuctionState or the layout are touched. All three item controls and the
	/// name label are hidden, and then only the one for the current type is shown. An nType outside
	/// the six cases leaves the title and roots as they were.
	/// </summary>
	void InitAuctionItemTip(int nType)
	{
		InitInspector();
		m_AuctionItem = GameManager.gameManager.PlayerDataPool.TipAuctionItem;
		if (m_AuctionItem == null)
		{
			return;
		}
		ExChangeAuctionItem(m_AuctionItem);
		m_AuctionState = nType;
		m_ItemCtrl.gameObject.SetActive(false);
		m_ItemCtrl_BenYuan.gameObject.SetActive(false);
		m_ItemCtrl_JieYuan.gameObject.SetActive(false);
		m_ItemName.gameObject.SetActive(false);
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			m_ItemCtrl.gameObject.SetActive(true);
			m_ItemCtrl.ChangeItem(m_AuctionItem_Normal, Utils.GetBitNumOfItemShowTypeList(2704));
			m_ItemCtrl.SetBtnOnClickByAuction();

		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			// If no table row exists for the BenYuan Id, the BenYuan control and name label stay
			// hidden.
			Shark.Tab_BenYuanItemBase tab = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_AuctionItem_BenYuan.Id);
			if (tab != null)
			{
				m_ItemCtrl_BenYuan.gameObject.SetActive(true);
				m_ItemCtrl_BenYuan.ChangeItem(m_AuctionItem_BenYuan);
				m_ItemCtrl_BenYuan.SetButtonBtnOnClickByAuction();
				m_ItemName.gameObject.SetActive(true);
				m_ItemName.text = tab.Name;
				m_ItemName.color = Utils.GetColorByString(null, true, tab.Quality);
			}

		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			Shark.Tab_JieYuanBase tab = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_AuctionItem_JieYuan.Id);
			if (tab != null)
			{
				m_ItemCtrl_JieYuan.gameObject.SetActive(true);
				// Clears IsNew on the unit held in m_AuctionItem_JieYuan before handing it to the
				// control.
				m_AuctionItem_JieYuan.IsNew = false;
				m_ItemCtrl_JieYuan.ChangeItem(m_AuctionItem_JieYuan, true, false);
				m_ItemCtrl_JieYuan.SetBtnOnClick();

				m_ItemName.gameObject.SetActive(true);
				m_ItemName.text = tab.Name;
				m_ItemName.color = Utils.GetColorByString(null, true, tab.Quality);
			}
		}
		// Item and equip variants share title strings. They differ only at stall-on, where equip
		// hides the count buttons.
		switch (nType)
		{
			case (int)Games.GlobeDefine.EAuctionItemStateType.Type_OnStall_Item:
				{
					m_TipTitle.text = StrDictionary.GetClientDictionaryString(1662106);
					InitItemStallOn();
					break;
				}
			case (int)Games.GlobeDefine.EAuctionItemStateType.Type_OnStall_Equip:
				{

					m_TipTitle.text = StrDictionary.GetClientDictionaryString(1662106);
					InitEquipStallOn();
					break;
				}
			case (int)Games.GlobeDefine.EAuctionItemStateType.Type_OnSell_Item:
				{
					m_TipTitle.text = StrDictionary.GetClientDictionaryString(1662107);
					InitItemOnSell();
					break;
				}
			case (int)Games.GlobeDefine.EAuctionItemStateType.Type_OnSell_Equip:
				{
					m_TipTitle.text = StrDictionary.GetClientDictionaryString(1662107);
					InitEquipOnSell();
					break;
				}
			case (int)Games.GlobeDefine.EAuctionItemStateType.Type_SoldOut_Item:
				{
					m_TipTitle.text = StrDictionary.GetClientDictionaryString(1662108);
					InitItemSoldOut();
					break;
				}
			case (int)Games.GlobeDefine.EAuctionItemStateType.Type_SoldOut_Equip:
				{

					m_TipTitle.text = StrDictionary.GetClientDictionaryString(1662108);
					InitEquipSoldOut();
					break;
				}
		}

	}
	/// <summary>
	/// Returns the guid of whichever typed field is non-null, checked in the order Normal, BenYuan,
	/// JieYuan, or -1 when all are null. PasswordBtnOnClick uses it.
	/// </summary>
	private long GetGuid()
	{
		if (m_AuctionItem_Normal != null)
			return m_AuctionItem_Normal.ItemGuid;
		else if (m_AuctionItem_BenYuan != null)
			return m_AuctionItem_BenYuan.Guid;
		else if (m_AuctionItem_JieYuan != null)
			return m_AuctionItem_JieYuan.Guid;
		else
			return -1;
	}

	/// <summary>
	/// Stall-on layout with count buttons. The count starts at the full stack for Normal and at 1
	/// otherwise. The price is reset to 0 while the total label shows a dictionary string, so
	/// StallOnBtnOnClick refuses to list until a total of at least 2 is entered.
	/// </summary>
	void InitItemStallOn()//摆摊准备
	{
		m_StallOnRoot.SetActive(true);
		m_OnSellRoot.SetActive(false);
		m_SoldOutRoot.SetActive(false);
		m_CountAddBtn.SetActive(true);
		m_CountSubBtn.SetActive(true);
		m_CountMaxBtn.SetActive(true);
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			m_ItemCount.text = m_AuctionItem_Normal.ItemCount.ToString();
			m_nItemCount = m_AuctionItem_Normal.ItemCount;
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			m_ItemCount.text = "1";
			m_nItemCount = 1;
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			m_ItemCount.text = "1";
			m_nItemCount = 1;
		}
		m_ItemPrice.text = "0";
		m_nItemPrice = 0;
		m_ItemTotalPrice.text = StrDictionary.GetClientDictionaryString(1662109);
		m_nItemTotalPrice = 0;
	}

	/// <summary>
	/// Same setup as InitItemStallOn but with the count buttons hidden, so the count stays at the
	/// value set here.
	/// </summary>
	void InitEquipStallOn()
	{
		m_StallOnRoot.SetActive(true);
		m_OnSellRoot.SetActive(false);
		m_SoldOutRoot.SetActive(false);
		m_CountAddBtn.SetActive(false);
		m_CountSubBtn.SetActive(false);
		m_CountMaxBtn.SetActive(false);
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			m_ItemCount.text = m_AuctionItem_Normal.ItemCount.ToString();
			m_nItemCount = m_AuctionItem_Normal.ItemCount;
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			m_ItemCount.text = "1";
			m_nItemCount = 1;
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			m_ItemCount.text = "1";
			m_nItemCount = 1;
		}
		m_ItemPrice.text = "0";
		m_nItemPrice = 0;
		m_ItemTotalPrice.text = StrDictionary.GetClientDictionaryString(1662109);
		m_nItemTotalPrice = 0;
	}

	/// <summary>
	/// On-sell layout with no count buttons; CalcPrice copies the listed values from the cached
	/// entry.
	/// </summary>
	void InitItemOnSell()//销售中
	{
		m_StallOnRoot.SetActive(false);
		m_OnSellRoot.SetActive(true);
		m_SoldOutRoot.SetActive(false);
		m_CountAddBtn.SetActive(false);
		m_CountSubBtn.SetActive(false);
		m_CountMaxBtn.SetActive(false);
		CalcPrice();
	}

	/// <summary>
	/// Same as InitItemOnSell; equip and item states behave alike here.
	/// </summary>
	void InitEquipOnSell()//销售中
	{
		m_StallOnRoot.SetActive(false);
		m_OnSellRoot.SetActive(true);
		m_SoldOutRoot.SetActive(false);
		m_CountAddBtn.SetActive(false);
		m_CountSubBtn.SetActive(false);
		m_CountMaxBtn.SetActive(false);
		CalcPrice();
	}

	/// <summary>
	/// Sold-out layout with no count buttons; the values again come from CalcPrice.
	/// </summary>
	void InitItemSoldOut()//出售完毕
	{
		m_StallOnRoot.SetActive(false);
		m_OnSellRoot.SetActive(false);
		m_SoldOutRoot.SetActive(true);
		m_CountAddBtn.SetActive(false);
		m_CountSubBtn.SetActive(false);
		m_CountMaxBtn.SetActive(false);
		CalcPrice();
	}
	/// <summary>
	/// Same as InitItemSoldOut.
	/// </summary>
	void InitEquipSoldOut()//出售完毕
	{

		m_StallOnRoot.SetActive(false);
		m_OnSellRoot.SetActive(false);
		m_SoldOutRoot.SetActive(true);
		m_CountAddBtn.SetActive(false);
		m_CountSubBtn.SetActive(false);
		m_CountMaxBtn.SetActive(false);
		CalcPrice();
	}


	/// <summary>
	/// Formats the unit price. Values below 1 show "&lt;1". A value whose default text contains a
	/// dot shows two decimals, so 2.5 becomes "2.50". Whole values such as 3 show as "3".
	/// </summary>
	void SetOnePrice()
	{
		if (m_nItemPrice < 1)
		{//小于1不显示小数点后的数
			m_ItemPrice.text = "<1";
		}
		else
		{
			if (m_nItemPrice.ToString().Contains("."))
			{
				m_ItemPrice.text = m_nItemPrice.ToString("f2");
			}
			else
			{
				m_ItemPrice.text = m_nItemPrice.ToString();
			}
		}
	}

	/// <summary>
	/// Raises the count by one while keeping the total, so the unit price falls. For example, a
	/// total of 100 with count 3 becoming 4 gives 25. For Normal the ceiling is the stack size. For
	/// BenYuan and JieYuan a count of 1 shows the tip instead of incrementing.
	/// </summary>
	public void AddBtnOnClick()
	{
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			if (m_nItemCount == m_AuctionItem_Normal.ItemCount)
			{
				MessageTipManager.ShowTips(3304);
			}
			else
			{
				m_nItemCount++;
				m_ItemCount.text = m_nItemCount.ToString();
				m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
				SetOnePrice();
			}
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			if (m_nItemCount == 1)
			{
				MessageTipManager.ShowTips(3304);
			}
			else
			{
				m_nItemCount++;
				m_ItemCount.text = m_nItemCount.ToString();
				m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
				SetOnePrice();
			}
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			if (m_nItemCount == 1)
			{
				MessageTipManager.ShowTips(3304);
			}
			else
			{
				m_nItemCount++;
				m_ItemCount.text = m_nItemCount.ToString();
				m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
				SetOnePrice();
			}
		}
	}
	/// <summary>
	/// Lowers the count by one with a floor of 1 for every type, so the divisor never reaches 0. A
	/// total of 100 going from count 4 to 3 gives 33.33.
	/// </summary>
	public void SubBtnOnClick()
	{
		if (m_nItemCount == 1)
		{
			MessageTipManager.ShowTips(3305);
		}
		else
		{
			m_nItemCount--;
			m_ItemCount.text = m_nItemCount.ToString();
			m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
			SetOnePrice();
		}
	}

	/// <summary>
	/// Jumps straight to the stack size for Normal, or to 1 for the other kinds, and recomputes the
	/// unit price.
	/// </summary>
	public void MaxBtnOnClick()
	{
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			m_nItemCount = m_AuctionItem_Normal.ItemCount;
			m_ItemCount.text = m_nItemCount.ToString();
			m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
			SetOnePrice();
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			m_nItemCount = 1;
			m_ItemCount.text = m_nItemCount.ToString();
			m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
			SetOnePrice();
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			m_nItemCount = 1;
			m_ItemCount.text = m_nItemCount.ToString();
			m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
			SetOnePrice();
		}
	}
	/// <summary>
	/// Opens the number board at y 27, bound to the total label, in stall-on and sold-out states
	/// only; in on-sell states only the sound plays. ChoseNumBoard later reads this y value to know
	/// the total is being edited.
	/// </summary>
	public void TotalPriceBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
		if (m_AuctionState == (int)Games.GlobeDefine.EAuctionItemStateType.Type_OnStall_Item ||			//未摆摊
			m_AuctionState == (int)Games.GlobeDefine.EAuctionItemStateType.Type_OnStall_Equip ||
			m_AuctionState == (int)Games.GlobeDefine.EAuctionItemStateType.Type_SoldOut_Item ||		//已出售
			m_AuctionState == (int)Games.GlobeDefine.EAuctionItemStateType.Type_SoldOut_Equip)
		{
			m_NumBoard.transform.localPosition = new Vector3(-135f, 27.0f, 0.0f);
			m_NumBoard.gameObject.SetActive(true);
			m_NumBoard.mLabel = m_ItemTotalPrice;
			m_NumBoard.Num = m_nItemTotalPrice;
		}

	}
	/// <summary>
	/// Opens the number board at y 190, bound to the count label, only in the Type_OnStall_Item
	/// state; the sound plays in every state.
	/// </summary>
	public void ItemCountBtnOnClick()
	{
		if (m_AuctionState == (int)Games.GlobeDefine.EAuctionItemStateType.Type_OnStall_Item) //未摆摊
		{
			m_NumBoard.transform.localPosition = new Vector3(-135f, 190.0f, 0.0f);
			m_NumBoard.gameObject.SetActive(true);
			m_NumBoard.mLabel = m_ItemCount;
			m_NumBoard.Num = m_nItemCount;
		}
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
	}

	/// <summary>
	/// Handler for Event_ChoseNumBoard. A board at y 27 sets the total price. Any other position
	/// sets the count: Normal is clamped to between 1 and the stack size, BenYuan is forced to 1,
	/// and JieYuan keeps its count. Example: a stack of 5 with 8 entered becomes 5, and a total of
	/// 100 then gives a unit price of 20.
	/// </summary>
	void ChoseNumBoard(int nNum)
	{
		if (m_NumBoard.transform.localPosition.y == 27.0)
		{
			m_nItemTotalPrice = nNum;
			m_ItemTotalPrice.text = m_nItemTotalPrice.ToString();
		}
		else
		{
			if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
			{
				if (nNum >= m_AuctionItem_Normal.ItemCount)
				{
					nNum = m_AuctionItem_Normal.ItemCount;
				}

				if (nNum <= 1)
				{
					nNum = 1;
				}
				m_nItemCount = nNum;
				m_ItemCount.text = m_nItemCount.ToString();
			}
			else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
			{
				if (nNum >= 1)
				{
					nNum = 1;
				}

				if (nNum <= 1)
				{
					nNum = 1;
				}
				m_nItemCount = nNum;
				m_ItemCount.text = m_nItemCount.ToString();
			}
		}

		m_nItemPrice = (float)m_nItemTotalPrice / (float)m_nItemCount;
		SetOnePrice();
	}

	/// <summary>
	/// Rejects a total below 2 with an error sound and tip. Otherwise it lists the current typed
	/// item with count, total and an empty password string, and then closes the panel.
	/// </summary>
	public void StallOnBtnOnClick()
	{
		if (m_nItemTotalPrice < 2)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
			MessageTipManager.ShowTips(1662110);
		}
		else
		{
			if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
			{
				AuctionItemOperator.StallOn(m_AuctionItem_Normal.ItemGuid, m_nItemCount, m_nItemTotalPrice, string.Empty);
			}
			else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
			{
				AuctionItemOperator.StallOn(m_AuctionItem_BenYuan.Guid, m_nItemCount, m_nItemTotalPrice, string.Empty);
			}
			else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
			{
				AuctionItemOperator.StallOn(m_AuctionItem_JieYuan.Guid, m_nItemCount, m_nItemTotalPrice, string.Empty);
			}
			CloseUIBtnOnClick();
		}
	}
	/// <summary>
	/// Requires VipLvl of at least 4 and a total of at least 2. It then opens the password UI and,
	/// in the open callback, fires Event_OnAuctionPasswordUIOpen with guid, count, total and a
	/// final 0. The guid is captured now, while count and total are read when the callback runs.
	/// </summary>
	public void PasswordBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);

		if (GameManager.gameManager.PlayerDataPool.VipLvl < 4)
		{
			MessageTipManager.ShowTips(1662111);
		}
		else
		{
			if (m_nItemTotalPrice < 2)
			{
				GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
				MessageTipManager.ShowTips(1662110);
			}
			else
			{
				long lGuid = GetGuid();
				UIManager.ShowUI((int)EUIID.Auction_Password, (bool bSync, object[] vParams) =>
				{
					CEventManager.Instance.FireEvent(EEventType.Event_OnAuctionPasswordUIOpen, lGuid, m_nItemCount, m_nItemTotalPrice, 0);
				});
			}
		}
	}
	/// <summary>
	/// Re-lists using the cached server entry. If that entry has a password, it opens the password
	/// UI with guid, item id, total and a final 1, where PasswordBtnOnClick passes count and 0.
	/// Without a password, it calls ReStallOn with guid, item id and the new total, then closes the
	/// panel. A total below 2 is refused first.
	/// </summary>
	public void ReStallOnBtnOnClicl()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
		if (m_nItemTotalPrice < 2)
		{
			GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
			MessageTipManager.ShowTips(1662110);
		}
		else
		{
			if (GameManager.gameManager.AuctionManager.CacheSMDAuctionItem.PasswordSpecified)
			{
				long lGuid = AuctionItemOperator.GetGuid(GameManager.gameManager.AuctionManager.CacheSMDAuctionItem);
				int nItemId = AuctionItemOperator.GetItemId(GameManager.gameManager.AuctionManager.CacheSMDAuctionItem);
				UIManager.ShowUI((int)EUIID.Auction_Password, (bool bSync, object[] vParams) =>
				{
					CEventManager.Instance.FireEvent(EEventType.Event_OnAuctionPasswordUIOpen, lGuid, nItemId, m_nItemTotalPrice, 1);
				});
			}
			else
			{
				if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
				{
					AuctionItemOperator.ReStallOn(m_AuctionItem_Normal.ItemGuid, m_AuctionItem_Normal.ItemId, m_nItemTotalPrice, string.Empty);
				}
				else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
				{
					AuctionItemOperator.ReStallOn(m_AuctionItem_BenYuan.Guid, m_AuctionItem_BenYuan.Id, m_nItemTotalPrice, string.Empty);
				}
				else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
				{
					AuctionItemOperator.ReStallOn(m_AuctionItem_JieYuan.Guid, m_AuctionItem_JieYuan.Id, m_nItemTotalPrice, string.Empty);
				}
				CloseUIBtnOnClick();
			}
		}
	}
	/// <summary>
	/// Withdraws the listing by guid for the current type and closes the panel; two buttons lead
	/// here.
	/// </summary>
	public void StallOffBtnOnClick()
	{
		if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.Normal)
		{
			AuctionItemOperator.StallOff(m_AuctionItem_Normal.ItemGuid);
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.BenYuan)
		{
			AuctionItemOperator.StallOff(m_AuctionItem_BenYuan.Guid);
		}
		else if (GameManager.gameManager.AuctionManager.TipAuctionItemType == EAuctionItemType.JieYuan)
		{
			AuctionItemOperator.StallOff(m_AuctionItem_JieYuan.Guid);
		}

		CloseUIBtnOnClick();
	}
	/// <summary>
	/// Plays the close sound and closes the AuctionItemTip UI; the listing actions above also end
	/// here.
	/// </summary>
	public void CloseUIBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1.0f);
		UIManager.CloseUI((int)EUIID.AuctionItemTip);
	}

	/// <summary>
	/// Closes the same UI as CloseUIBtnOnClick but plays a different sound; button 9 is wired to
	/// it.
	/// </summary>
	private void CancelBtnOnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
		UIManager.CloseUI((int)EUIID.AuctionItemTip);
	}
}
