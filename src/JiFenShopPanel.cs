/*
 * Runs a card shop panel: it requests the shop's goods from the server, fills a grid of card slots
 * from the reply, and lets the player open a confirmation panel for one card, pick a quantity with
 * plus/minus buttons or an on-screen keypad, and send a buy request. It also checks and sends
 * manual refresh requests. Server replies arrive through CEventManager events registered in
 * OnEnable: UpdateRefreshInfo fills the slots, ShowBoughtItem updates a bought item's remaining
 * count, and ShowRefreshResult shows a tip. m_lstCardGoods is indexed in step with the per-slot
 * widget lists built in InitJiFenPanel, and m_currentSelectedCardIndex with mSelectNum drive the
 * quantity and price handlers. For this reason a card must be selected before those handlers run.
 */
using Games.GlobeDefine;
using Games;
using Shark;
using System;

using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Panel component. Public and private widget fields are bound from the attribute list in
/// SetAttributes, and the per-slot lists are filled once in InitJiFenPanel.
/// </summary>
public class JiFenShopPanel : ComponentBase
{
    /// <summary>
    /// Guards InitJiFenPanel so the slot lists are built only once.
    /// </summary>
    private bool m_bIsInitedJiFenPanelShop = false;

    private CardGameData m_cardGameData;

    /// <summary>
    /// Goods from the latest server reply. Entry i describes grid child i, and RefreshCardsInfo
    /// expects this list to be no longer than the per-slot widget lists below.
    /// </summary>
    private List<ShopGoodsInfo> m_lstCardGoods;
    private List<UILabel> m_lstCardNameLabel;
    private List<GameObject> m_lstSelectedCardIconBg;
    private List<UIModel> m_lstCardModel;
    private List<UISprite> m_lstQualityIcon;
    private List<UISprite> m_lstCardMoneyIcon;
    private List<UILabel> m_lstCardMoneyNeedLabel;
    private List<GameObject> m_lstSoldOutSign;
    private List<UILabel> m_lstXianGouLabel;
    private List<UILabel> m_lstXianGouCountLabel;
    private List<GameObject> m_lstNowNeedSign;
    private List<UISprite> m_lstCardIconSprite;

    public GameObject m_refreshInfoContainer;
    public UILabel m_refreshTimeLabel;
    public GameObject m_handRefreshContainer;
    public UISprite m_refreshMoneyIcon;
    public UILabel m_refreshMoneyNeedLabel;
    public UIGrid m_refreshCardGrd;
    public Transform m_refreshCardGrdTr;

    public GameObject m_jiFenConfirmBuyPanel;
    public GameObject m_jiFenContentContainer;
    public UILabel m_onRequestTipsLabel;
    public UILabel m_jiFenOwnedCardLabel;
    public UILabel m_jiFenCardDescLabel;
    public GameObject m_prfbJieFenNameLabel;      
    public UIScrollView m_jiFenStarPictureScrollView;
    public UIGrid m_jiFenStarPictureGrid;
    public UILabel m_jiFenProcessLabel;

    /// <summary>
    /// Index into m_lstCardGoods of the card last clicked. It is set only after the range check in
    /// JiFenCardIconOnClck, including for sold-out cards.
    /// </summary>
    private int m_currentSelectedCardIndex;
    private UIModel m_JiFenExchangeModel;
    private UILabel m_cardNameLabel;
    private UILabel m_moneyNeedLabel;
    /// <summary>
    /// Money data cached in Awake. Prices are compared against it.
    /// </summary>
    private PlayerData.MONEY m_money;
    private UISprite m_moneyIcon;
    private UISprite m_TipCardIconSprite;

    /// <summary>
    /// Cost of a manual refresh, taken from the last reply that allowed one. It stays 0 until such
    /// a reply arrives.
    /// </summary>
    private int m_handRefreshMoneyType;
    private int m_handRefreshMoneyNum;

    /// <summary>
    /// Quantity to buy. It is -1 until a card is clicked, then reset to 1. The plus and keypad
    /// handlers keep it between 1 and the goods' remaining Count.
    /// </summary>
    public int mSelectNum = -1;


    private GameObject m_Plus;

    private GameObject m_Minus;

    public GameObject m_BuyKeyBoard;

    public GameObject m_BuyKeyBoardPref;
    /// <summary>
    /// Keypad instance, created on the first InputClick and reused afterwards.
    /// </summary>
    private GameObject mbuyKeyBoard;

    /// <summary>
    /// Digits typed on the keypad so far. Each new key is appended to this string.
    /// </summary>
    private string m_numInput;
    private UILabel m_CountLabel;

    /// <summary>
    /// Empty child node made in Awake. It is passed to NGUITools.HideChildren and GetChild when the
    /// JiBan name labels are rebuilt.
    /// </summary>
    private GameObject itemRoot01;

    /// <summary>
    /// When true, the next keypad digit starts a new number instead of appending. InputClick sets
    /// it.
    /// </summary>
    private bool bFlag = true;

	/// <summary>
	/// SetAttributes must run before init, because the request step uses m_jiFenContentContainer
	/// and InitJiFenPanel walks m_refreshCardGrdTr.
	/// </summary>
	public override void Awake ()
	{
        if(itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        m_money = GameManager.gameManager.PlayerDataPool.Money;
        m_cardGameData = GameManager.gameManager.PlayerDataPool.CardGameData;

        SetAttributes();
        // Registers the server-reply handlers here, so they exist before init sends the goods
        // request.
        OnEnable();
        init();
    }

	/// <summary>
	/// Each RegisterEvent here has a matching UnRegisterEvent in OnDisable with the same type
	/// arguments and handler.
	/// </summary>
	public override void OnEnable ()
	{
        CEventManager.Instance.RegisterEvent<GC_RetShopGoods>(EEventType.Event_UpdateCardShopRefreshInfo, UpdateRefreshInfo);
        CEventManager.Instance.RegisterEvent<bool, int, int, int>(EEventType.Event_ShopBuy, ShowBoughtItem);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShopRefresh, ShowRefreshResult);
        CEventManager.Instance.RegisterEvent<int, EKeyBoardType>(EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
        CEventManager.Instance.RegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
        CEventManager.Instance.RegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);
    }

	public override void OnDisable ()
	{
        CEventManager.Instance.UnRegisterEvent<GC_RetShopGoods>(EEventType.Event_UpdateCardShopRefreshInfo, UpdateRefreshInfo);
        CEventManager.Instance.UnRegisterEvent<bool, int, int, int>(EEventType.Event_ShopBuy, ShowBoughtItem);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShopRefresh, ShowRefreshResult);
        CEventManager.Instance.UnRegisterEvent<int, EKeyBoardType>(EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
        CEventManager.Instance.UnRegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
        CEventManager.Instance.UnRegisterEvent<EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);
    }

    /// <summary>
    /// Unregisters the handlers so the event manager stops calling into a destroyed panel.
    /// </summary>
    public override void OnDestroy ()
	{
        OnDisable();
    }

    /// <summary>
    /// Binds fields by fixed positions in the attribute list. If entries are reordered in that
    /// list, these indexes must change with them.
    /// </summary>
    private void SetAttributes()
    {
        var iter = GetAttrList();
        m_refreshCardGrd = iter.m_lstGameObj[0].GetComponent<UIGrid>();
        m_JiFenExchangeModel = CheckAndAddComp<UIModel>(iter.m_lstGameObj[1],true);

        m_refreshInfoContainer = iter.m_lstGameObj[6];
        m_handRefreshContainer = iter.m_lstGameObj[7];
        m_refreshCardGrd = iter.m_lstGameObj[8].GetComponent<UIGrid>();
        m_jiFenConfirmBuyPanel = iter.m_lstGameObj[9];
        m_jiFenContentContainer = iter.m_lstGameObj[10];
        m_prfbJieFenNameLabel = iter.m_lstGameObj[11];
        m_jiFenStarPictureScrollView = iter.m_lstGameObj[12].GetComponent<UIScrollView>();
        m_jiFenStarPictureGrid = iter.m_lstGameObj[13].GetComponent<UIGrid>();
        m_Plus = iter.m_lstGameObj[15];
        m_Minus = iter.m_lstGameObj[16];
        m_BuyKeyBoardPref = iter.m_lstGameObj[17];
        m_BuyKeyBoard = iter.m_lstGameObj[18];

        m_cardNameLabel = iter.m_lstLabel[0];
        m_moneyNeedLabel = iter.m_lstLabel[1];
        m_refreshTimeLabel = iter.m_lstLabel[2];
        m_refreshMoneyNeedLabel = iter.m_lstLabel[3];
        m_onRequestTipsLabel = iter.m_lstLabel[4];
        m_jiFenOwnedCardLabel  = iter.m_lstLabel[5];
        m_jiFenCardDescLabel = iter.m_lstLabel[6];
        m_jiFenProcessLabel = iter.m_lstLabel[7];
        m_CountLabel = iter.m_lstLabel[8];

        m_moneyIcon = iter.m_lstSprite[0];
        m_refreshMoneyIcon = iter.m_lstSprite[1];
        m_TipCardIconSprite = iter.m_lstSprite[2];
        
        // Entries 2 and 3 both close the confirmation panel.
        iter.m_lstGameObj[2].GetComponent<UIButton>().onClick.Add(new EventDelegate(JiFenMaskOnClick));
        iter.m_lstGameObj[3].GetComponent<UIButton>().onClick.Add(new EventDelegate(JiFenMaskOnClick));

        iter.m_lstGameObj[4].GetComponent<UIButton>().onClick.Add(new EventDelegate(JiFenHelpTipsBtnOnClick));
        iter.m_lstGameObj[5].GetComponent<UIButton>().onClick.Add(new EventDelegate(RefreshBtnOnClick));
        iter.m_lstGameObj[14].GetComponent<UIButton>().onClick.Add(new EventDelegate(ConfirmBuyBtnOnClick));

        // Plus and minus get a repeat-press listener here, and click listeners through
        // m_lstUIButton below.
        RepeatPressEventTrigger Plus_rept = CheckAndAddComp<RepeatPressEventTrigger>(m_Plus);
        Plus_rept.onPress.AddListener(OnClickPlusButton);

        RepeatPressEventTrigger Minus_rept = CheckAndAddComp<RepeatPressEventTrigger>(m_Minus);
        Minus_rept.onPress.AddListener(OnClickMinusButton);

        iter.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickMinusButton));
        iter.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickPlusButton));
        iter.m_lstUIButton[2].onClick.Add(new EventDelegate(InputClick));


        // Caches the grid transform used by InitJiFenPanel.
        m_refreshCardGrdTr = m_refreshCardGrd.transform;
    }

    private void init()
    {
        SendRequestShopItemsMsg();
        InitJiFenPanel();
    }

    /// <summary>
    /// Walks every child of the card grid in order and caches its widgets, so every list gets
    /// exactly one entry per slot at the same index. Each child must contain the named sub-paths,
    /// or Find returns null and GetComponent on it throws.
    /// </summary>
    private void InitJiFenPanel()
    {
        if (m_bIsInitedJiFenPanelShop) return;

        m_lstCardGoods = new List<ShopGoodsInfo>();
        m_lstQualityIcon = new List<UISprite>();
        m_lstCardMoneyIcon = new List<UISprite>();
        m_lstCardMoneyNeedLabel = new List<UILabel>();
        m_lstCardNameLabel = new List<UILabel>();
        m_lstXianGouLabel = new List<UILabel>();
        m_lstXianGouLabel = new List<UILabel>();
        m_lstXianGouCountLabel = new List<UILabel>();
        m_lstSoldOutSign = new List<GameObject>();
        m_lstNowNeedSign = new List<GameObject>();
        m_lstCardModel = new List<UIModel>();
        m_lstCardIconSprite = new List<UISprite>();

        int childCount = m_refreshCardGrdTr.childCount;
        for(int index = 0; index != childCount; ++index)
        {
            GameObject child = m_refreshCardGrdTr.GetChild(index).gameObject;
            // The slot's name becomes its index for the click handler. For example, the third
            // child is named "2", and clicking it selects m_lstCardGoods[2].
            child.name = index.ToString();

            UIEventListener.Get(child).onClick = JiFenCardIconOnClck;
            UISprite iconBg = child.GetComponent<UISprite>();
            UISprite goldIcon = child.transform.Find("NeedGold/GoldIcon").GetComponent<UISprite>();
            UILabel goldNumTxt = child.transform.Find("NeedGold/GoldNumTxt").GetComponent<UILabel>();
            UILabel nameLabel = child.transform.Find("NameLabel").GetComponent<UILabel>();
            UILabel xianGouLabel = child.transform.Find("CountLabel").GetComponent<UILabel>();
            UILabel xianGouCountLabel = child.transform.Find("CountLabel/CountNumLabel").GetComponent<UILabel>();
            GameObject soldOutSign = child.transform.Find("SoldOut").gameObject;
            GameObject nowNeedSign = child.transform.Find("NowNeed").gameObject;
            
            UIModel cardModel = CheckAndAddComp<UIModel>(child.transform.Find("Model").gameObject, true);
            
            UISprite cardIconUisprite = child.transform.Find("CardIcon").GetComponent<UISprite>();

            m_lstQualityIcon.Add(iconBg);
            m_lstCardMoneyIcon.Add(goldIcon);
            m_lstCardMoneyNeedLabel.Add(goldNumTxt);
            m_lstCardNameLabel.Add(nameLabel);
            m_lstXianGouLabel.Add(xianGouLabel);
            m_lstXianGouCountLabel.Add(xianGouCountLabel);
            m_lstSoldOutSign.Add(soldOutSign);
            m_lstNowNeedSign.Add(nowNeedSign);
            m_lstCardModel.Add(cardModel);
            m_lstCardIconSprite.Add(cardIconUisprite);
        }
        m_bIsInitedJiFenPanelShop = true;
    }
      
    /// <summary>
    /// Fills the confirmation panel for the clicked slot. It shows the name, icon, one-unit price,
    /// owned count and description, then lists every JiBan entry whose CardIDList contains this
    /// card and shows how many of them have a level above 0.
    /// </summary>
    private void JiFenCardIconOnClck(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);              //音效
        int cardIndex = int.Parse(vGo.name);
        // Slots with no matching goods entry in the current reply are ignored.
        if (cardIndex < 0 || cardIndex >= m_lstCardGoods.Count) return;
        m_currentSelectedCardIndex = cardIndex;

        // The sold-out sign doubles as the sold-out state. Only a tip is shown, but the selected
        // index has already been updated.
        if (m_lstSoldOutSign[cardIndex].activeSelf)
        {
            MessageTipManager.ShowTips(11544); 
            return;
        }
        ShopGoodsInfo curGoodsInfo = m_lstCardGoods[cardIndex];
		// The card must exist in both tables under the goods' ItemId. Otherwise the click does
		// nothing further.
		Tab_CardBase curCard = DataInstance<Tab_CardBase>.Instance.GetDataById(curGoodsInfo.ItemId);
        if (curCard == null) return;
        Tab_ChapterCardBase curChapterCard = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(curGoodsInfo.ItemId);
        if (curChapterCard == null) return;

        UIManager.SetCardIcon(m_TipCardIconSprite, curChapterCard.CardIconName);

        string nameStr = 
            m_cardGameData.GetCardNameAndQualityColor(curChapterCard.InitQuality, curCard.CardName); 
        m_cardNameLabel.text = nameStr;

        // Each new selection restarts the quantity at 1.
        mSelectNum = 1;
        m_numInput = mSelectNum.ToString();
        m_CountLabel.text = m_numInput;

        m_moneyNeedLabel.text = GetGoodsPrice(curGoodsInfo).ToString();
        // The price colour depends on the GetMoney_CardScore balance versus the one-unit price.
        if (m_money.GetMoney_CardScore() < GetGoodsPrice(curGoodsInfo))
            UIManager.SetLabelColor(m_moneyNeedLabel, "[FF5D6BFF]");
        else
            UIManager.SetLabelColor(m_moneyNeedLabel, "[FBFFFFFF]");
        m_moneyIcon.spriteName = Utils.GetMoneyIcon((MONEYTYPE)curGoodsInfo.MoneyType);
        m_jiFenOwnedCardLabel.text = StrDictionary.GetClientDictionaryString(11546, m_cardGameData.GetCardCount(curCard.ID));
        m_jiFenCardDescLabel.text = curCard.Tips;

        UIAnimationUtil.AddPopUIAnimation(EPopUIAnimationType.EScale, m_jiFenConfirmBuyPanel);
        int maxCount = 0;
        int hasCount = 0;
        // Hides the labels from the previous selection before they are reused.
        NGUITools.HideChildren(m_jiFenStarPictureGrid, itemRoot01);
        List<Tab_JiBanBase> lstData = DataInstance<Tab_JiBanBase>.Instance.ListData;
        for (int i = 0; i < lstData.Count; i++)
        {
            for (int j = 0; j < lstData[i].CardIDList.Count; j++)
            {
                // Each occurrence of the card id adds one to maxCount and gets its own label.
                if (curChapterCard.ID == lstData[i].CardIDList[j])
                {
                    maxCount += 1;
                    // vGo is reused here to hold the label object; the clicked slot is not needed
                    // after this point.
                    vGo = NGUITools.GetChild(m_jiFenStarPictureGrid.gameObject, itemRoot01, m_prfbJieFenNameLabel);
                    vGo.SetActive(true);
                    UILabel jiBanName_Label = vGo.GetComponent<UILabel>();
                    jiBanName_Label.text = lstData[i].Name;
                    // A level above 0 counts as owned: the label gets the quality colour and
                    // hasCount goes up. Otherwise the label gets a fixed colour.
                    if (GameManager.gameManager.PlayerDataPool.CardGameData.GetJiBanLevel(lstData[i].ID) > 0)
                    {
                        hasCount += 1;
                        string name = m_cardGameData.GetCardNameAndQualityColor(
                            GameManager.gameManager.PlayerDataPool.CardGameData.GetJiBanQuality(lstData[i].ID),
                        lstData[i].Name);
                        jiBanName_Label.text = name;
                    }
                    else
                    {
                        UIManager.SetLabelColor(jiBanName_Label, "[818181FF]");
                    }
                }
            }
        }
        // The grid and scroll view are laid out again because the set of active labels changed.
        m_jiFenStarPictureGrid.Reposition();
        m_jiFenStarPictureScrollView.ResetPosition();

        StringBuilder sb = new StringBuilder();
        sb.Remove(0, sb.Length);
        string tmpStr = StrDictionary.GetClientDictionaryString(1667000);
        // For example, 2 owned out of 5 matching entries gives the dictionary text followed by
        // "2/5".
        sb.Append(tmpStr).Append(hasCount).Append("/").Append(maxCount);
        m_jiFenProcessLabel.text = sb.ToString();
        sb = null;
    }

    /// <summary>
    /// Recomputes the total price for mSelectNum and recolours it against the GetMoney_CardScore
    /// balance. It expects m_lstCardGoods to have an entry at m_currentSelectedCardIndex.
    /// </summary>
    private void UpdateCountLabel()
    {
        ShopGoodsInfo curGoodsInfo = m_lstCardGoods[m_currentSelectedCardIndex];
		
        m_moneyNeedLabel.text = GetGoodsPrice(curGoodsInfo,mSelectNum).ToString();
        if (m_money.GetMoney_CardScore() < GetGoodsPrice(curGoodsInfo,mSelectNum))
            UIManager.SetLabelColor(m_moneyNeedLabel, "[FF5D6BFF]");
        else
            UIManager.SetLabelColor(m_moneyNeedLabel, "[FBFFFFFF]");
    }
    public void JiFenMaskOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);              //音效
        CloseJiFenConfirmBuyPanel();
    }

    public void JiFenHelpTipsBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);              //音效
        string tipsTitle = StrDictionary.GetClientDictionaryString(11538);
        string tipsCon = StrDictionary.GetClientDictionaryString(11537);
        // Turns literal backslash-n pairs in the title string into real line breaks.
        tipsTitle = tipsTitle.Replace("\\n", "\n");
        HelpTipsUI.OpenWaitBox(tipsTitle, tipsCon, NGUIText.Alignment.Left, 0);
    }

    /// <summary>
    /// Checks the index and the balance of the goods' own money type against the one-unit price.
    /// Then it closes the panel and sends the goods id with mSelectNum as the quantity.
    /// </summary>
    public void ConfirmBuyBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);              //音效
        if (m_currentSelectedCardIndex < 0 || m_currentSelectedCardIndex >= m_lstCardGoods.Count) return;
        ShopGoodsInfo curGoodsInfo = m_lstCardGoods[m_currentSelectedCardIndex];
        if (m_money.GetMoneyByType(curGoodsInfo.MoneyType)  < GetGoodsPrice(curGoodsInfo))
        {
            string moneyName = Utils.GetMoneyName((MONEYTYPE)curGoodsInfo.MoneyType);
            MessageTipManager.ShowTips(11541, moneyName);
            return;
        }
        CloseJiFenConfirmBuyPanel();
        CG_ShopBuy_Ask vMsg = new CG_ShopBuy_Ask();
        vMsg.shopItemId = curGoodsInfo.GoodsId;
        vMsg.shopItemNum = mSelectNum;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

	/// <summary>
	/// The panel is deactivated only in the close-animation callback, not right away.
	/// </summary>
	private void CloseJiFenConfirmBuyPanel()
	{
		UIAnimationUtil.CommonCloseUI (m_jiFenConfirmBuyPanel, OnCloseJiFenConfirmBuyPanelFinished);
	}
	
	private void OnCloseJiFenConfirmBuyPanelFinished ()
	{
		m_jiFenConfirmBuyPanel.SetActive (false);
	}


    /// <summary>
    /// Shows the waiting label in place of the content until UpdateRefreshInfo swaps them back. It
    /// uses the same shop id that ConfirmShopRefresh sends.
    /// </summary>
    private void SendRequestShopItemsMsg()
    {
        m_jiFenContentContainer.SetActive(false);
        m_onRequestTipsLabel.gameObject.SetActive(true);
        CG_RequestShopGoods vMsg = new CG_RequestShopGoods();
        vMsg.ShopId = 5;
        NetworkSystem.Instance.SendMessage(vMsg);
    }


    /// <summary>
    /// Checks the player can pay for a manual refresh and, for the two money types checked here,
    /// may ask for confirmation first. The refresh request itself is sent by ConfirmShopRefresh.
    /// </summary>
    public void RefreshBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);              //音效
        PlayerData.MONEY playerMoney = m_money;

        long nOwnedMoney = 0;
        // For these two types, the balance also counts GetMoney_YuanBao. For example, a cost of 50
        // with 20 of the type plus 40 from GetMoney_YuanBao gives 60, so the check passes.
        if ((MONEYTYPE)m_handRefreshMoneyType == MONEYTYPE.Type_YuanBaoAll
            || (MONEYTYPE)m_handRefreshMoneyType == MONEYTYPE.Type_Money)
        {
            nOwnedMoney = playerMoney.GetMoneyByType(m_handRefreshMoneyType) + playerMoney.GetMoney_YuanBao();
        }
        else
        {
            nOwnedMoney = playerMoney.GetMoneyByType(m_handRefreshMoneyType);
        }

        if (nOwnedMoney < m_handRefreshMoneyNum)
        {
            string moneyName = Utils.GetMoneyName((MONEYTYPE)m_handRefreshMoneyType);
            MessageTipManager.ShowTips(11542, moneyName);
            return;
        }
        else if ((MONEYTYPE)m_handRefreshMoneyType == MONEYTYPE.Type_YuanBaoAll
                || (MONEYTYPE)m_handRefreshMoneyType == MONEYTYPE.Type_Money)
        {
            // The confirmation box is used only when the cost is positive and the player has not
            // set the no-more-warning flag.
            if (0 < m_handRefreshMoneyNum)
            {
                string tip = StrDictionary.GetClientDictionaryString(11547);
                string hangTip = StrDictionary.GetClientDictionaryString_WithNameSex(11437);
                if (!m_cardGameData.NoMoreWarningYunaBaoConsume)
                    MessageBoxLogic.OpenOptionOkCancelBox(tip, null, ConfirmShopRefresh,null, hangTip);
                else
                {
                    ConfirmShopRefresh(null);
                }
            }
            else
            {
                ConfirmShopRefresh(null);
            }
        }
        else
        {
            ConfirmShopRefresh(null);
        }
    }

    /// <summary>
    /// A null argument means a direct call. A non-null argument is converted to bool, and true sets
    /// the no-more-warning flag so later refreshes skip the box. Then the refresh request is sent
    /// and ShopTabLogic's current tab is set to JiFenTab.
    /// </summary>
    private void ConfirmShopRefresh(object obj)
    {
        if(obj != null)
        {
            bool isYes = Convert.ToBoolean(obj);
            if (isYes)
            {
                m_cardGameData.NoMoreWarningYunaBaoConsume = true;
            }
        }
        CG_ShopRefresh_Ask vMsg = new CG_ShopRefresh_Ask();
        vMsg.ShopTypeId = 5;
        NetworkSystem.Instance.SendMessage(vMsg);
        ShopTabLogic.m_currentTabIndex = GameDefine_Globe.ShopPanelTabType.JiFenTab;
    }

    /// <summary>
    /// Handles the goods reply. It swaps the waiting label for the content, formats the refresh
    /// time, stores the manual-refresh cost when allowed, then redraws the slots.
    /// </summary>
    private void UpdateRefreshInfo(GC_RetShopGoods vMsg)
    {
        m_jiFenContentContainer.SetActive(true);
        m_onRequestTipsLabel.gameObject.SetActive(false);

        // A RefreshTimeType of -1 hides the time row and skips the formatting below. Types not
        // listed in the switch leave the label unchanged.
        m_refreshInfoContainer.SetActive(vMsg.RefreshTimeType != -1);
        m_handRefreshContainer.SetActive(vMsg.CanRefreshByHand);

        StringBuilder sb = new StringBuilder();

        if (m_refreshInfoContainer.activeSelf)
        {
            switch ((ERefreshType)vMsg.RefreshTimeType)
            {
                case ERefreshType.Daily:
                    // RefreshTime is read as HHMM with an unpadded hour: 930 becomes "9:30".
                    sb.Append(vMsg.RefreshTime / 100).Append(":").Append((vMsg.RefreshTime % 100).ToString("00"));
                    m_refreshTimeLabel.text = sb.ToString();
                    break;
                case ERefreshType.Fixed:
                    // RefreshTime is read as DDHHMM. For 10230: days = 1, hours = 102 % 100 = 2,
                    // minutes = 30. Zero days or hours are left out; minutes always appear.
                    int tmp = vMsg.RefreshTime / 10000;
                    if (tmp != 0)
                    {
                        sb.Append(tmp).Append(Utils.Day);
                    }

                    tmp = vMsg.RefreshTime / 100 % 100;
                    if (tmp != 0)
                    {
                        sb.Append(tmp).Append(Utils.Hour2);
                    }

                    sb.Append(vMsg.RefreshTime % 100).Append(Utils.Minute2);
                    m_refreshTimeLabel.text = sb.ToString();
                    break;
                case ERefreshType.Hourly:
                    // Same HHMM reading with both parts padded: 930 becomes "09:30".
                    sb.Append((vMsg.RefreshTime / 100).ToString("00")).Append(":").Append((vMsg.RefreshTime % 100).ToString("00"));
                    m_refreshTimeLabel.text = sb.ToString();
                    break;
            }
        }

        // When manual refresh is not allowed, the previous cost values are kept.
        if (vMsg.CanRefreshByHand)
        {
            m_handRefreshMoneyType = vMsg.HandRefreshMoneyType;
            m_handRefreshMoneyNum = vMsg.HandRefreshMoneyNum;
            m_refreshMoneyNeedLabel.text = vMsg.HandRefreshMoneyNum.ToString();
            m_refreshMoneyIcon.spriteName = Utils.GetMoneyIcon((MONEYTYPE)vMsg.HandRefreshMoneyType);
        }
        RefreshCardsInfo(vMsg.GoodsList);

        sb = null;
    }
    /// <summary>
    /// Discount is in tenths; 10, used when none is given, means full price. Multiplying before
    /// dividing keeps precision, but the result is truncated. For example, Price 200, Discount 8
    /// and selectNum 3 gives 480, while Price 15 and Discount 7 gives 10. A selectNum of 0 or less
    /// prices one unit, and a null goods entry costs 0.
    /// </summary>
    private int GetGoodsPrice(ShopGoodsInfo vGoodsInfo,int selectNum = -1)
    {
        if (vGoodsInfo == null) return 0;
        int vDiscout = 10;
        if (vGoodsInfo.DiscountSpecified) vDiscout = vGoodsInfo.Discount;
        if (selectNum > 0)
            return vGoodsInfo.Price * vDiscout * selectNum / 10;
        else
            return vGoodsInfo.Price * vDiscout / 10;

    }

    /// <summary>
    /// Returns true when any starmap in the card's list is not yet lightened and CardGameData
    /// reports this card as needed for it. Ids of -1 and ids missing from the table are skipped.
    /// </summary>
    private bool IsCardNowNeedForLighten(Tab_CardBase vCardBase)
    {
        for (int i = 0; i < vCardBase.StarmapID_List.Count; i++)
        {
            int iPictureId = vCardBase.StarmapID_List[i];
            if (iPictureId == -1) continue;
            Tab_StarmapBase iPictureBase = DataInstance<Tab_StarmapBase>.Instance.GetDataById(iPictureId);
            if (iPictureBase == null) continue;
            if (!m_cardGameData.IsLightened(iPictureBase.ID))
            {
                if (m_cardGameData.IsCardNowNeedForLightenStarPicture(iPictureBase, vCardBase.ID))
                {
                    return true;
                }                
            }
        }
        return false;
    }

    /// <summary>
    /// Stores the reply's list and redraws one slot per entry. Slots past the list's length, and
    /// slots whose card is missing from either table, keep their earlier content.
    /// </summary>
    private void RefreshCardsInfo(List<ShopGoodsInfo> lstGoodsInfo)
    {
        m_lstCardGoods = lstGoodsInfo;
        int cardCount = m_lstCardGoods.Count;
        
        for (int i = 0; i < cardCount; i++)
        {
            ShopGoodsInfo iGoodsInfo = m_lstCardGoods[i];
			Tab_CardBase iCardBase = DataInstance<Tab_CardBase>.Instance.GetDataById(iGoodsInfo.ItemId);
            Tab_ChapterCardBase iChapterCardBase = DataInstance<Tab_ChapterCardBase>.Instance.GetDataById(iGoodsInfo.ItemId);
            if (iCardBase == null || iChapterCardBase == null) continue;

            string nameStr =
                m_cardGameData.GetCardNameAndQualityColor(iChapterCardBase.InitQuality, iCardBase.CardName); 
            m_lstCardNameLabel[i].text = nameStr;

            // The frame uses the card's current quality from GetCardQuality, while the name colour
            // uses the table's InitQuality.
            m_lstQualityIcon[i].spriteName = CardGameData.GetQualityFrameName((int)m_cardGameData.GetCardQuality(iGoodsInfo.ItemId));

            UIManager.SetCardIcon(m_lstCardIconSprite[i], iChapterCardBase.CardIconName);

            m_lstCardMoneyIcon[i].spriteName = Utils.GetMoneyIcon((MONEYTYPE)iGoodsInfo.MoneyType);
            m_lstCardMoneyNeedLabel[i].text = GetGoodsPrice(iGoodsInfo,-1).ToString();

            // A Count above 0 shows the limit label with the remaining number. A Count of 0 or
            // less shows the sold-out sign instead and hides the need sign.
            m_lstXianGouLabel[i].gameObject.SetActive(iGoodsInfo.Count > 0);
            if (iGoodsInfo.Count > 0)
            {
                m_lstXianGouCountLabel[i].text = iGoodsInfo.Count.ToString();    
            }
            m_lstSoldOutSign[i].SetActive(iGoodsInfo.Count <= 0);
            if (m_lstSoldOutSign[i].activeSelf)
            {
                m_lstNowNeedSign[i].SetActive(false);
            }
            else
            {
                m_lstNowNeedSign[i].SetActive(IsCardNowNeedForLighten(iCardBase));
            }
        }
    }

    /// <summary>
    /// Linear search returning the first slot index with this goods id, or -1.
    /// </summary>
    private int GetCardGoodsIndexByGooldsId(int nGoodsId)
    {
        int cardCount = m_lstCardGoods.Count;
        for (int i = 0; i < cardCount; i++)
        {
            if (m_lstCardGoods[i].GoodsId == nGoodsId) return i;
        }
        return -1;
    }

    /// <summary>
    /// Same search, returning the entry itself, or null.
    /// </summary>
    private ShopGoodsInfo GetCardGoodsInfoByGoodsId(int nGoodsId)
    {
        int cardCount = m_lstCardGoods.Count;
        for (int i = 0; i < cardCount; i++)
        {
            if (m_lstCardGoods[i].GoodsId == nGoodsId) return m_lstCardGoods[i];
        }
        return null;
    }

    /// <summary>
    /// Handles a buy reply. Failures show a tip chosen by result code, and codes not listed show
    /// nothing. On success, num is the remaining count for the goods id.
    /// </summary>
    public void ShowBoughtItem(bool mSucc, int bResult, int id,int num)
    {
        ShopGoodsInfo curGoodsInfo = GetCardGoodsInfoByGoodsId(id);
        if (!mSucc)
        {
            if (bResult == 88)//money is not enough;
            {
                // The code-88 tip names the money type, so it is shown only when the goods id is
                // on this panel.
                if (curGoodsInfo != null)
                {
                    string moneyName = Utils.GetMoneyName((MONEYTYPE)curGoodsInfo.MoneyType);
                    MessageTipManager.ShowTips(11541, moneyName);
                }
            }
            else if (bResult == 90)
            {
                MessageTipManager.ShowTips(3102);
            }
            else if (bResult == 39)
            {
                MessageTipManager.ShowTips(11636);
            }
            else if (bResult == 136)
            {
                MessageTipManager.ShowTips(3115);
            }
            return;
        }

        // The success tip is shown even when the goods id is not on this panel.
        MessageTipManager.ShowTips(11562);

        int index = GetCardGoodsIndexByGooldsId(id);
        if (index == -1) return;

        // Writes into the shared entry in m_lstCardGoods, so later clicks and the plus/keypad caps
        // use the new count.
        curGoodsInfo.Count = num;
        // Zero remaining switches the slot to the sold-out state, the same one RefreshCardsInfo
        // uses for a Count of 0 or less.
        if (num == 0)
        {
            m_lstXianGouLabel[index].gameObject.SetActive(false);
            m_lstSoldOutSign[index].SetActive(true);
            m_lstNowNeedSign[index].SetActive(false);
        }
        else
        {
            m_lstXianGouCountLabel[index].text = num.ToString();
            m_lstXianGouLabel[index].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Maps refresh results 0 to 4 to tips. Any other value shows nothing.
    /// </summary>
    public void ShowRefreshResult(int result)
    {
        if (result == 0)
        {
            MessageTipManager.ShowTips(3200);
        }
        else if (result == 1)
        {
            MessageTipManager.ShowTips(3109);
        }
        else if (result == 2)
        {
            MessageTipManager.ShowTips(3103);
        }
        else if (result == 3)
        {
            MessageTipManager.ShowTips(3110);
        }
        else if (result == 4)
        {
            MessageTipManager.ShowTips(3111);
        }
    }

    /// <summary>
    /// Setting bFlag makes the first digit typed replace the shown quantity. The keypad is built
    /// from the prefab once, tagged Type_ChangeToMoney (the type GetBuyKeyBoardNum filters on), and
    /// only reshown afterwards.
    /// </summary>
    private void InputClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);              //音效
        bFlag = true;
        if (mbuyKeyBoard == null)
        {
            mbuyKeyBoard = NGUITools.AddChild(m_BuyKeyBoard, m_BuyKeyBoardPref, false);
            ShopKeyBoardUI shop_ui = CheckAndAddComp<ShopKeyBoardUI>(mbuyKeyBoard);
            shop_ui.keyBoardType = EKeyBoardType.Type_ChangeToMoney;

        }
        else
        {
            mbuyKeyBoard.SetActive(true);
        }

    }

    /// <summary>
    /// Appends the digit and clamps the result first to at least 1, then to at most the goods'
    /// Count. For example, with Count 12, typing "1" then 5 gives 15, which is clamped to 12. Since
    /// the clamped value becomes the new text, a further 3 gives 123, which is clamped back to 12.
    /// </summary>
    public void GetBuyKeyBoardNum(int clickedKeyNum, EKeyBoardType keyBoardType)
    {
        if (keyBoardType == EKeyBoardType.Type_ChangeToMoney)
        {
            if (bFlag)
            {
                m_numInput = "";
                bFlag = false;
            }

            string tmp = m_numInput + clickedKeyNum;
            int num = int.Parse(tmp);
            if (num < 1)
            {
                num = 1;
            }
            ShopGoodsInfo curGoodsInfo = m_lstCardGoods[m_currentSelectedCardIndex];
            int totalNum = curGoodsInfo.Count;
            if (num > totalNum)
            {
                num = totalNum;
            }

            mSelectNum = num;
            m_numInput = mSelectNum.ToString();
            m_CountLabel.text = m_numInput;

            UpdateCountLabel();

        }
    }

    /// <summary>
    /// mSelectNum is already updated on every key, so submitting only hides the keypad.
    /// </summary>
    public void BuyKeyBoardSubmit(EKeyBoardType keyBoardType)
    {

        mbuyKeyBoard.gameObject.SetActive(false);
    }

    /// <summary>
    /// Drops the last digit by integer division, so 123 becomes 12. A single digit becomes 0, which
    /// resets the quantity to 1 and sets the text to null. The label then gets null, and the next
    /// digit appended to a null string starts a new number.
    /// </summary>
    public void BuyKeyBoardBack(EKeyBoardType keyBoardType)
    {
        int tmpMSelectNum = mSelectNum / 10;
        if (tmpMSelectNum == 0)
        {
            mSelectNum = 1;
            m_numInput = null;
        }
        else
        {
            mSelectNum = tmpMSelectNum;
        }

        if (m_numInput != null)
        {
            m_numInput = mSelectNum.ToString();
        }
        m_CountLabel.text = m_numInput;

        UpdateCountLabel();
    }

    /// <summary>
    /// Lowers the quantity by one with a floor of 1. At the floor, the label is reset to 1 and the
    /// price is not recomputed.
    /// </summary>
    private void OnClickMinusButton()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);              //音效

        if (mSelectNum <= 1)
        {
            mSelectNum = 1;
            m_CountLabel.text = mSelectNum.ToString();
        }
        else
        {
            if (mSelectNum > 1)
            {
                mSelectNum--;
                m_CountLabel.text = mSelectNum.ToString();
            }

            UpdateCountLabel();
        }

    }

    /// <summary>
    /// Raises the quantity by one up to the goods' Count. At the cap, mSelectNum is unchanged and
    /// the label shows the Count. When Count is 0 or less, the quantity resets to 1 and the price
    /// is not recomputed.
    /// </summary>
    private void OnClickPlusButton()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);              //音效
        ShopGoodsInfo selectedGoodsInfo = m_lstCardGoods[m_currentSelectedCardIndex];
        if (selectedGoodsInfo == null) return;
        int totalCount = selectedGoodsInfo.Count;
        if (totalCount <= 0)
        {
            mSelectNum = 1;
            m_CountLabel.text = mSelectNum.ToString();
        }
        else
        {
            if (mSelectNum >= totalCount)
            {
                m_CountLabel.text = totalCount.ToString();
            }
            else
            {
                mSelectNum++;
                m_CountLabel.text = mSelectNum.ToString();
            }

            UpdateCountLabel();
        }
    }
}
