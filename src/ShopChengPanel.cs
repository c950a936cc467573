/*
 * Runs a tabbed in-game shop panel: a tab click sends a goods request for that tab's shop id, and
 * the Event_ShopCheng reply rebuilds the grid of goods entries and selects one automatically.
 * Selecting an entry fills the detail area and sets the shared purchase state (mBuyItemId,
 * LimitCountNum, OnePayGold, PayItemNum, BuyItemMoneyType). The plus/minus buttons and the numeric
 * keyboard edit that state, and the buy button checks it before sending a CG_ShopBuy_Ask. Server
 * replies come back as events for buy results, refresh results and currency changes, and they
 * update the entries and labels in place. Awake must run first, because it wires the UI and fills
 * the tab-to-shop-id list that every tab click indexes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using UnityEngine;
using Shark;
using Games.Item;
using System.Text;
using Common;

public class ShopChengPanel : ComponentBase
{
	/// <summary>
	/// Awake replaces this with a new two-element array taken from the attribute list, so any value
	/// set in the inspector is overwritten.
	/// </summary>
	public UIAtlas[] m_Atlas = null;//0:UI1 1: Icon
	private List<ShopGoodsInfo> mListShopInfo = new List<ShopGoodsInfo>();
	/// <summary>
	/// Unit price after discount, computed as Price * Discount / 10 with integer division: Price 95
	/// with Discount 8 gives 760 / 10 = 76.
	/// </summary>
	private int OnePayGold = 0;
	/// <summary>
	/// Quantity to buy for the selected goods. A new selection sets it to 1 if the goods can be
	/// bought and to 0 if not; plus, minus, keyboard and buy-result handling then adjust it.
	/// </summary>
	private int PayItemNum = 0;
	/// <summary>
	/// Currency of the selected goods; it stays -1 until an entry has been selected, and
	/// OnClickPlusMoneyBtn does nothing while it is -1.
	/// </summary>
	private int BuyItemMoneyType = -1;
	/// <summary>
	/// Remaining purchasable count of the selected goods, copied from ShopGoodsInfo.Count. The
	/// checks treat -1 as unlimited and 0 as sold out; -2 is only the value before any selection.
	/// </summary>
	private int LimitCountNum = -2;
	/// <summary>
	/// GoodsId of the selected entry. It is parsed back from the entry GameObject's name, which
	/// AddShopItemPref sets to the GoodsId.
	/// </summary>
	private int mBuyItemId = 0;
	/// <summary>
	/// Owned amount minus cost, set by SendBuyMsg when gold or bind gold runs short, so it is
	/// negative there: owning 50 against a cost of 228 gives -178.
	/// </summary>
	private long lostMoney = 0;
	/// <summary>
	/// GoodsId whose details are currently shown. SetShopTypeStartState resets it to -1, so the
	/// first click after a new goods list takes the full selection path instead of the increment
	/// path.
	/// </summary>
	private int lastOpenClickItemId = -1;
	private bool OpenType1Click = false;
	/// <summary>
	/// Counts from 1 up to below this value get a day or week badge in SetShopItemSoldOutSymble,
	/// and counts up to this value show the limit text in SetShopItemNameAndDesc. GetBuyKeyBoardNum
	/// treats counts above it like -1.
	/// </summary>
	private const int ShopCountLimit = 900000; //最大不限购买数
	/// <summary>
	/// GoodsId divided by this gives the shop type row id: GoodsId 3000012 gives type 3.
	/// </summary>
	private const int SHOP_TYPE_MOD = 1000000;
    private string mLabelRedColor;
    private string mLabelNorClolor;
    /// <summary>
    /// Day, hour and minute unit strings, appended after the numbers in the Day format of
    /// SetRefreshBtn.
    /// </summary>
    private string m_Tian;
    private string m_Shi;
    private string m_Fen;
    public GameObject m_ShopBuy = null;
	public GameObject m_GemBtn = null;
	public GameObject m_StrMatialBtn = null;
	public GameObject m_LimitBuyBtn = null;
	public GameObject m_ShangCheng = null;
    private GameObject mLastClickedBtn = null;
	public GameObject m_GridCheng = null;
	public Transform m_GridChengTr = null;
	public GameObject m_ShopItem = null;
	public GameObject m_Item = null;
	public GameObject m_PriceChange = null;
	public GameObject m_Default = null;

	public GameObject m_Money = null;
	public GameObject m_BuyKeyBoard = null;
	public GameObject m_BuyKeyBoardPref = null;
	/// <summary>
	/// Keyboard instance created from m_BuyKeyBoardPref on the first BuyNumInputButton call; after
	/// that it is only shown and hidden.
	/// </summary>
	private GameObject mbuyKeyBoard = null;
	public GameObject m_BuyInputNum = null;
	public UILabel limitCount = null;
    public UILabel leftBuyCount = null;
    public GameObject m_ShopRefresh = null;
    private GameObject mLastClickedKeyNum = null;
    /// <summary>
    /// Digits typed so far in the current keyboard session. GetBuyKeyBoardNum appends to it, and
    /// submit, mash click or backspacing to zero set it back to null.
    /// </summary>
    private string mbuyNumInput;
    /// <summary>
    /// Row 1 of Tab_ShopClass, loaded in InitPanel; its TypeIDList supplies the four tab shop ids.
    /// </summary>
    private Tab_ShopClass vTabShopClass;
    private Tab_ShopType shoptype;

    public Transform m_ShopItemDisplayRoot;
    public GameObject m_ItemList = null;
    public GameObject m_CItemSquareSmall = null;

    /// <summary>
    /// Empty node created in Awake and passed, together with the grid, to NGUITools.HideChildren
    /// and GetChild when entries are hidden and reused across goods lists.
    /// </summary>
    private GameObject itemRoot01;

    /// <summary>
    /// The single large item display in the detail area, instantiated once in Awake from
    /// m_CItemSquareSmall and then refilled by SetShopItemNameAndDesc.
    /// </summary>
    private UIItemCtrl shopItemDisplay;
    public UILabel m_ShopItemDisplayNameLab;
    /// <summary>
    /// Current and previous selected entries; ChangeClickedShopItemHoverState moves the SpriteHover
    /// highlight from the previous one to the current one.
    /// </summary>
    private GameObject curOpenClickItem = null;
	private GameObject lastOpenClickItem = null;

	/// <summary>
	/// Gates plus, minus, keyboard and buy handling. It is set once an entry is selected and
	/// cleared when a new goods list arrives.
	/// </summary>
	private bool HaveClickedBuyItem = false;
	/// <summary>
	/// Derived from LimitCountNum != 0 by SetHaveEnoughItemToBuyState, so a remaining count of 0
	/// blocks buying.
	/// </summary>
	private bool HaveEnoughItemToBuy = false;
	/// <summary>
	/// Player money object cached in Awake; every balance read and balance label uses it.
	/// </summary>
	private PlayerData.MONEY m_money;
	private long m_bindMoney = 0;
	private long m_UnbindMoney = 0;
	private int m_yuanbaoMoney = 0;
	private int m_vitalityMoney = 0;
	/// <summary>
	/// Pending external request to open the shop on a given item. ExItemId is compared with each
	/// entry's ItemId label in SetExBuyShopItemClick, which clears the flag when it finds a match.
	/// </summary>
	private bool ExHaveStart = false;
	private int ExItemId = -1;
    private GameObject m_LimitRedPoint = null;
    private GameObject m_BuyBtnRedPoint = null;

    /// <summary>
    /// Display bit numbers for the normal and diamond variants, for grid entries and for the detail
    /// display, computed once in Awake and passed to UIItemCtrl.ChangeItem.
    /// </summary>
    private int m_ShopPrefDetailCItemBitNum = 0;
    private int m_ShopDisplayCItemBitNum = 0;
    private int m_ShopPrefDetailDiamondCItemBitNum = 0;
    private int m_ShopDisplayDiamondCItemBitNum = 0;

    private string m_DayBuy;
    private string m_WeedkBuy;

	/// <summary>
	/// Shop id last requested. It starts at -1, so the first tab click always sends a request;
	/// clicking the tab that is already current sends nothing.
	/// </summary>
	int mShopId = -1;

	/// <summary>
	/// Maps tab index 0 to 3 to a shop type id, filled by SetBtnLabel in the order of TypeIDList.
	/// </summary>
	List<int> ShopClassList = new List<int>();

	/// <summary>
	/// Binds fields to fixed positions in the attribute lists, so the prefab's object and button
	/// order must match these indices. The plus and minus buttons get a RepeatPressEventTrigger for
	/// repeated presses and also a plain onClick. InitPanel runs before any tab can be clicked, and
	/// the method ends with an explicit OnEnable call that registers the event listeners.
	/// </summary>
	public override void Awake ()
	{

        m_Tian = Utils.Day;
        m_Shi = Utils.Hour2;
        m_Fen = Utils.Minute2;
        m_DayBuy = StrDictionary.GetClientDictionaryString (2020014);
        m_WeedkBuy = StrDictionary.GetClientDictionaryString (2020006);
        AttributeList temAttrList = GetAttrList ();
		m_Atlas = new UIAtlas[2];
		m_Atlas [0] = temAttrList.m_lstGameObj [0].GetComponent<UIAtlas> ();
		m_Atlas [1] = temAttrList.m_lstGameObj [1].GetComponent<UIAtlas> ();
		m_ShopBuy = temAttrList.m_lstGameObj [2];
		m_GemBtn = temAttrList.m_lstGameObj [3];
		m_StrMatialBtn = temAttrList.m_lstGameObj [4];
		m_LimitBuyBtn = temAttrList.m_lstGameObj [5];
		m_ShangCheng = temAttrList.m_lstGameObj [6];
		m_GridCheng = temAttrList.m_lstGameObj [7];
		m_GridChengTr = m_GridCheng.transform;
		m_ShopItem = temAttrList.m_lstGameObj [8];
        m_Item = temAttrList.m_lstGameObj [9];
		m_PriceChange = temAttrList.m_lstGameObj [10];
		m_Default = temAttrList.m_lstGameObj [11];

		m_Money = temAttrList.m_lstGameObj [12];
		m_BuyKeyBoard = temAttrList.m_lstGameObj [13];
		m_BuyKeyBoardPref = temAttrList.m_lstGameObj [14];
		m_BuyInputNum = temAttrList.m_lstGameObj [15];
		limitCount = temAttrList.m_lstGameObj [16].GetComponent<UILabel>();
		leftBuyCount = temAttrList.m_lstGameObj [17].GetComponent<UILabel>();

        m_ShopItemDisplayRoot = temAttrList.m_lstGameObj[18].transform;
        m_ItemList = temAttrList.m_lstGameObj[19];
        m_ShopItemDisplayNameLab = temAttrList.m_lstGameObj[20].GetComponent<UILabel>();

        m_ShopRefresh = temAttrList.m_lstGameObj[21];
        m_CItemSquareSmall = temAttrList.m_lstGameObj[22];
        // Holding this button fires OnclickPlusButton repeatedly through the trigger's onPress.
        GameObject mPlusBtn = temAttrList.m_lstGameObj[23];
        RepeatPressEventTrigger PlusTrigger = this.CheckAndAddComp<RepeatPressEventTrigger>(mPlusBtn);
		PlusTrigger.onPress.AddListener(OnclickPlusButton);
        GameObject mMinusBtn = temAttrList.m_lstGameObj[24];
        RepeatPressEventTrigger Minustrigger = this.CheckAndAddComp<RepeatPressEventTrigger>(mMinusBtn);
		Minustrigger.onPress.AddListener(OnClickMinusButton);

        m_LimitRedPoint = temAttrList.m_lstGameObj[25];
        m_BuyBtnRedPoint = temAttrList.m_lstGameObj[26];

        temAttrList.m_lstUIButton [0].onClick.Add (new EventDelegate (LimitBuybtnClick));
		temAttrList.m_lstUIButton [1].onClick.Add (new EventDelegate (ShopGemBtnClick));
		temAttrList.m_lstUIButton [2].onClick.Add (new EventDelegate (StrMatialBtnClick));
		temAttrList.m_lstUIButton [3].onClick.Add (new EventDelegate (VipBuyBtnClick));
        temAttrList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickRefreshBtn));
        temAttrList.m_lstUIButton [5].onClick.Add (new EventDelegate (BuyNumInputButton, temAttrList.m_lstUIButton [0].gameObject));
		temAttrList.m_lstUIButton [6].onClick.Add (new EventDelegate (OnclickPlusButton));
        temAttrList.m_lstUIButton[7].onClick.Add(new EventDelegate(OnClickMinusButton));
        temAttrList.m_lstUIButton [8].onClick.Add (new EventDelegate (OnClickBuyButton));

        // Bit numbers are looked up once here instead of on every entry refresh.
        m_ShopPrefDetailCItemBitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowTypeOnList.ShopPrefDetail);
        m_ShopDisplayCItemBitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowTypeOnList.ShopDisplay);
        m_ShopPrefDetailDiamondCItemBitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowTypeOnList.ShopPrefDetailDiamond);
        m_ShopDisplayDiamondCItemBitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowTypeOnList.ShopDisplayDiamond);
       
        // Created only if missing, then used as the pool node for grid entries.
        if (itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode (this.gameObject); 
        // Only one detail display is instantiated; every later selection reuses it through
        // ChangeItem.
        var goTemp1 = NGUITools.AddChild (m_ShopItemDisplayRoot.gameObject, m_CItemSquareSmall);
        goTemp1.SetActive (true);
        shopItemDisplay = this.CheckAndAddComp<UIItemCtrl> (goTemp1);

		m_money = GameManager.gameManager.PlayerDataPool.Money;

		// Must run before any OnClickBtn, which indexes ShopClassList.
		InitPanel ();
		OnEnable ();
	}

	/// <summary>
	/// Registers each server and keyboard event handler; every registration must have a matching
	/// UnRegisterEvent with the same generic signature in OnDisable.
	/// </summary>
	public override void OnEnable ()
	{
		CEventManager.Instance.RegisterEvent<List<ShopGoodsInfo>> (EEventType.Event_ShopCheng, InitShopInfo);
		CEventManager.Instance.RegisterEvent<int> (EEventType.Event_ExShopBuy, OnExShopBuy);
		CEventManager.Instance.RegisterEvent<bool, int, int, int> (EEventType.Event_ShopBuy, ShowBoughtItem); //购买成功或失败
		CEventManager.Instance.RegisterEvent<int> (EEventType.Event_ShopRefresh, ShowRefreshResult);
		CEventManager.Instance.RegisterEvent<int> (EEventType.Event_ChangeTabToShopMoney, SetBuyMoneyLabelByType);
		CEventManager.Instance.RegisterEvent<int> (EEventType.Event_ExShopOpen, OnExShopOpen);
		CEventManager.Instance.RegisterEvent<int, EKeyBoardType> (EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
		CEventManager.Instance.RegisterEvent<EKeyBoardType> (EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
		CEventManager.Instance.RegisterEvent<EKeyBoardType> (EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShopTypeBtnList, Init);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShopRedPoint, SetRedPoint);
    }

	/// <summary>
	/// Removes exactly the handlers that OnEnable added.
	/// </summary>
	public override void OnDisable ()
	{
		CEventManager.Instance.UnRegisterEvent<List<ShopGoodsInfo>> (EEventType.Event_ShopCheng, InitShopInfo);
		CEventManager.Instance.UnRegisterEvent<int> (EEventType.Event_ExShopBuy, OnExShopBuy);
		CEventManager.Instance.UnRegisterEvent<bool, int, int, int> (EEventType.Event_ShopBuy, ShowBoughtItem); //购买成功或失败
		CEventManager.Instance.UnRegisterEvent<int> (EEventType.Event_ShopRefresh, ShowRefreshResult);
		CEventManager.Instance.UnRegisterEvent<int> (EEventType.Event_ChangeTabToShopMoney, SetBuyMoneyLabelByType);
		CEventManager.Instance.UnRegisterEvent<int> (EEventType.Event_ExShopOpen, OnExShopOpen);
		CEventManager.Instance.UnRegisterEvent<int, EKeyBoardType> (EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
		CEventManager.Instance.UnRegisterEvent<EKeyBoardType> (EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
		CEventManager.Instance.UnRegisterEvent<EKeyBoardType> (EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShopTypeBtnList, Init);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShopRedPoint, SetRedPoint);

    }

	/// <summary>
	/// Calls OnDisable so the handlers are removed even if the object is destroyed while enabled.
	/// </summary>
	public override void OnDestroy ()
	{
		OnDisable ();
	}

    /// <summary>
    /// Only shop type 0 starts the deferred default-tab logic; other values are ignored.
    /// </summary>
    void Init(int shopType)
    {
        if (shopType == 0)
        {
            AddAndProcessCoroutine(Delay());
        }
    }

    /// <summary>
    /// Waits until the end of the frame, then opens a default tab only if no external open has set
    /// ExHaveStart and no goods list has arrived. The cached UI info is removed after it is read,
    /// so it applies once: -99 opens the gem tab, and any other value opens the limit-buy tab.
    /// </summary>
    IEnumerator Delay()
    {
        yield return new WaitForEndOfFrame();
        if (!ExHaveStart && mListShopInfo.Count == 0)
        {
            int info = UIManager.GetCacheUIInfo();
            UIManager.RemoveCacheUIInfo();
            if (info == -99)
            {
                OnClickShopGemBtn();
            }
            else
            {
                OnClickLimitBuyBtn();
            }
        }
       
    }

    /// <summary>
    /// On a missing row it logs and returns, leaving ShopClassList empty and the tab labels unset.
    /// </summary>
    void InitPanel ()
	{
		vTabShopClass = DataInstance<Tab_ShopClass>.Instance.GetDataById (1);
		if (vTabShopClass == null) {
			LogModule.ErrorLog ("shopclass error");
			return;
		}
		SetBtnLabel ();
	}

	/// <summary>
	/// type is a tab index from 0 to 3. The goods request goes out at once, and the item list stays
	/// hidden until InitShopInfo shows it again when the reply arrives.
	/// </summary>
	public void OnClickBtn (int type)
	{
		if (mShopId == ShopClassList [type])
			return;
		mShopId = ShopClassList [type];
		CG_RequestShopGoods temGoods = new CG_RequestShopGoods ();
		temGoods.ShopId = mShopId;
		NetworkSystem.Instance.SendMessage (temGoods);
		SetBtnBg (type);
		m_ItemList.SetActive(false);
    } 

	/// <summary>
	/// Tab index 0 is the limit-buy tab, 1 gem, 2 StrMatial and 3 VIP. The OnClick variants carry
	/// no sound and are called from code paths such as Delay and OnExShopOpen.
	/// </summary>
	public void OnClickLimitBuyBtn ()
	{
        OnClickBtn (0);
    }

    /// <summary>
    /// The Click variants bound to buttons play the click sound first and then switch tab.
    /// </summary>
    public void LimitBuybtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        OnClickLimitBuyBtn();
    }


    public void OnClickShopGemBtn ()
	{
		OnClickBtn (1);
	}

    public void ShopGemBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        OnClickShopGemBtn();
    }


    public void OnClickStrMatialBtn ()
	{
		OnClickBtn (2);
	}

    public void StrMatialBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        OnClickStrMatialBtn();
    }

    public void OnClickVipBuyBtn ()
	{
		OnClickBtn (3);
	}

    public void VipBuyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        OnClickVipBuyBtn();
    }

    /// <summary>
    /// Assumes TypeIDList has at least four entries and m_ShangCheng at least four children. It
    /// appends to ShopClassList, so it runs once, from InitPanel.
    /// </summary>
    private void SetBtnLabel ()
	{
		int count = 4;
        for (int i = 0; i < count; ++i) {
            Tab_ShopType temDate = DataInstance<Tab_ShopType>.Instance.GetDataById (vTabShopClass.TypeIDList[i]);
			
			// The id is added even when its Tab_ShopType row is missing, which keeps list index
			// and tab index aligned.
			ShopClassList.Add (vTabShopClass.TypeIDList [i]);
			
			
			if (temDate != null) {
				Transform child = m_ShangCheng.transform.GetChild (i);
				child.Find ("ActivityBtn/Label").GetComponent<UILabel> ().text = temDate.Name;
				child.Find ("InactiveBtn/Label").GetComponent<UILabel> ().text = temDate.Name;
			}
        }
    }

    /// <summary>
    /// Activates ActivityBtn on the chosen tab and InactiveBtn on the other three.
    /// </summary>
    private void SetBtnBg (int shopType)
	{
        for (int i = 0; i < 4; i++) {
            Transform child = m_ShangCheng.transform.GetChild (i);

			if (shopType == i) {

				child.Find ("ActivityBtn").gameObject.SetActive (true);
				child.Find ("InactiveBtn").gameObject.SetActive (false);
			} else {
				child.Find ("ActivityBtn").gameObject.SetActive (false);
				child.Find ("InactiveBtn").gameObject.SetActive (true);
			}
		}
	}

	/// <summary>
	/// The argument packs an item id and a path index as id * 10 + index: 123456 gives item 12345
	/// and path index 6. Path types 1 to 4 select tab index 0 to 3 and type 11 selects the VIP tab.
	/// ExHaveStart is set even for other types, but not when the lookup fails.
	/// </summary>
	private void OnExShopBuy (int itemId)
	{
        if(!gameObject.activeSelf) return;  

        ExItemId = itemId / 10;
		int temType = 0;
		temType = GetShopTypeId(itemId);
		if(temType == -1)
		{
			return;
		}
		switch(temType)
		{
		case 1:
		case 2:
		case 3:
		case 4:
			{
				OnClickBtn(temType - 1);
				break;
			}
		case 11:
			{
				OnClickVipBuyBtn();
				break;
			}
		default:
			break;
		}
		ExHaveStart = true;
	}
	/// <summary>
	/// Resolves the item's get-path row through the path index (itemId % 10) and returns
	/// ParamList[4] as the shop type. ParamList[5], when not -1, replaces ExItemId as the item to
	/// preselect. A missing row at any step returns -1.
	/// </summary>
	private int GetShopTypeId(int itemId)
	{
		Tab_CommonItem temItemTable = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId / 10);
		if (temItemTable != null) 
		{
			int PathId = 0;

			Tab_GetPathInfo temPathInfoTable = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(temItemTable.GetPathID);
            if (temPathInfoTable == null) {
                LogModule.ErrorLog ("get pathInfo error");
    			return -1;
    		}
			PathId = temPathInfoTable.GetPathInfoIDList [itemId % 10];
			Tab_GetPathBase temPathBaseTable = DataInstance<Tab_GetPathBase>.Instance.GetDataById (PathId);
			
			if (temPathBaseTable == null) {
				LogModule.ErrorLog ("get pathBase error");
				return -1;
			}
			if(temPathBaseTable.ParamList[5] != -1)
			{
				ExItemId = temPathBaseTable.ParamList[5];
			}
			return temPathBaseTable.ParamList[4];
			
		} else
			return -1;
	}

	/// <summary>
	/// Maps an EShopType value to its tab and marks an external open so that Delay will not also
	/// pick a default tab.
	/// </summary>
	private void OnExShopOpen (int mShopBaseId)
	{
        if(!gameObject.activeSelf) return;  

        switch (mShopBaseId) {
		case (int)EShopType.DiamondShop://DiamondShop:
			OnClickShopGemBtn ();
			break;
		case (int)EShopType.StrMatialShop://StrMatialShop
			OnClickStrMatialBtn ();
			break;
		case (int)EShopType.LimitBuyShop://LimitBuyShop
			OnClickLimitBuyBtn ();
			break;
		case (int)EShopType.VipShop://VipShop
			OnClickVipBuyBtn ();
			break;
		default:
			LogModule.ErrorLog ("error");
			break;
		}
		ExHaveStart = true;
	}

	/// <summary>
	/// Returns null for currency types without an icon.
	/// </summary>
	private string GetMoneyIconName (int type)
	{

		switch (type) {
        case (int)MoneyType.Money:
            return "gold_001";
        case (int)MoneyType.YuanBao:
            return "gold_new_003";
        case (int)MoneyType.BindMoney:
			return "gold_002";
        case (int)MoneyType.Stamina:
			return "gold_005";
        case (int)MoneyType.BindYuanBao:
			return "gold_new_001";
        }
		return null;
	}

	/// <summary>
	/// Opens a different UI or tip for each currency; other types do nothing.
	/// </summary>
	public void OnClickPlusMoneyBtn ()
	{
		if (BuyItemMoneyType == -1) {
            return;
        }
		switch (BuyItemMoneyType) {
		case (int)MoneyType.Money:
			UIManager.ShowUI (23);
			break;
		case (int)MoneyType.YuanBao:
			MessageTipManager.ShowTips (2003104);
			break;
		case (int)MoneyType.BindMoney:
			UIManager.ShowUI (22);
			break;
		}
	}

	public long GetLostMoney ()
	{
		return lostMoney;
	}

	public int GetLostBaseMoneyType ()
	{
		return BuyItemMoneyType;
	}

	/// <summary>
	/// Handles a goods list from the server. Goods whose VipVisible is above the player's VIP level
	/// get no entry, but they stay in mListShopInfo. After the grid is rebuilt, the scroll view is
	/// reset to the top, the refresh area and red points are updated, and an entry is selected
	/// automatically before the list is shown.
	/// </summary>
	private void InitShopInfo (List<ShopGoodsInfo> itemList)
	{
        if(!gameObject.activeSelf) return;  

		SetShopTypeStartState (itemList);
		
		int count = itemList.Count;
		for (int i = 0; i < count; i++) {
			if (GameManager.gameManager.PlayerDataPool.VipLvl < itemList [i].VipVisible) {
				continue;
			}
            // Discount is in tenths, so a missing discount is written as 10, which means full
            // price; the received objects themselves are changed.
            if(!itemList[i].DiscountSpecified)
                itemList[i].Discount = 10;
			GameObject temItem = AddShopItemPref (itemList [i]);
			SetShopItemSoldOutSymble (temItem, itemList [i].Count, itemList [i].GoodsId);
			SetShopItemPrefDetails (temItem, itemList [i]);
			
		}
	    
		// Repositions the grid and snaps the scroll panel and its clip offset back to zero so the
		// new list starts at the top.
		m_GridCheng.GetComponent<UIGrid> ().Reposition ();
		SpringPanel.Begin (m_GridChengTr.parent.gameObject, Vector3.zero, 10000);
		m_GridChengTr.parent.GetComponent<UIScrollView>().transform.localPosition = Vector3.zero;
        m_GridChengTr.parent.GetComponent<UIPanel>().clipOffset = new Vector3(0,0,0);
		SetRefreshBtn ();
		SetExBuyShopItemClick ();
        SetRedPoint();
        m_ItemList.SetActive(true);
	}

	/// <summary>
	/// Copies the whole list, VIP-hidden goods included, into mListShopInfo. It hides the existing
	/// entries so that AddShopItemPref can reuse them.
	/// </summary>
	private void SetShopTypeStartState (List<ShopGoodsInfo> itemList)
	{
		HaveClickedBuyItem = false;
		lastOpenClickItemId = -1;

		if (mListShopInfo.Count != 0) {
			mListShopInfo.Clear ();
		}
		mListShopInfo.AddRange (itemList);
		if (m_GridChengTr.childCount != 0) {
            NGUITools.HideChildren (m_GridCheng, itemRoot01, 0);

        }
	}

	/// <summary>
	/// The entry name holds the GoodsId, which selection, buy results and red points read back; the
	/// ItemId label holds the item id, which SetExBuyShopItemClick compares.
	/// </summary>
	private GameObject AddShopItemPref (ShopGoodsInfo shopGoodsInfo)
	{
		GameObject temItem = NGUITools.GetChild (m_GridCheng, itemRoot01, m_ShopItem);
		temItem.name = shopGoodsInfo.GoodsId.ToString ();
		temItem.transform.Find ("ItemId").GetComponent<UILabel> ().text = shopGoodsInfo.ItemId.ToString ();
		return temItem;
	}

	/// <summary>
	/// Count -1 shows no badge, 0 or below shows sold out, and 1 up to below ShopCountLimit shows a
	/// day badge when RefType is 1 and a week badge otherwise; larger counts show none. For
	/// example, count 5 with RefType 1 shows the day badge. A missing Tab_ShopItem row leaves all
	/// three badges hidden.
	/// </summary>
	private void SetShopItemSoldOutSymble (GameObject pref, Int32 mLimitCount, Int32 nShopItemId)
	{
		GameObject SoldOutSymble = pref.transform.Find ("SoldOut").gameObject;
		GameObject SoldByWeek = pref.transform.Find ("WeekLimitBuy").gameObject;
		GameObject SoldByDay = pref.transform.Find ("DayLimitBuy").gameObject;
  
        SoldOutSymble.SetActive(false);
        SoldByWeek.SetActive(false);
        SoldByDay.SetActive (false);
		Tab_ShopItem shopItemTable = DataInstance<Tab_ShopItem>.Instance.GetDataById (nShopItemId);
		if (shopItemTable == null) {
			return;
		}

		if (mLimitCount == -1)
			return;
        if (mLimitCount <= 0)
        {
            SoldOutSymble.SetActive(true);
        }
        else if (mLimitCount < ShopCountLimit) {
            if (shopItemTable.RefType == 1) {
                SoldByDay.SetActive(true);
            } else {
                SoldByWeek.SetActive(true);
            }
        }
	}

	/// <summary>
	/// Builds a preview CItem for the entry. The bind flag comes from the shop type or the item's
	/// BindType, but only when the shop type row exists. For items with a limited lifetime,
	/// ActiveTime is the server time plus ExistTime * 1000 plus 3600000. When the item row is
	/// missing, the entry is left without details or a click handler.
	/// </summary>
	private void SetShopItemPrefDetails (GameObject pref, ShopGoodsInfo shopGoodsInfo)
	{
		Tab_CommonItem temItemTable = DataInstance<Tab_CommonItem>.Instance.GetDataById (shopGoodsInfo.ItemId);
		if (temItemTable != null) {
            GameObject CSquare = pref.transform.Find("SquareItemBig").gameObject;
            CSquare.SetActive(true);
            CSquare.transform.localPosition = new Vector3(-119, 1, 0);
            UIItemCtrl temCSquare = this.CheckAndAddComp<UIItemCtrl>(CSquare);
			//得到当前物品的过滤类型
			int tempShopTypeId = shopGoodsInfo.GoodsId / SHOP_TYPE_MOD;
			Tab_ShopType tempShopTypeTable = DataInstance<Tab_ShopType>.Instance.GetDataById (tempShopTypeId);


            CItem temItem = new CItem();
            temItem.ItemId = (int)shopGoodsInfo.ItemId;
            if(tempShopTypeTable != null) temItem.BindFlag = tempShopTypeTable.IsBinding || temItemTable.BindType == 1;
           
            if (temItemTable.ExistTime != -1)
                temItem.ActiveTime = ServerTimeHelper.CurServerTime + temItemTable.ExistTime * 1000L + 3600000L;

            if (temItem.IsDiamond())
            {
                temCSquare.ChangeItem(temItem, m_ShopPrefDetailDiamondCItemBitNum);
            }
            else
            {
                temCSquare.ChangeItem(temItem, m_ShopPrefDetailCItemBitNum);
            }

            temCSquare.SetBtnOnClickNoneBtnAndNoneGetPath();

            pref.transform.Find ("LabelName").GetComponent<UILabel> ().text = temItemTable.Name;
			// If the player's VIP level is below the required one, the price is hidden and the
			// requirement text is shown instead.
			if (GameManager.gameManager.PlayerDataPool.VipLvl < shopGoodsInfo.VipLvl) {
				pref.transform.Find ("MoneySprite").gameObject.SetActive (false);
				pref.transform.Find ("LabelMoney").gameObject.SetActive (false);
				pref.transform.Find ("VipVisible").gameObject.SetActive (true);
				pref.transform.Find ("VipVisible").GetComponent<UILabel> ().text = StrDictionary.GetClientDictionaryString (2003105, (int)shopGoodsInfo.VipLvl);
			} else {
				GameObject tempTemp = pref.transform.Find ("LabelMoney").gameObject;
				tempTemp.SetActive (true);
				// Shows the discounted price: Price 95 at Discount 8 shows 76.
				tempTemp.GetComponent<UILabel> ().text = (shopGoodsInfo.Price * shopGoodsInfo.Discount / 10).ToString ();
				tempTemp = pref.transform.Find ("MoneySprite").gameObject;
				tempTemp.SetActive (true);
				tempTemp.GetComponent<UISprite> ().spriteName = GetMoneyIconName (shopGoodsInfo.MoneyType);
				pref.transform.Find ("VipVisible").gameObject.SetActive (false);
			}
			
			
			UIEventListener.Get (pref).onClick = OnClickShopItem;
		}
	}

	/// <summary>
	/// If an external open is pending, selects the entry whose ItemId label equals ExItemId,
	/// scrolls to it and clears the pending flag. When no entry matches, the flag stays set and the
	/// first entry is selected, as it is without a pending open. An empty grid leaves nothing
	/// selected.
	/// </summary>
	private void SetExBuyShopItemClick ()
	{
        
		if (ExHaveStart) {
			for (int i = 0; i < m_GridChengTr.childCount; i++) {
				GameObject temChild = (GameObject)m_GridChengTr.GetChild (i).gameObject;
				if (int.Parse(temChild.transform.Find ("ItemId").GetComponent<UILabel> ().text) == ExItemId) {

					ExeOnClickShopItem (temChild);
					ExHaveStart = false;
					MoveScrollView(i);
					HaveClickedBuyItem = true;
					return;
				}
				
			}
		} 

	   if(m_GridChengTr.childCount > 0)
		{
			GameObject childOne = (GameObject)m_GridChengTr.GetChild(0).gameObject;
			ExeOnClickShopItem (childOne);
			HaveClickedBuyItem = true;
		}

        
	}

    /// <summary>
    /// Assumes two entries per row: the index is made 1-based and rounded up to a row count, so
    /// index 4 gives 5 / 2 + 5 % 2 = 3 rows, or 3 * cellHeight. The panel scrolls only by the part
    /// that exceeds its height.
    /// </summary>
    private void MoveScrollView(int nIndex)
    {
        UIPanel temPanel = m_GridChengTr.parent.GetComponent<UIPanel>(); //Panel组件对象
        UIScrollView temScrollView = m_GridChengTr.parent.GetComponent<UIScrollView>(); //scrollview组件对象
        UIGrid temUIGrid = m_GridChengTr.GetComponent<UIGrid>();
        nIndex++;
        float tem = (nIndex / 2 + nIndex % 2) * temUIGrid.cellHeight;
        if (tem > temPanel.height)
        {
            float dis = tem - temPanel.height;
            SpringPanel.Begin(temScrollView.gameObject, new Vector3(0, dis, 0), 1000);
        }

    }

	/// <summary>
	/// ShopRefreshTime packs decimal digit groups. Min and Hour show it as value / 100, then a
	/// colon, then value % 100, so 1230 shows 12:30. Day reads it as DDHHMM, so 20305 shows 2 days
	/// 3 hours 5 minutes; the day and hour parts are left out when zero, and the minutes are always
	/// shown. A refresh type of -1 hides the refresh area.
	/// </summary>
	private void SetRefreshBtn()
	{ 
		if (GameManager.gameManager.PlayerDataPool.ShopRefreshType != -1) {
			m_ShopRefresh.gameObject.SetActive (true);
			
			int myType = GameManager.gameManager.PlayerDataPool.ShopRefreshType;
			int myData = GameManager.gameManager.PlayerDataPool.ShopRefreshTime;
			StringBuilder myTimeRefreshStr = MyStrBuilder.Get();
			switch ((ERefreshType)myType) {
			
			case ERefreshType.Min:
				myTimeRefreshStr.Append (myData/100);
				myTimeRefreshStr.Append (":");
				myTimeRefreshStr.Append (myData%100);
				break;
			case ERefreshType.Day:
				if(myData/10000 != 0)
				{
					myTimeRefreshStr.Append(myData/10000);
					myTimeRefreshStr.Append(m_Tian);
				}
				if(myData/100%100 != 0)
				{
					myTimeRefreshStr.Append(myData/100%100);
					myTimeRefreshStr.Append(m_Shi);
				}
                myTimeRefreshStr.Append(myData % 100 + m_Fen);
				break;
			case ERefreshType.Hour:
				myTimeRefreshStr.Append (myData/100);
				myTimeRefreshStr.Append (":");
				myTimeRefreshStr.Append (myData%100);
				break;
			}
			string data = myTimeRefreshStr.ToString ();
			MyStrBuilder.Recycle(myTimeRefreshStr);
			m_ShopRefresh.transform.Find ("Time").GetComponent<UILabel> ().text = data;
			if (GameManager.gameManager.PlayerDataPool.ShopCanRefreshByHand) {
				m_ShopRefresh.transform.Find ("HandRefresh").gameObject.SetActive (true);
				m_ShopRefresh.transform.Find ("NeedMoneyNum").gameObject.SetActive (true);
				SetRefreshMoney ();
				
			} else {
				m_ShopRefresh.transform.Find ("HandRefresh").gameObject.SetActive (false);
				m_ShopRefresh.transform.Find ("NeedMoneyNum").gameObject.SetActive (false);
			}
		} else {
			m_ShopRefresh.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Shows the manual refresh cost in red when the player's balance of that currency is below it,
	/// and in light grey otherwise.
	/// </summary>
	private void SetRefreshMoney ()
	{
		m_ShopRefresh.transform.Find ("NeedMoneyNum/NeedMoney").GetComponent<UISprite> ().spriteName = 
			GetMoneyIconName (GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyType);

        if (GetBuyMoneyByType (GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyType) < GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyNum)
            m_ShopRefresh.transform.Find("NeedMoneyNum").GetComponent<UILabel>().text = "[e9191a]" + GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyNum;
        else
            m_ShopRefresh.transform.Find("NeedMoneyNum").GetComponent<UILabel>().text = "[ededed]" + GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyNum;
	}

	public void OnClickShopItem (GameObject go)
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//默认点击声音
        ExeOnClickShopItem (go);//获取点击信息，显示tips
	}

	/// <summary>
	/// Clicking the entry that is already shown counts as a plus press, bounded by BuyLimitOnce and
	/// the remaining count. Any other entry is fully selected: the quantity is reset, and the
	/// highlight, details, price block, unit price, cost label and balance label are refreshed in
	/// that order. LimitCountNum must be set before SetHaveEnoughItemToBuyState, and OnePayGold
	/// before SetNeedMoneyLabel.
	/// </summary>
	private void ExeOnClickShopItem (GameObject go)
	{
		mBuyItemId = int.Parse (go.name);
		
		ShopGoodsInfo temShopInfo = GetShopItemInfo ();
		if (temShopInfo == null) {
			LogModule.ErrorLog ("Not Get The ShopItemInfo.");
			return;
		}

        HaveClickedBuyItem = true;
		curOpenClickItem = go;

		LimitCountNum = temShopInfo.Count;

		SetHaveEnoughItemToBuyState ();
		BuyItemMoneyType = temShopInfo.MoneyType;
		
		if (m_Item.gameObject.activeSelf == false) {
			
			m_Item.gameObject.SetActive (true);
		}
		if (lastOpenClickItemId == mBuyItemId) {
			if(!HaveClickedBuyItem)
			{
				return;
			}
			if (HaveEnoughItemToBuy == false) {
				MessageTipManager.ShowTips (3102);
			} else {
                
                Tab_ShopItem temItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(mBuyItemId);
                if (PayItemNum >= temItem.BuyLimitOnce)
                {
                    MessageTipManager.ShowTips(3118, temItem.BuyLimitOnce);
                }
                else
                {
                    // Increments only for unlimited goods or while the quantity is still below the
                    // remaining count: remaining 3 and quantity 3 leaves it at 3.
                    if (LimitCountNum == -1 || (LimitCountNum > 0 && PayItemNum < LimitCountNum))
                    {
                        PayItemNum++;
                        SetNeedMoneyLabel();
                    }
                }
            }
			return;
		} else {
			
			// A sold-out entry starts at quantity 0 so that the cost label shows 0.
			if (HaveEnoughItemToBuy == true) {
				PayItemNum = 1;
				
			} else {
				PayItemNum = 0;
			}
			ChangeClickedShopItemHoverState ();
			SetShopItemNameAndDesc (temShopInfo);
			SetShopItemPriceChange (temShopInfo);
			OnePayGold = temShopInfo.Price * temShopInfo.Discount / 10;
			
			SetNeedMoneyIcon ();
			SetNeedMoneyLabel ();
			SetBuyMoneyByType (BuyItemMoneyType);
			// The previous entry and its id are updated only after the highlight has moved,
			// because ChangeClickedShopItemHoverState reads the previous entry.
			lastOpenClickItem = curOpenClickItem;
			
			lastOpenClickItemId = mBuyItemId;
            SetBuyBtnRedPoint(mBuyItemId);
        }
		
	}

	/// <summary>
	/// Linear search of mListShopInfo by the selected GoodsId; returns null when the id is not in
	/// the current list.
	/// </summary>
	private ShopGoodsInfo GetShopItemInfo ()
	{
		
		for (int i = 0; i < mListShopInfo.Count; i++) {
			if (mListShopInfo [i].GoodsId == mBuyItemId) {
				
				ShopGoodsInfo temShopGoodInfo = mListShopInfo [i];
                
				return temShopGoodInfo;
				
				
				
			}
		}
		return null;
	}
	
	private void ChangeClickedShopItemHoverState ()
	{
		if(lastOpenClickItem != null)
			lastOpenClickItem.transform.Find ("SpriteHover").gameObject.SetActive (false);
        curOpenClickItem.transform.Find ("SpriteHover").gameObject.SetActive (true);
	}

	private void SetHaveEnoughItemToBuyState ()
	{
        HaveEnoughItemToBuy = LimitCountNum != 0;
	}
	
	/// <summary>
	/// Tab_ShopItem is keyed by GoodsId, not item id. The limit text appears only for counts from 1
	/// to ShopCountLimit. An item description of "-1" falls back to the item's Tips, and items with
	/// a lifetime get a days line: ExistTime 172800 gives 172800 / 24 / 3600 = 2 days.
	/// </summary>
	private void SetShopItemNameAndDesc (ShopGoodsInfo shopInfo)
	{
		Tab_ShopItem temShopTable = DataInstance<Tab_ShopItem>.Instance.GetDataById (mBuyItemId);
        if (temShopTable == null) {
			LogModule.ErrorLog ("Not Get ShopItemTabel");
			return;
		}
		Tab_CommonItem temItemTable = DataInstance<Tab_CommonItem>.Instance.GetDataById (temShopTable.ItemID);
		if (temItemTable == null) {
			LogModule.ErrorLog ("Not Get CommonItemTabel");
			return;
		}

        m_ShopBuy.transform.Find("Default").transform.gameObject.SetActive(false);
        m_Item.SetActive(true);
        //得到当前物品的过滤类型
        int tempShopTypeId = shopInfo.GoodsId / SHOP_TYPE_MOD;
        Tab_ShopType tempShopTypeTable = DataInstance<Tab_ShopType>.Instance.GetDataById(tempShopTypeId);
        CItem temItem = new CItem();
        temItem.ItemShowGetPath = true;
        temItem.ItemId = (int)shopInfo.ItemId;
        if(tempShopTypeTable != null) temItem.BindFlag = tempShopTypeTable.IsBinding || temItemTable.BindType == 1;

        if (temItem.IsDiamond())
        {
            shopItemDisplay.ChangeItem(temItem, m_ShopDisplayDiamondCItemBitNum);
        }
        else
        {
            shopItemDisplay.ChangeItem(temItem, m_ShopDisplayCItemBitNum);
        }

        m_ShopItemDisplayNameLab.text = temItemTable.Name;

        if ((LimitCountNum > 0 && LimitCountNum <= ShopCountLimit))
        {
            limitCount.gameObject.SetActive(true);
            if (temShopTable.RefType == 1)
            {
                limitCount.text = m_DayBuy;
            }
            else
            {
                limitCount.text = m_WeedkBuy;
            }

            StringBuilder myTimeRefreshStr = MyStrBuilder.Get();
            myTimeRefreshStr.Append("[FBFFFF]"); //剩余数量
            myTimeRefreshStr.Append(LimitCountNum);
            myTimeRefreshStr.Append("/[B8D7FF]");
            myTimeRefreshStr.Append(temShopTable.LimitValue); //总限购数量
            string data = myTimeRefreshStr.ToString();
            MyStrBuilder.Recycle(myTimeRefreshStr);
            leftBuyCount.text = data;
        }
        else
        {
            limitCount.gameObject.SetActive(false);
        }


        string desc = temShopTable.ItemDesc;
        if (desc == "-1")
        {
            desc = temItemTable.Tips;
        }

        if (temItemTable.ExistTime != -1)
        {
            int temDay = temItemTable.ExistTime / 24 / 3600;
            StringBuilder myTimeRefreshStr = MyStrBuilder.Get();
            myTimeRefreshStr.Append(desc);
            myTimeRefreshStr.Append("\n");
            myTimeRefreshStr.Append(StrDictionary.GetClientDictionaryString(2003106, temDay));
            string data = myTimeRefreshStr.ToString();
            MyStrBuilder.Recycle(myTimeRefreshStr);
            desc = data;
        }


        m_Item.transform.Find("Describe/LabelDescribe/LabelDescribe").GetComponent<UILabel>().text = GetPopItemSummaryContent(desc);
        m_Item.transform.Find("Describe/LabelDescribe").GetComponent<UIScrollView>().ResetPosition();
	}

	/// <summary>
	/// Turns both the "#r" marker and a literal backslash-n into real line breaks.
	/// </summary>
	private string GetPopItemSummaryContent (string itemDesc)
	{
		return itemDesc.Replace ("#r", "\n").Replace ("\\n", "\n");
	}

	/// <summary>
	/// For discounted goods it shows the original and discounted prices, shrinks the description
	/// clip height from 160 to 92 and moves the description down to make room. For full-price goods
	/// it restores the taller clip region.
	/// </summary>
	private void SetShopItemPriceChange (ShopGoodsInfo shopInfo)
	{
		Transform temTransTips = m_Item.transform.Find ("Describe");
		UIPanel temUIpanel = m_Item.transform.Find ("Describe/LabelDescribe").GetComponent<UIPanel> ();
		if (shopInfo.Discount != 10) {
			m_PriceChange.gameObject.SetActive (true);
			m_PriceChange.transform.Find ("Discount/Label").GetComponent<UILabel> ().text = shopInfo.Discount.ToString ();
			m_PriceChange.transform.Find ("GoldIcon").GetComponent<UISprite> ().spriteName = GetMoneyIconName (shopInfo.MoneyType);
			m_PriceChange.transform.Find ("LastMoney/GoldNumTxt").GetComponent<UILabel> ().text = shopInfo.Price.ToString ();
			m_PriceChange.transform.Find ("NowMoney/GoldNumTxt").GetComponent<UILabel> ().text = (shopInfo.Price * shopInfo.Discount / 10).ToString ();

			temUIpanel.baseClipRegion = new Vector4 (0, 0, 390, 92);
			temTransTips.localPosition = new Vector3 (30, 17, 0);

			
			SpringPanel.Begin (temUIpanel.gameObject, new Vector3 (0, 2, 0), 1000);
		} else {
			m_PriceChange.gameObject.SetActive (false);
			temUIpanel.baseClipRegion = new Vector4 (0, 0, 390, 160);
			temTransTips.localPosition = new Vector3 (30, -17, 0);

			SpringPanel.Begin (temUIpanel.gameObject, new Vector3 (0, 36, 0), 1000);
		}
	}

	/// <summary>
	/// Total cost is OnePayGold * PayItemNum as an int: 76 * 3 = 228. It is shown in red when it
	/// exceeds the balance of the selected currency.
	/// </summary>
	private void SetNeedMoneyLabel ()
	{
		m_Money.transform.Find ("Amount/UIInput/LabelNum").GetComponent<UILabel> ().text = PayItemNum.ToString ();
		StringBuilder myTimeRefreshStr = MyStrBuilder.Get();

		if (OnePayGold * PayItemNum > GetBuyMoneyByType (BuyItemMoneyType)) {
			myTimeRefreshStr.Append("[F93F4C]");
		} else {
			myTimeRefreshStr.Append("[FBFFFF]");
		}
		myTimeRefreshStr.Append(OnePayGold * PayItemNum);
		string data = myTimeRefreshStr.ToString();
		MyStrBuilder.Recycle(myTimeRefreshStr);
		
		m_Money.transform.Find ("NeedGold/GoldNumTxt").GetComponent<UILabel> ().text = data;
	}

	private void SetNeedMoneyIcon ()
	{
		m_Money.transform.Find ("NeedGold/GoldIcon").GetComponent<UISprite> ().spriteName =GetMoneyIconName (BuyItemMoneyType);
	}

	/// <summary>
	/// Checks the manual refresh cost against the balance locally and sends the request for the
	/// current shop id. The server's answer arrives through ShowRefreshResult.
	/// </summary>
	public void OnClickRefreshBtn () //点击刷新按钮，发送刷新请求
	{
		long temMoney = GetBuyMoneyByType (GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyType);
		int temRefreshMoney = GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyNum;
		if (temMoney < temRefreshMoney) {
            
            MessageTipManager.ShowTips (3103);//不够钱刷新
			return;
			
		}
		//发送消息到服务器
		
		CG_ShopRefresh_Ask temShopRefreshAsk = new CG_ShopRefresh_Ask ();
		temShopRefreshAsk.ShopTypeId = mShopId;
		NetworkSystem.Instance.SendMessage (temShopRefreshAsk);
	}

	/// <summary>
	/// Same bounds as the re-click path in ExeOnClickShopItem: BuyLimitOnce first, then the
	/// remaining count.
	/// </summary>
	public void OnclickPlusButton ()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//默认点击声音
        if (!HaveClickedBuyItem)
			return;
		
		if (HaveEnoughItemToBuy == false) {
			MessageTipManager.ShowTips (3102);
			return;
		} else {
            //取出商品id
            Tab_ShopItem temItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(mBuyItemId);
            // 取出定购物品限制
            if (PayItemNum >= temItem.BuyLimitOnce)
            {
                MessageTipManager.ShowTips(3118, temItem.BuyLimitOnce);
            }
            else
            {
                if (LimitCountNum == -1 || (LimitCountNum > 0 && PayItemNum < LimitCountNum))
                {
                    PayItemNum++;
                    SetNeedMoneyLabel();
                }
            }


		}
	}

	/// <summary>
	/// Never lowers the quantity below 1; a quantity of 0 is left unchanged.
	/// </summary>
	public void OnClickMinusButton ()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//默认点击声音
        if (!HaveClickedBuyItem)
			return;
		if (PayItemNum == 1) {
		} else if (PayItemNum > 1) {
			PayItemNum--;
			SetNeedMoneyLabel ();
		}
	}
    
	/// <summary>
	/// Opens the keyboard only after an entry has been selected; the ShopKeyBoardUI is tagged as
	/// Type_Shop so that the keyboard event handlers accept its events.
	/// </summary>
	public void BuyNumInputButton (GameObject go)
	{
		if (!HaveClickedBuyItem)
			return;
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
		if (mbuyKeyBoard == null) {
			mbuyKeyBoard = NGUITools.AddChild (m_BuyKeyBoard, m_BuyKeyBoardPref);
            var temKeyBoardUi = this.CheckAndAddComp<ShopKeyBoardUI>(mbuyKeyBoard);
            temKeyBoardUi.keyBoardType = EKeyBoardType.Type_Shop;
		} else {
			mbuyKeyBoard.SetActive(true);
		}
	}

	/// <summary>
	/// Appends the digit to the typed buffer and clamps the result. Goods with count -1 or above
	/// ShopCountLimit are clamped to BuyLimitOnce, and others to the remaining count. The buffer is
	/// rewritten to the clamped value, so typing 1 then 2 with 5 remaining gives 12, then 5, and
	/// the next digit builds on "5". A result of 0 becomes 1.
	/// </summary>
	public void GetBuyKeyBoardNum (int clickedKeyNum, EKeyBoardType keyBoardType)
	{
		if (keyBoardType != EKeyBoardType.Type_Shop) {
			return;
		}
		string clickedNum = clickedKeyNum.ToString ();
		string temNum = mbuyNumInput + clickedNum;

		if (int.Parse (temNum) == 0) {
			temNum = "1";
		}

		int currentValue = int.Parse (temNum);
		//取出物品id

		Tab_ShopItem temItem = DataInstance<Tab_ShopItem>.Instance.GetDataById (mBuyItemId);

		if (LimitCountNum == -1 ||  (LimitCountNum > ShopCountLimit)) {
            if (currentValue > temItem.BuyLimitOnce)
            {
                PayItemNum = temItem.BuyLimitOnce;
            }
            else 
            {
		        PayItemNum = currentValue;
            }
		} else if (LimitCountNum >= 0) {
            if (currentValue > LimitCountNum)
            {
                PayItemNum = LimitCountNum;
            }
            else
            {
                PayItemNum = currentValue;
            } 
		}
		mbuyNumInput = PayItemNum.ToString ();
		SetNeedMoneyLabel ();
    }

	/// <summary>
	/// Removes the last digit by integer division of the shown label: 123 becomes 12. Reaching 0
	/// shows 1 and clears the buffer so the next digit starts fresh. Here a count above
	/// ShopCountLimit is clamped to the count itself, not to BuyLimitOnce.
	/// </summary>
	public void BuyKeyBoardBack (EKeyBoardType keyBoardType)
	{
		if (keyBoardType != EKeyBoardType.Type_Shop) {
			return;
		}
		UILabel tempLabel = m_BuyInputNum.transform.Find ("LabelNum").GetComponent<UILabel> ();
		string tempStr = tempLabel.text;
		tempStr = (int.Parse (tempStr) / 10).ToString ();
		if (int.Parse (tempStr) == 0) {
			tempStr = "1";
			mbuyNumInput = null;
		}


		int currentValue = int.Parse (tempStr);

		//取出物品id
		Tab_ShopItem temItem = DataInstance<Tab_ShopItem>.Instance.GetDataById (mBuyItemId);

		if (LimitCountNum == -1) {
            if (currentValue > temItem.BuyLimitOnce)
            {
                PayItemNum = temItem.BuyLimitOnce;
                SetNeedMoneyLabel();
            }
            else
            {
                PayItemNum = currentValue;
                SetNeedMoneyLabel();
            }
		}
		if (LimitCountNum >= 0) {
			if (currentValue > LimitCountNum) {
				PayItemNum = LimitCountNum;
				SetNeedMoneyLabel ();
			} else {
				PayItemNum = currentValue;
				SetNeedMoneyLabel ();
			}
		}

        // Keeps the typed buffer in step with the clamped quantity unless it was cleared above.
        if (mbuyNumInput != null)
        {
            mbuyNumInput = PayItemNum.ToString();
        }
		
	}

	/// <summary>
	/// Hides the keyboard and ends the typing session; the chosen quantity is kept.
	/// </summary>
	public void BuyKeyBoardSubmit (EKeyBoardType keyBoardType)
	{
		if (keyBoardType == EKeyBoardType.Type_Shop) {
			if (mbuyKeyBoard != null)
				mbuyKeyBoard.SetActive (false);

			mbuyNumInput = null;
		}
	}

	/// <summary>
	/// Clears the last key highlight, hides the keyboard and discards the typed digits.
	/// </summary>
	public void BuyKeyBoardMashOnClick ()
	{
		if (mLastClickedKeyNum != null) {
			mLastClickedKeyNum.transform.Find ("Hover").gameObject.SetActive (false);
			mLastClickedKeyNum = null;
		}
		if (mbuyKeyBoard != null)
			mbuyKeyBoard.SetActive (false);
		mbuyNumInput = null;
	}

	/// <summary>
	/// Rejects sold-out goods and too-low VIP levels with a tip and a sound. Otherwise it sends the
	/// selected GoodsId and quantity with the total cost for a balance check.
	/// </summary>
	public void OnClickBuyButton ()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);//默认点击声音
        if (!HaveClickedBuyItem)
			return;
		
		//如果发生要买0个的现象，改动客户端显示
		if (HaveEnoughItemToBuy == false) {
			MessageTipManager.ShowTips (3102);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22030);
            return;
		}
		
		ShopGoodsInfo temGoodsInfo = GetShopItemInfo ();
		if (temGoodsInfo.VipLvl > GameManager.gameManager.PlayerDataPool.VipLvl) {
			MessageTipManager.ShowTips (3112);//vip等级不够
            GameManager.gameManager.SoundManager.PlaySoundEffect(22030);
            return;
		}
		int temNeedMoney = PayItemNum * OnePayGold;
		int temMoneyType = BuyItemMoneyType;
		//发送购买消息
		
		CG_ShopBuy_Ask temShopBuyAsk = new CG_ShopBuy_Ask ();
		temShopBuyAsk.shopItemId = mBuyItemId;
		temShopBuyAsk.shopItemNum = PayItemNum;
		SendBuyMsg (temMoneyType, temNeedMoney, temShopBuyAsk);
	}

	/// <summary>
	/// Sends the buy message only when the balance of that currency covers the cost. Otherwise
	/// plain or bind gold records the shortfall in lostMoney and opens the exchange UI, YuanBao and
	/// BindYuanBao show a tip, and other types give no feedback.
	/// </summary>
	private void SendBuyMsg (int type, int costMoney, CG_ShopBuy_Ask vMsg)
	{
		long temNumber = m_money.GetMoneyByType (type);
		if (temNumber >= costMoney) {
			vMsg.moneyType = type;
            
			NetworkSystem.Instance.SendMessage (vMsg);

		} else {

			if (type == (int)MoneyType.YuanBao) {

                GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
                MessageTipManager.ShowTips(3103);
			} else if (type == (int)MoneyType.Money || type == (int)MoneyType.BindMoney) {
				GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
				lostMoney = temNumber - costMoney;
				UIManager.ShowUI (20, SetBuyBoxPanelEvent);//物品兑换ui 货币不足
			} else if (type == (int) MoneyType.BindYuanBao) {
				GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
			    MessageTipManager.ShowTips(3116);
            }
        }
	}

	/// <summary>
	/// Callback passed to UIManager.ShowUI when the exchange UI opens; it does nothing with the
	/// result.
	/// </summary>
	private void SetBuyBoxPanelEvent(bool bSucc, object param)
	{

	}

	/// <summary>
	/// Sends the buy request with the given base money type directly, without the balance check of
	/// SendBuyMsg.
	/// </summary>
	public void OnclickMoneyTypeButton (int mType, int baseMoneyType)
	{
		
		CG_ShopBuy_Ask temShopBuyAsk = new CG_ShopBuy_Ask ();
		temShopBuyAsk.shopItemId = mBuyItemId;
		temShopBuyAsk.shopItemNum = PayItemNum;
		temShopBuyAsk.moneyType = baseMoneyType;
		NetworkSystem.Instance.SendMessage (temShopBuyAsk);
	}

	/// <summary>
	/// On failure, codes 88, 39 and 136 show tips and other codes show nothing. On success, the new
	/// remaining count is stored in the list and in the entry's badge. If the bought goods are the
	/// ones selected, the details are refreshed and the quantity is lowered to the new count: 2
	/// remaining with quantity 5 gives 2.
	/// </summary>
	public void ShowBoughtItem (bool mSucc, int bResult, int id, int num)
	{
        if(!gameObject.activeSelf) return;  

        if (!mSucc) {
			if (bResult == 88) {
				MessageTipManager.ShowTips (3103);//没有足够的元宝
			}
            else if (bResult == 90)
            {
            }
            else if (bResult == 39)
            {
                MessageTipManager.ShowTips(11636);
            }
            else if (bResult == 136)
            {
                MessageTipManager.ShowTips(3115);
            }
		} else {
			MessageTipManager.ShowTips (3117);//购买成功
            GameManager.gameManager.SoundManager.PlaySoundEffect(22030);

            for (int i = 0; i < mListShopInfo.Count; i++) {
				if (mListShopInfo [i].GoodsId == id) {
					mListShopInfo [i].Count = num;
					break;
				}
			}

			// Looks the entry up by name, which AddShopItemPref set to the GoodsId.
			GameObject temo = m_GridChengTr.Find (id.ToString ()).gameObject;

			SetShopItemSoldOutSymble (temo, num, id);

			if (lastOpenClickItemId != id) {
				
				return;
			}
			LimitCountNum = num;
			SetHaveEnoughItemToBuyState ();
			ShopGoodsInfo shopInfo = GetShopItemInfo ();
			
			if (shopInfo == null) {
				LogModule.ErrorLog ("Not Get ShopItemInfo.");
				return;
			}
			SetShopItemNameAndDesc (shopInfo);
			
			if (LimitCountNum != -1) {
				if (LimitCountNum < PayItemNum) {
					PayItemNum = LimitCountNum;
				}
			}
			
			SetNeedMoneyLabel ();
		}
	}

	/// <summary>
	/// Result codes 0 to 4 each show their own tip; any other code is ignored.
	/// </summary>
	public void ShowRefreshResult (int result)
	{

		if (result == 0) {
			MessageTipManager.ShowTips (3200);//刷新成功
			return;
		}
		if (result == 1) {
			MessageTipManager.ShowTips (3109);//刷新太频繁
			return;
		}
		if (result == 2) {
			MessageTipManager.ShowTips (3103);//不够钱刷新
			return;		
		}
		if (result == 3) {			
			MessageTipManager.ShowTips (3110);//刷新后无商品
			return;
		}
		if (result == 4) {
            MessageTipManager.ShowTips (3111);//刷新次数不够
            return;
        }
    }

	//3 方法：根据单种货币类型类型，获取身上的货币
	//param: type 0:金币,1:元宝,2:绑定金币
	//return:返回对应数量
	public long GetBuyMoneyByType (int type)
    {
        // Unknown types fall back to the bind money balance, like the BindMoney case.
        long iCount = 0;
        if (type == (int)MoneyType.Money)
        {
            iCount = GetUnBindMoney();
        }
        else if (type == (int)MoneyType.YuanBao)
        {
            iCount = GetYuanbaoMoney();
        }
        else if (type == (int)MoneyType.BindMoney)
        {
            iCount = GetBindMoney();
        }
        else if (type == (int)MoneyType.Stamina)
        {
            iCount = GetVitalityMoney();
        }
        else if (type == (int)MoneyType.BindYuanBao)
        {
            iCount = GetBindYuanBao();
        }
        else
        {
            iCount = GetBindMoney();
        }

        return iCount;
    }

    public long GetBindMoney() {
        return m_money.GetMoney_BindMoney();
    }

    public int GetBindYuanBao() {
        return m_money.GetMoney_BindYuanBao();
    }

    public long GetUnBindMoney() {
        return m_money.GetMoney_Money();
    }

    public int GetYuanbaoMoney() {
        return m_money.GetMoney_YuanBao();
    }

    public int GetVitalityMoney() {
        return m_money.GetMoney_Vitality();
    }

	/// <summary>
	/// Reacts only to changes in the selected goods' currency, and only once an entry has been
	/// selected.
	/// </summary>
	private void SetBuyMoneyLabelByType (int type)
	{
        if (type != BuyItemMoneyType)
            return;
		if (HaveClickedBuyItem)
		{
			SetNeedMoneyLabel ();
			SetBuyMoneyByType (type);
		}
	}

	public void SetBuyMoneyByType (int type)
	{
		// Types 0, 1, 2, 4 and 21 refresh the balance label with their currency; type 3 and
		// unknown types leave the previous label.
		switch (type) {
		case 0:
			SetBuyMoney ();
			break;
		case 1:
			SetBuyYuanBao ();
			break;
		case 2:
			SetBuyBindMoney ();
			break;
		case 4:
			SetBuyVitality ();
			break;
        case 21:
                SetButBindYuanbao();
            break;
        case 3:
            break;
		default:
			break;
	}
}

	/// <summary>
	/// Each of these setters stores the balance it reads and writes both the amount and the
	/// matching currency icon of the HaveGold label.
	/// </summary>
	public void SetBuyBindMoney ()
	{ 
		m_bindMoney = m_money.GetMoney_BindMoney ();
		m_Money.transform.Find ("HaveGold/GoldNumTxt").GetComponent<UILabel> ().text = m_bindMoney.ToString ();
        m_Money.transform.Find("HaveGold/GoldIcon").GetComponent<UISprite>().spriteName =GetMoneyIconName((int)MoneyType.BindMoney);
    }

	public void SetBuyMoney ()
	{
        
		m_UnbindMoney = m_money.GetMoney_Money ();

        m_Money.transform.Find("HaveGold/GoldNumTxt").GetComponent<UILabel>().text = m_UnbindMoney.ToString ();
        m_Money.transform.Find("HaveGold/GoldIcon").GetComponent<UISprite>().spriteName = GetMoneyIconName((int)MoneyType.Money);     
	}

	public void SetBuyYuanBao ()
	{
		m_yuanbaoMoney = m_money.GetMoney_YuanBao ();

		m_Money.transform.Find ("HaveGold/GoldNumTxt").GetComponent<UILabel> ().text = m_yuanbaoMoney.ToString ();

        m_Money.transform.Find("HaveGold/GoldIcon").GetComponent<UISprite>().spriteName = GetMoneyIconName((int)MoneyType.YuanBao);
    }

	public void SetBuyVitality ()
	{

		m_vitalityMoney = m_money.GetMoney_Vitality ();
		m_Money.transform.Find ("HaveGold/GoldNumTxt").GetComponent<UILabel> ().text = m_vitalityMoney.ToString ();
        m_Money.transform.Find("HaveGold/GoldIcon").GetComponent<UISprite>().spriteName = GetMoneyIconName((int)MoneyType.Stamina);
    }

    public void SetButBindYuanbao()
    {
        // Reads through GetMoneyByType and does not cache the value, unlike the other setters.
        m_Money.transform.Find("HaveGold/GoldNumTxt").GetComponent<UILabel>().text = m_money.GetMoneyByType((int)MoneyType.BindYuanBao).ToString();
        m_Money.transform.Find("HaveGold/GoldIcon").GetComponent<UISprite>().spriteName = GetMoneyIconName((int)MoneyType.BindYuanBao);
    }

    //刷新商城中的红点
    private void SetRedPoint()
    {
        // Sets the tab red point, one red point per grid entry, and the buy button's red point.
        if (m_LimitRedPoint != null)
        {
            m_LimitRedPoint.SetActive(GameManager.gameManager.UpAndRedPointManager.CheckShangChengTab());
        }

        //根据商城内的id，检查是否有红点显示
        for (int i = 0; i < m_GridCheng.transform.childCount; ++i)
        {
            Transform trans = m_GridCheng.transform.GetChild(i);
            if (trans != null)
            {
                int itemId = -1;
                // Entries are named by GoodsId; children whose names don't parse are skipped, and
                // the parsed GoodsId is what IsShangChengItemCanBuy receives.
                if (!int.TryParse(trans.name, out itemId))
                    continue;

                GameObject redPoint = trans.transform.Find("RedPoint").gameObject;
                redPoint.SetActive(GameManager.gameManager.UpAndRedPointManager.IsShangChengItemCanBuy(itemId));
            }
           
        }

        // Before any selection mBuyItemId is 0, and that value is still passed on.
        SetBuyBtnRedPoint(mBuyItemId);
    }

     private void SetBuyBtnRedPoint(int vItemId)
    {
        // Shows the buy button red point when the manager reports the given GoodsId as buyable.
        m_BuyBtnRedPoint.SetActive(GameManager.gameManager.UpAndRedPointManager.IsShangChengItemCanBuy(vItemId));
    }
}
