/*
 * Drives a shop window that lists shop categories as buttons, asks the server for the goods of the
 * chosen category, shows them as item cells, and lets the player pick a quantity and buy. Category
 * buttons come from the shop class and shop type tables, and clicking one sends a goods request.
 * The goods list arrives through Event_ShopCheng and is rebuilt into cells. Selecting a cell loads
 * its price, stock and currency into shared fields (shopInfo, LimitCountNum, BuyItemMoneyType,
 * OnePayGold, PayItemNum). The plus and minus buttons, the numeric keyboard and the buy button all
 * read and change those fields. Server replies for buying, refreshing and balance changes come
 * back as events that update the same labels.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShopJiFenOnlyPanel : ComponentBase
{
    /// <summary>
    /// Wallet taken from the global player data pool in Awake; every balance getter below reads
    /// from it, so it must be set before any price or balance label is drawn.
    /// </summary>
    PlayerData.MONEY m_money;
    public UIAtlas[] m_Atlas = null;

    public GameObject m_ShopBuy;
    GameObject mLastClickedBtn;
    public GameObject m_GridType;
    public GameObject m_ShopType;
    GameObject itemRoot01;
    GameObject itemRoot02;
    public GameObject m_GridItem;
    public GameObject m_ShopItem;
    public GameObject m_Item;
    public GameObject m_Default;
    public GameObject m_Money;
    public GameObject m_BuyKeyBoard;
    public GameObject m_BuyKeyBoardPref;
    public GameObject m_BuyInputNum;
    public GameObject m_ShopRefresh;
    public GameObject m_MoneyTypeExplain;
    public GameObject m_NormalShopBuy;
    int mShopTypeId;
    int m_bindMoney;
    int m_UnbindMoney;
    int m_yuanbaoMoney;
    int m_arenaMoney;
    int m_cardScoreMoney;
    Shark.Tab_ShopType shoptype;
    /// <summary>
    /// Goods ids carry their shop type in the millions place, so dividing by this gives the type;
    /// for example goods id 5001234 / 1000000 = shop type 5.
    /// </summary>
    const int SHOP_TYPE_MOD = 1000000;

    /// <summary>
    /// Local copy of the goods currently shown, searched by GoodsId when a cell is clicked and
    /// updated when a purchase reply reports the new stock.
    /// </summary>
    List<Shark.ShopGoodsInfo> mListShopInfo = new List<Shark.ShopGoodsInfo>();
    /// <summary>
    /// Price of one unit after discount, computed in SetMoneyLabel and reused by SetMoneyLabelEasy
    /// and GetLostMoneyByType.
    /// </summary>
    int OnePayGold = 0;
    int PayItemNum = 0;
    /// <summary>
    /// Currency of the selected goods as a MONEYTYPE value; -1 means no goods has been selected
    /// yet.
    /// </summary>
    int BuyItemMoneyType = -1;
    Shark.ShopGoodsInfo shopInfo = null;
    /// <summary>
    /// Stock of the selected goods: -1 means no limit, 0 means sold out, a positive value is the
    /// remaining count; it starts at -2 before any goods is chosen.
    /// </summary>
    int LimitCountNum = -2;
    int mBuyItemId = 0;
    /// <summary>
    /// HaveClickedBuyItem gates the quantity and buy buttons until a goods cell is selected;
    /// HaveEnoughItemToBuy is false only when the selected goods has a stock of 0.
    /// </summary>
    bool OpenType1Click = false;
    bool HaveClickedBuyItem = false;
    bool HaveEnoughItemToBuy = false;
    /// <summary>
    /// Stock values above this are treated like "no limit" by the sold-out badge and by the
    /// keyboard input.
    /// </summary>
    const int ShopCountLimit = 900000;
    /// <summary>
    /// Upper bound on the quantity when the goods has no stock limit.
    /// </summary>
    const int ShopKeyBoardMaxNum = 99;
    /// <summary>
    /// HaveStart lets Start load the default category only until an external open has happened;
    /// ExHaveStart asks the next goods list to auto-select the cell whose item id equals ExItemId.
    /// </summary>
    bool HaveStart = true;
    bool ExHaveStart = false;
    int ExItemId = -1;

    public override void Awake()
    {
        // Awake runs Start and OnEnable itself, so the wallet and both pool roots must exist
        // before those calls.
        m_money = GameManager.gameManager.PlayerDataPool.Money;
        // itemRoot01 and itemRoot02 are empty nodes that are passed to NGUITools.HideChildren and
        // NGUITools.GetChild together with the category grid and the goods grid.
        if (null == itemRoot01) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        if (null == itemRoot02) itemRoot02 = UIManager.CreateEmptyNode(gameObject);
        Start();
        OnEnable();
    }

    public override void OnEnable()
    {
        // Each registration here has a matching UnRegisterEvent in OnDisable with the same type
        // arguments and handler; adding a handler in one place without the other leaves it
        // registered after the panel is disabled.
        CEventManager.Instance.RegisterEvent<List<Shark.ShopGoodsInfo>>(EEventType.Event_ShopCheng, InitShopInfo);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ExShopBuyTab, OnExShopBuy);
        CEventManager.Instance.RegisterEvent<bool, int, int, int>(EEventType.Event_ShopBuy, ShowBoughtItem);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ChangeShopMoney, SetBuyMoneyLabelByType);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShopRefresh, ShowRefreshResult);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ExShopOpenTab, OnExShopOpen);
        CEventManager.Instance.RegisterEvent<int, Games.GlobeDefine.EKeyBoardType>(EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
        CEventManager.Instance.RegisterEvent<Games.GlobeDefine.EKeyBoardType>(EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
        CEventManager.Instance.RegisterEvent<Games.GlobeDefine.EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<Shark.ShopGoodsInfo>>(EEventType.Event_ShopCheng, InitShopInfo);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ExShopBuyTab, OnExShopBuy);
        CEventManager.Instance.UnRegisterEvent<bool, int, int, int>(EEventType.Event_ShopBuy, ShowBoughtItem);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ChangeShopMoney, SetBuyMoneyLabelByType);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShopRefresh, ShowRefreshResult);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ExShopOpenTab, OnExShopOpen);
        CEventManager.Instance.UnRegisterEvent<int, Games.GlobeDefine.EKeyBoardType>(EEventType.Event_GetKeyBoardNum, GetBuyKeyBoardNum);
        CEventManager.Instance.UnRegisterEvent<Games.GlobeDefine.EKeyBoardType>(EEventType.Event_GetKeyBoardBack, BuyKeyBoardBack);
        CEventManager.Instance.UnRegisterEvent<Games.GlobeDefine.EKeyBoardType>(EEventType.Event_GetKeyBoardSumbit, BuyKeyBoardSubmit);
    }

    /// <summary>
    /// Opens shop class 2 and selects its first category button, unless OnExShopBuy or OnExShopOpen
    /// has already chosen a category.
    /// </summary>
    void Start()
    {
        if (HaveStart)
        {
            Init(2, true);
            OnClickShopTypeBtn(m_GridType.transform.GetChild(0).gameObject);
        }
    }

    /// <summary>
    /// Clicking the button that is already selected does nothing, so the goods request is not sent
    /// twice for the same category.
    /// </summary>
    public void OnClickShopTypeBtn(GameObject go)
    {
        if (mLastClickedBtn == go)
        {
            return;
        }
        // The highlight must move before mLastClickedBtn is overwritten, because
        // SetClickedShopTypeBtn turns off the old button's Hover through that field.
        SetClickedShopTypeBtn(go);
        SendRequestShopItemsMsg();
        mLastClickedBtn = go;
    }

    void SetClickedShopTypeBtn(GameObject go)
    {
        if (mLastClickedBtn != null)
        {
            mLastClickedBtn.transform.Find("Hover").gameObject.SetActive(false);
        }
        go.transform.Find("Hover").gameObject.SetActive(true);
        // Category buttons are named with their shop type id in LoadTypeBtnPre, so the name parses
        // straight back into mShopTypeId.
        mShopTypeId = int.Parse(go.name);
    }

    /// <summary>
    /// Sends the goods request for mShopTypeId; the goods list is handled by InitShopInfo when
    /// Event_ShopCheng fires.
    /// </summary>
    void SendRequestShopItemsMsg()
    {
        Shark.CG_RequestShopGoods msg = new Shark.CG_RequestShopGoods();
        msg.ShopId = mShopTypeId;
        Shark.NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Closes the shop UI and, once that finishes, runs AddSopThreePanelEvent.
    /// </summary>
    void Close()
    { 
        UIManager.CloseUI(UIInfo.ShopUi, true, false, new UILoadTask.OnOpenUIDelegate(AddSopThreePanelEvent));
    }

    public void CloseBtnOnClick()
    {
        // Fires the red-point check, then closes the Shop and StoreUi windows before closing this
        // shop UI.
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        UIManager.CloseUI(UIInfo.Shop, true);
        UIManager.CloseUI(UIInfo.StoreUi, true);
        Close();
    }

    /// <summary>
    /// Runs after the shop UI closes; when the UI manager reports HaveSopThreeTipPanel, it reopens
    /// the tip UI and fires Event_GodEquipShopBackToSopThree.
    /// </summary>
    void AddSopThreePanelEvent(bool mSucc, object[] mPram)
    {
        if (UIManager.Instance().HaveSopThreeTipPanel)
        {
            UIManager.Instance().CloseOrOpenTipUI(true);
            CEventManager.Instance.FireEvent(EEventType.Event_GodEquipShopBackToSopThree);
        }
    }

    //买东西
    void OnExShopBuy(int itemId)
    {
        // The incoming id packs the item id with a path index in the last digit; for example 12343
        // gives item 1234 and entry 3 of that item's GetPathInfoIDList.
        ExItemId = itemId / 10;
        int type = 0;
        int shopid = 0;
        var itemData = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(itemId / 10);
        if (itemData != null)
        {
            var itemGetPath = Shark.DataInstance<Shark.Tab_GetPathInfo>.Instance.GetDataById(itemData.GetPathID);
            if (itemGetPath != null)
            {
                shopid = itemGetPath.GetPathInfoIDList[itemId % 10];
            }
            // If the item or its get-path record is missing, shopid stays 0 and the lookup below
            // is made with id 0.
            Shark.Tab_GetPathBase pathBase = Shark.DataInstance<Shark.Tab_GetPathBase>.Instance.GetDataById(shopid);
            if (pathBase == null)
            {
                LogModule.ErrorLog("get pathBase error");
                return;
            }
            // ParamList[5] can name a different item to select in the goods list; -1 keeps the
            // item id from the packed argument.
            if (pathBase.ParamList[5] != -1)
            {
                ExItemId = pathBase.ParamList[5];
            }
            // ParamList[4] is the shop type to open; the JIFEN type loads shop class 4 and every
            // other type loads class 2.
            type = pathBase.ParamList[4];
            if (type != (int)Shark.SHOPTYPE.SHOPTYPE_JIFEN)
            {
                Init(2, true);
            }
            else
            {
                Init(4, true);
            }
            var temp = m_GridType.transform.Find(type.ToString());
            if (null != temp)
            {
                OnClickShopTypeBtn(temp.gameObject);
                // Scrolls the category list using the shop type minus 5 as the row index.
                MoveScrollView(type - 5);
            }
            else
            {
                LogModule.ErrorLog("error");
                return;
            }
            // Stops Start from loading its default category and makes the next goods list select
            // the cell for ExItemId.
            HaveStart = false;
            ExHaveStart = true;
        }
    }


    /// <summary>
    /// Same flow as OnExShopBuy, but the argument is the shop type itself and no goods cell is
    /// preselected.
    /// </summary>
    void OnExShopOpen(int mshopBaseId)
    {
        if (mshopBaseId != (int)Shark.SHOPTYPE.SHOPTYPE_JIFEN)
        {
            Init(2, true);
        }
        else
        {
            Init(4, true);
        }
        int type = mshopBaseId;
        var temp = m_GridType.transform.Find(type.ToString());
        if (null != temp)
        {
            OnClickShopTypeBtn(temp.gameObject);
            MoveScrollView(type - 5);
        }
        else
        {
            LogModule.ErrorLog("error");
            return;
        }
        HaveStart = false;
    }

    /// <summary>
    /// Scrolls the category list so row nIndex is in view; with 10 rows of height 80 in a 400-high
    /// panel, index 2 leaves 8 rows (640) below, so the view jumps to y=160 with clip offset -160,
    /// while index 8 leaves only 160 below, so the view springs to the end instead.
    /// </summary>
    void MoveScrollView(int nIndex)
    {
        UIPanel panel = m_GridType.transform.parent.GetComponent<UIPanel>();
        UIScrollView scrollView = m_GridType.transform.parent.GetComponent<UIScrollView>();
        UIGrid grid = m_GridType.transform.GetComponent<UIGrid>();
        int nCount = m_GridType.transform.childCount;
        // When all rows fit in the panel there is nothing to scroll.
        if (nCount * grid.cellHeight <= panel.height)
        {
            return;
        }
        float dis = nCount - nIndex;
        if (dis * grid.cellHeight < panel.height)
        {
            // The end position is the full list height minus the panel height, plus the clip
            // softness so the last row is not cut by the soft edge.
            float pos = nCount * grid.cellHeight - panel.height + panel.clipSoftness.y;
            SpringPanel.Begin(scrollView.gameObject, new Vector3(0, pos, 0), 1000);
            return;
        }

        // The position and the clip offset move by the same amount in opposite directions;
        // changing only one would shift the visible content away from the clip area.
        scrollView.transform.localPosition = new Vector3(0, nIndex * grid.cellHeight, 0);
        panel.clipOffset = new Vector2(0f, -nIndex * grid.cellHeight);
    }

    string GetMoneyIconName(int type)
    {
        string act = Utils.GetMoneyIcon((Shark.MONEYTYPE)type);
        return act;
    }

    /// <summary>
    /// Opens the Shop window for binding money and the StoreUi window for binding yuanbao; for no
    /// selection (-1), plain yuanbao or any other currency it does nothing.
    /// </summary>
    public void OnClickPlusMoneyBtn()
    {
        if (BuyItemMoneyType == -1 ||
            BuyItemMoneyType == (int)Shark.MONEYTYPE.MONEYTYPE_YUANBAO
            )
        {
        }
        else
        {
            switch (BuyItemMoneyType)
            {
                case (int)Shark.MONEYTYPE.MONEYTYPE_BINDINGMONEY:
                    {
                        UIManager.ShowUI(UIInfo.Shop);
                    }
                    break;
                case (int)Shark.MONEYTYPE.MONEYTYPE_BINDINGYUANBAO:
                    {
                        UIManager.ShowUI(UIInfo.StoreUi);
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Balance in the selected currency minus the cost of the chosen quantity; a negative result is
    /// the shortfall, for example balance 100, unit price 30 and quantity 4 give -20.
    /// </summary>
    public long GetLostMoneyByType(int moneyType)
    {
        long lost = 0;
        lost = GetBuyMoneyByType(moneyType) - OnePayGold * PayItemNum;
        return lost;
    }
    /// <summary>
    /// Currency of the selected goods, or -1 when none is selected.
    /// </summary>
    public int GetLostBaseMoneyType()
    {
        if (BuyItemMoneyType == -1) return -1;
        return BuyItemMoneyType;
    }

    /// <summary>
    /// Rebuilds the category buttons for shop class shopType; values below SHOPCLASS_JIFEN are
    /// ignored, and the table row read is shopType + SHOPCLASS_JIFEN.
    /// </summary>
    void Init(int shopType, bool byHandClickBtn)
    {
        int type = shopType;
        if (type < (int)Shark.SHOPCLASS.SHOPCLASS_JIFEN)
        {
            return;
        }
        if (m_GridType.transform.childCount != 0)
        {
            // Existing buttons are hidden with itemRoot01 passed along before new ones are laid
            // out.
            NGUITools.HideChildren(m_GridType, itemRoot01);
        }
        Shark.Tab_ShopClass shopTypeClass = Shark.DataInstance<Shark.Tab_ShopClass>.Instance.GetDataById(type + (int)Shark.SHOPCLASS.SHOPCLASS_JIFEN);
        for (int i = 0; i < shopTypeClass.TypeIDList.Count; i++)
        {
            // SHOPTYPE_HIDE ends the list: it and every type id after it get no button.
            if (shopTypeClass.TypeIDList[i] == (int)Shark.SHOPTYPE.SHOPTYPE_HIDE)
            {
                break;
            }
            LoadTypeBtnPre(shopTypeClass.TypeIDList[i]);
        }
        // The grid is repositioned after all buttons are added, and the scroll view is reset so
        // the list starts at its top.
        m_GridType.transform.GetComponent<UIGrid>().Reposition();

        m_GridType.transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// Builds one category button: its name holds the type id for SetClickedShopTypeBtn, both the
    /// normal and Hover labels show the type's name, and a click goes to OnClickShopTypeBtn.
    /// </summary>
    void LoadTypeBtnPre(int typeId)
    {
        Shark.Tab_ShopType shopType = Shark.DataInstance<Shark.Tab_ShopType>.Instance.GetDataById(typeId);

        GameObject go = NGUITools.GetChild(m_GridType, itemRoot01, m_ShopType);
        go.name = typeId.ToString();
        go.transform.Find("SpriteBg/LabelType").GetComponent<UILabel>().text = shopType.Name;
        go.transform.Find("Hover/LabelType").GetComponent<UILabel>().text = shopType.Name;
        UIEventListener.Get(go).onClick = OnClickShopTypeBtn;
    }

    /// <summary>
    /// Handles a fresh goods list; a goods sent without a discount gets 10, which makes Price *
    /// Discount / 10 equal the plain price in SetMoneyLabel.
    /// </summary>
    void InitShopInfo(List<Shark.ShopGoodsInfo> itemList)
    {
        // Buying is disabled until InitNormalInfo selects a cell again.
        HaveClickedBuyItem = false;
        for (int i = 0; i < itemList.Count; i++)
        {
            if (!itemList[i].DiscountSpecified)
            {
                itemList[i].Discount = 10;
            }
        }
        InitNormalInfo(itemList);
        SetExplainMoneyType();
    }

    /// <summary>
    /// Fills one goods cell: icon and atlas, quality frame, name, price, currency icon and binding
    /// mark.
    /// </summary>
    void SetNormalItemDetail(GameObject pref, Shark.ShopGoodsInfo mshopGoodInfo)
    {
        int id = mshopGoodInfo.ItemId;
        Shark.Tab_CommonItem mcomItem = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(id);

        Shark.Tab_CommonItemDataAboutSex mcomItemDataSex = Shark.DataInstance<Shark.Tab_CommonItemDataAboutSex>.Instance.GetDataById(id);
        int numAtlasName = 0;
        string iconName = string.Empty;
        var m_Icon = pref.transform.Find("IconItem/ItemIcon").GetComponent<UISprite>();

        // Items with a sex-specific record use the men's icon when the player's Sex is 1 and the
        // women's icon otherwise; other items use the common icon.
        if (mcomItemDataSex == null)
        {
            numAtlasName = mcomItem.IconAtlasName - 1;
            iconName = mcomItem.Icon;
        }
        else
        {
            if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 1)
            {
                numAtlasName = mcomItemDataSex.MenAtlasName - 1;
                iconName = mcomItemDataSex.MenIcon;
            }
            else
            {
                numAtlasName = mcomItemDataSex.WomenAtlasName - 1;
                iconName = mcomItemDataSex.WomenIcon;
            }
        }
        // Atlas numbers in the tables start at 1, so 1 maps to m_Atlas[0]; a value outside the
        // array falls back to the first atlas.
        if (numAtlasName < 0 || numAtlasName >= m_Atlas.Length)
        {
            numAtlasName = 0;
        }
        UIManager.SetAtlas(m_Icon, m_Atlas[numAtlasName]);
        UIManager.SetSprite(m_Icon, iconName);
        pref.transform.Find("IconItem/UISlicedSprite").GetComponent<UISprite>().spriteName = ShopTabLogic.GetItemQualityContent(mcomItem.Quality);

        pref.transform.Find("LabelName").GetComponent<UILabel>().text = mcomItem.Name;
        pref.transform.Find("LabelMoney").GetComponent<UILabel>().text = (mshopGoodInfo.Price).ToString();
        pref.transform.Find("MoneySprite").GetComponent<UISprite>().spriteName = GetMoneyIconName(mshopGoodInfo.MoneyType);
        // The shop type comes from the goods id, not from mShopTypeId, so the binding mark follows
        // the shop the goods belongs to.
        int  shopId = mshopGoodInfo.GoodsId / SHOP_TYPE_MOD;
        Shark.Tab_ShopType mShopTypeData = Shark.DataInstance<Shark.Tab_ShopType>.Instance.GetDataById(shopId);
        if (null != mShopTypeData)
        {
            // The Bind mark is shown when the whole shop type is binding or the item's BindType is
            // 1.
            if (mShopTypeData.IsBinding || mcomItem.BindType == 1)
            {
                pref.transform.Find("Bind").gameObject.SetActive(true);
            }
        }
    }


    /// <summary>
    /// Shows the stock badge for a cell: -1 hides it and the count, 0 shows the Icon_tips09 badge
    /// with 0, a value above ShopCountLimit hides both like -1, and any other value shows the
    /// Icon_tips08 badge with the count.
    /// </summary>
    void SetShopItemSoldOutSymble(GameObject pref, int mLimitCount)
    {
        if (mLimitCount == -1)
        {
            pref.transform.Find("SoldOut").transform.gameObject.SetActive(false);
            pref.transform.Find("LimitCount").GetComponent<UILabel>().text = null;
        }
        else
        {
            if (mLimitCount == 0)
            {
                pref.transform.Find("SoldOut").transform.gameObject.SetActive(true);
                pref.transform.Find("SoldOut").transform.GetComponent<UISprite>().spriteName = "Icon_tips09";
                pref.transform.Find("LimitCount").GetComponent<UILabel>().text = (mLimitCount).ToString();
            }
            else if (mLimitCount > ShopCountLimit)
            {
                pref.transform.Find("SoldOut").transform.gameObject.SetActive(false);
                pref.transform.Find("LimitCount").GetComponent<UILabel>().text = null;
            }
            else
            {
                pref.transform.Find("SoldOut").transform.gameObject.SetActive(true);
                pref.transform.Find("SoldOut").transform.GetComponent<UISprite>().spriteName = "Icon_tips08";
                pref.transform.Find("LimitCount").GetComponent<UILabel>().text = (mLimitCount).ToString();
            }
        }
    }
    /// <summary>
    /// Rebuilds the goods cells from itemList, keeps a copy in mListShopInfo, then selects a cell
    /// so the buy area always describes a goods when the list is not empty.
    /// </summary>
    void InitNormalInfo(List<Shark.ShopGoodsInfo> itemList)
    {
        if (mListShopInfo.Count != 0) mListShopInfo.Clear();
        if (m_GridItem.transform.childCount != 0) NGUITools.HideChildren(m_GridItem, itemRoot02);
        // The FLOWER shop keeps only goods whose item id has the player's MenPai / 10 in the
        // hundreds digit; for example item 12345 gives 123 % 10 = 3 and is kept for MenPai 31.
        if (mShopTypeId == (int)Shark.SHOPTYPE.SHOPTYPE_FLOWER)
        {
            var mplayerMenpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10;
            // Walking backwards lets entries be removed from the received list without skipping
            // the one after each removal.
            for(int i = itemList.Count - 1; i >=0;i--){
                if(itemList[i].ItemId /100 %10 != mplayerMenpai){
                    itemList.Remove(itemList[i]);
                }
            }
        }

        mListShopInfo.AddRange(itemList);
        for (int x = 0; x < itemList.Count; x++)
        {
            GameObject go = NGUITools.GetChild(m_GridItem, itemRoot02, m_ShopItem);
            // The cell name holds the GoodsId, which OnClickNormalItem parses to find the goods;
            // the hidden ItemId label holds the item id used to match ExItemId below.
            go.name = itemList[x].GoodsId.ToString();
            go.transform.Find("ItemId").GetComponent<UILabel>().text = itemList[x].ItemId.ToString();
            SetNormalItemDetail(go, itemList[x]);
            SetShopItemSoldOutSymble(go, itemList[x].Count);
            UIEventListener.Get(go).onClick = OnClickNormalItem;
        }
        m_GridItem.GetComponent<UIGrid>().Reposition();
        m_GridItem.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        SetRefreshBtn();


        // After an external open, the first cell whose ItemId label equals ExItemId is selected
        // and scrolled into view, and the flag is cleared so later lists use the default path.
        if (ExHaveStart)
        {
            GameObject temp;
            for (int i = 0; i < m_GridItem.transform.childCount; i++)
            {
                
                if (int.Parse(m_GridItem.transform.GetChild(i).transform.Find("ItemId").GetComponent<UILabel>().text) == ExItemId)
                {
                    temp = m_GridItem.transform.GetChild(i).gameObject;
                    OnClickNormalItem(temp);
                    MoveScrollViewItem(i);
                    ExHaveStart = false;
                    HaveClickedBuyItem = true;
                    break;
                }
            }
        }
        else if (m_GridItem.transform.childCount > 0)
        {
            // The default path selects the first cell when the list is non-empty.
            GameObject go = m_GridItem.transform.GetChild(0).gameObject;
            OnClickNormalItem(go);
            HaveClickedBuyItem = true;
        }
    }

    /// <summary>
    /// Shows the currency of the selected goods in the explanation area: its icon and client string
    /// 3106 filled with the currency name.
    /// </summary>
    void SetExplainMoneyType()
    {
        m_MoneyTypeExplain.GetComponent<UISprite>().spriteName = GetMoneyIconName(BuyItemMoneyType);
        m_MoneyTypeExplain.transform.Find("Label2").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(3106, GetMoneyTypeName(BuyItemMoneyType));
    }

    /// <summary>
    /// Same scrolling rule as MoveScrollView, applied to the goods grid and its panel.
    /// </summary>
    void MoveScrollViewItem(int nIndex)
    {
        UIPanel panel = m_GridItem.transform.parent.GetComponent<UIPanel>();
        UIScrollView scrollView = m_GridItem.transform.parent.GetComponent<UIScrollView>();
        UIGrid grid = m_GridItem.transform.GetComponent<UIGrid>();
        int nCount = m_GridItem.transform.childCount;
        float dis = nCount - nIndex;
        if (nCount * grid.cellHeight <= panel.height)
        {
            return;
        }
        if (dis * grid.cellHeight < panel.height)
        {
            float pos = nCount * grid.cellHeight - panel.height + panel.clipSoftness.y;
            SpringPanel.Begin(scrollView.gameObject, new Vector3(0, pos, 0), 1000);
            return;
        }
        scrollView.transform.localPosition = new Vector3(0, nIndex * grid.cellHeight, 0);
        panel.clipOffset = new Vector2(0f, -nIndex * grid.cellHeight);
    }

    /// <summary>
    /// The refresh area is hidden when the shop refresh type is NotRefresh; otherwise it is shown,
    /// and the manual-refresh button and its price appear only when ShopCanRefreshByHand is set.
    /// </summary>
    void SetRefreshBtn()
    {
        if (GameManager.gameManager.PlayerDataPool.ShopRefreshType != (int)Shark.ShopRefreshType.ShopRefreshType_NotRefresh)
        {
            this.m_ShopRefresh.gameObject.SetActive(true);
            if (GameManager.gameManager.PlayerDataPool.ShopCanRefreshByHand)
            {
                this.m_ShopRefresh.transform.Find("HandRefresh").gameObject.SetActive(true);
                this.m_ShopRefresh.transform.Find("NeedMoneyNum").gameObject.SetActive(true);
                SetRefreshMoney();
            }
            else
            {
                this.m_ShopRefresh.transform.Find("HandRefresh").gameObject.SetActive(false);
                this.m_ShopRefresh.transform.Find("NeedMoneyNum").gameObject.SetActive(false);
            }
        }
        else
        {
            this.m_ShopRefresh.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the manual refresh price with one color tag when the balance in the refresh currency
    /// covers it and another when it does not.
    /// </summary>
    void SetRefreshMoney()
    {
        this.m_ShopRefresh.transform.Find("HandRefresh/NeedMoney").GetComponent<UISprite>().spriteName = GetMoneyIconName(GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyType);
        if (GetBuyMoneyByType(GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyType) >= GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyNum)
            this.m_ShopRefresh.transform.Find("HandRefresh/NeedMoneyNum").GetComponent<UILabel>().text = "[ededed]" + GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyNum.ToString();
        else
            this.m_ShopRefresh.transform.Find("HandRefresh/NeedMoneyNum").GetComponent<UILabel>().text = "[e9191a]" + GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyNum.ToString();
    }

    /// <summary>
    /// Checks the balance here and shows tip 3105 without contacting the server when it is short;
    /// otherwise asks the server to refresh the current shop type.
    /// </summary>
    public void OnClickRefreshBtn()
    {
        long currMoney = GetBuyMoneyByType(GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyType);
        int needMoney = GameManager.gameManager.PlayerDataPool.ShopRefreshByHandMoneyNum;
        if (currMoney < needMoney)
        {
            MessageTipManager.ShowTips(3105);
        }
        else
        {
            Shark.CG_ShopRefresh_Ask msg = new Shark.CG_ShopRefresh_Ask();
            msg.ShopTypeId = mShopTypeId;
            Shark.NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// Maps the refresh reply from Event_ShopRefresh to a tip; a result code not listed here shows
    /// nothing.
    /// </summary>
    public void ShowRefreshResult(int result)
    {
        if (result == (int)Shark.IShopRefreshResultRet.IShopRefreshResultRet_Success)
        {
            MessageTipManager.ShowTips(3200);
        }
        else if (result == (int)Shark.IShopRefreshResultRet.IShopRefreshResultRet_HasRefresh)
        {
            MessageTipManager.ShowTips(3109);
        }
        else if (result == (int)Shark.IShopRefreshResultRet.IShopRefreshResultRet_MoneyError)
        {
            MessageTipManager.ShowTips(3103);
        }
        else if (result == (int)Shark.IShopRefreshResultRet.IShopRefreshResultRet_ShopIDError)
        {
            MessageTipManager.ShowTips(3110);
        }
        else if (result == (int)Shark.IShopRefreshResultRet.IShopRefreshResultRet_ShopTYPEError)
        {
            MessageTipManager.ShowTips(3111);
        }
    }

    /// <summary>
    /// Finds the goods for mBuyItemId in mListShopInfo and copies its stock and currency; if no
    /// GoodsId matches, shopInfo, LimitCountNum and BuyItemMoneyType keep their previous values.
    /// </summary>
    void GetShopGoodInfo()
    {
        for (int i = 0; i < mListShopInfo.Count; i++)
        {
            if (mListShopInfo[i].GoodsId == mBuyItemId)
            {
                shopInfo = mListShopInfo[i];
                LimitCountNum = shopInfo.Count;
                BuyItemMoneyType = shopInfo.MoneyType;
                break;
            }
        }
    }

    void SetLimitState()//标识购买状态   不限制/正常/售罄
    {
        // Only a stock of exactly 0 blocks buying; -1 and any positive stock allow it.
        if (LimitCountNum != 0)
        {
            HaveEnoughItemToBuy = true;
        }
        else
        {
            HaveEnoughItemToBuy = false;
        }
    }

    /// <summary>
    /// Moves the SpriteHover highlight from the previously selected goods cell to go; the caller
    /// updates lastOpenClickTypeButton3 afterwards.
    /// </summary>
    void SetClickedShopItemBGState(GameObject go)
    {
        if (lastOpenClickTypeButton3 != null)
            lastOpenClickTypeButton3.transform.Find("SpriteHover").gameObject.SetActive(false);
        go.transform.Find("SpriteHover").gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows the name and description of shopInfo's item in the detail area.
    /// </summary>
    void SetShopItemDesc()
    {
        int id = shopInfo.ItemId;
        Shark.Tab_CommonItem commonItem = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(id);
        m_Item.transform.Find("LabelName").GetComponent<UILabel>().text = commonItem.Name;

        string itemDesc = commonItem.Tips;
        m_Item.transform.Find("LabelDescribe/LabelDescribe").GetComponent<UILabel>().text = GetPopItemSummaryContent(itemDesc);
    }

    /// <summary>
    /// Turns both "#r" and the two-character sequence backslash-n in table text into real line
    /// breaks.
    /// </summary>
    string GetPopItemSummaryContent(string itemDesc)
    {
        return itemDesc.Replace("#r", "\n").Replace(@"\n", "\n");
    }

    /// <summary>
    /// A first click on a cell selects it and resets the quantity; a further click on the already
    /// selected cell acts like the plus button.
    /// </summary>
    public void OnClickNormalItem(GameObject go)//买东西
    {
        mBuyItemId = int.Parse(go.name);
        GetShopGoodInfo();
        if (shopInfo == null)
        {
            LogModule.ErrorLog("Error");
        }
        else
        {
            if (!m_Item.gameObject.activeSelf)
            {
                m_Item.gameObject.SetActive(true);
            }
            HaveClickedBuyItem = true;
            SetLimitState();

            Shark.Tab_ShopItem TabInfo = Shark.DataInstance<Shark.Tab_ShopItem>.Instance.GetDataById(mBuyItemId);
            // A new cell starts at quantity 1, or 0 when it is sold out, before the price labels
            // are drawn.
            if (lastOpenClickTypeButton3 != go)
            {
                if (HaveClickedBuyItem && HaveEnoughItemToBuy)
                {
                    PayItemNum = 1;
                }
                else
                {
                    PayItemNum = 0;
                }

                SetClickedShopItemBGState(go);
                // The first selection swaps the buy area from its Default placeholder to the Item
                // detail view.
                if (m_ShopBuy.transform.Find("Default").transform.gameObject.activeSelf == true)
                {
                    m_ShopBuy.transform.Find("Default").transform.gameObject.SetActive(false);
                    m_ShopBuy.transform.Find("Item").transform.gameObject.SetActive(true);
                }
                SetShopItemDesc();
                // SetMoneyLabel must run before lastOpenClickTypeButton3 is updated and before any
                // SetMoneyLabelEasy call, because it computes OnePayGold for the new goods.
                SetMoneyLabel();
                lastOpenClickTypeButton3 = go;
            }
            else
            {
                if (!HaveClickedBuyItem)
                {
                    return;
                }
                if (!HaveEnoughItemToBuy)
                {
                    MessageTipManager.ShowTips(3102);
                }
                else if (((LimitCountNum == -1) && (PayItemNum < ShopKeyBoardMaxNum)) || ((LimitCountNum > 0) && PayItemNum < LimitCountNum))//不限购 没超限  或者单限购 没超限
                {
                    PayItemNum++;
                    SetMoneyLabelEasy();
                }
            }
        }
    }

    /// <summary>
    /// Returns the client string for the listed currencies and null for any other type, such as
    /// plain or binding yuanbao.
    /// </summary>
    string GetMoneyTypeName(int moneyType)
    {
        string moneyTypeName = null;

        switch ((Shark.MONEYTYPE)moneyType)
        {
            case Shark.MONEYTYPE.MONEYTYPE_SENSE:
                moneyTypeName = StrDictionary.GetClientDictionaryString(1930);
                break;
            case Shark.MONEYTYPE.MONEYTYPE_VITALITY:
                moneyTypeName = StrDictionary.GetClientDictionaryString(11310);
                break;
            case Shark.MONEYTYPE.MONEYTYPE_ARENA:
                moneyTypeName = StrDictionary.GetClientDictionaryString(1929);
                break;
            case Shark.MONEYTYPE.MONEYTYPE_PVP:
                moneyTypeName = StrDictionary.GetClientDictionaryString(1923);
                break;
            case Shark.MONEYTYPE.MONEYTYPE_TEAMMONEY:
                moneyTypeName = StrDictionary.GetClientDictionaryString(1924);
                break;
            case Shark.MONEYTYPE.MONEYTYPE_CARDSCORE:
                moneyTypeName = StrDictionary.GetClientDictionaryString(1925);
                break;
            case Shark.MONEYTYPE.MONEYTYPE_CHIVALROUS:
                moneyTypeName = StrDictionary.GetClientDictionaryString(1928);
                break;
            case Shark.MONEYTYPE.MONEYTYPE_GUILDMONEY:
                moneyTypeName = StrDictionary.GetClientDictionaryString(1922);
                break;
            case Shark.MONEYTYPE.MONEYTYPE_CARD:
                moneyTypeName = StrDictionary.GetClientDictionaryString(1927);
                break;
            case Shark.MONEYTYPE.MONEYTYPE_GUILDCONTRIBUTION:
                moneyTypeName = StrDictionary.GetClientDictionaryString(11319);
                break;
        }
        return moneyTypeName;
    }

    /// <summary>
    /// Draws quantity, total cost and both currency icons for the selected goods and records
    /// whether the player can pay.
    /// </summary>
    void SetMoneyLabel()
    {
        m_Money.transform.Find("Amount/UIInput/LabelNum").GetComponent<UILabel>().text = PayItemNum.ToString();
        // Integer math rounds the discounted price down; for example price 95 with discount 8
        // gives 760 / 10 = 76.
        OnePayGold = shopInfo.Price * shopInfo.Discount / 10;
        string color = null;
        // HaveEnoughMoney1 set here is what OnClickBuyButton checks before sending a purchase.
        if ((OnePayGold * PayItemNum) > GetBuyMoneyByType(BuyItemMoneyType))
        {
            HaveEnoughMoney1 = false;
            color = ColorManager.UINeedGoldColor[1];
        }
        else
        {
            HaveEnoughMoney1 = true;
            color = ColorManager.UINeedGoldColor[0];
        }
        m_Money.transform.Find("NeedGold/GoldNumTxt").GetComponent<UILabel>().text = color + (OnePayGold * PayItemNum).ToString();
        if (!m_Money.transform.Find("NeedGold/GoldIcon").gameObject.activeSelf)
        {
            m_Money.transform.Find("NeedGold/GoldIcon").gameObject.SetActive(true);
        }
        m_Money.transform.Find("NeedGold/GoldIcon").GetComponent<UISprite>().spriteName = GetMoneyIconName(BuyItemMoneyType);
        SetBuyMoneyByType(BuyItemMoneyType);
    }

    /// <summary>
    /// Redraws only the quantity and total cost after the quantity changes, reusing the OnePayGold
    /// from the last SetMoneyLabel.
    /// </summary>
    void SetMoneyLabelEasy()
    {
        m_Money.transform.Find("Amount/UIInput/LabelNum").GetComponent<UILabel>().text = PayItemNum.ToString();
        string color = null;
        if ((OnePayGold * PayItemNum) > GetBuyMoneyByType(BuyItemMoneyType))
        {
            color = ColorManager.UINeedGoldColor[1];
            HaveEnoughMoney1 = false;
        }
        else
        {
            color = ColorManager.UINeedGoldColor[0];
            HaveEnoughMoney1 = true;
        }
        m_Money.transform.Find("NeedGold/GoldNumTxt").GetComponent<UILabel>().text = color + (OnePayGold * PayItemNum).ToString();
    }

    private GameObject mbuyKeyBoard;
    /// <summary>
    /// Closing the keyboard by tapping outside clears the typed digits, so the next keyboard
    /// session starts from an empty input.
    /// </summary>
    public void BuyKeyBoardMashOnClick()
    {
        mbuyNumInput = null;
        if (null != mbuyKeyBoard) mbuyKeyBoard.SetActive(false);
    }

    public void OnclickPlusButton()
    {
        if (!HaveClickedBuyItem) return;
        if (!HaveEnoughItemToBuy)
        {
            MessageTipManager.ShowTips(3102);
        }
        else if (((LimitCountNum == -1) && (PayItemNum < ShopKeyBoardMaxNum)) || ((LimitCountNum > 0) && PayItemNum < LimitCountNum))//不限购 没超限，或者单限购 没超限
        {
            PayItemNum++;
            SetMoneyLabelEasy();
        }
    }

    /// <summary>
    /// The quantity never drops below 1 through this button; at 1 it only logs, and at 0 (sold out)
    /// it does nothing.
    /// </summary>
    public void OnClickMinusButton()
    {
        if (!HaveClickedBuyItem) return;
        if (PayItemNum == 1)
        {
            LogModule.DebugLog("only have one item");
        }
        else if (PayItemNum > 1)
        {
            PayItemNum--;
            SetMoneyLabelEasy();
        }
    }

    /// <summary>
    /// The keyboard is created once and reused; the ShopKeyBoardUI on it is set to Type_Shop so its
    /// events pass the type checks in the keyboard handlers.
    /// </summary>
    public void BuyNumInputButton(GameObject go)
    {
        if (!HaveClickedBuyItem) return;

        if (null == mbuyKeyBoard)
        {
            mbuyKeyBoard = NGUITools.AddChild(m_BuyKeyBoard, m_BuyKeyBoardPref);
            CheckAndAddComp<ShopKeyBoardUI>(mbuyKeyBoard).keyBoardType = Games.GlobeDefine.EKeyBoardType.Type_Shop;
        }
        else mbuyKeyBoard.SetActive(true);
    }

    /// <summary>
    /// Digits typed on the keyboard in this session, stored after clamping; null means nothing has
    /// been typed yet.
    /// </summary>
    string mbuyNumInput;
    public void GetBuyKeyBoardNum(int clickedKeyNum, Games.GlobeDefine.EKeyBoardType keyBoardType)
    {
        if (Games.GlobeDefine.EKeyBoardType.Type_Shop != keyBoardType) return;
        string num = clickedKeyNum.ToString();

        // Appends the new digit: with nothing typed, pressing 5 gives "5", then 3 gives "53";
        // unlimited goods clamp 53 to at most 99, limited goods to their remaining stock.
        string str = mbuyNumInput + num;
        // A leading 0 turns into 1, so the quantity never becomes 0 by typing.
        if (int.Parse(str) == 0)
        {
            str = "1";
        }
        int realInput = int.Parse(str);
        if (LimitCountNum == -1 || LimitCountNum > ShopCountLimit)//不限购或者层数有问题，按最大值限制
        {
            if (realInput <= ShopKeyBoardMaxNum)
            {
                PayItemNum = realInput;
            }
            else
            {
                PayItemNum = ShopKeyBoardMaxNum;
            }
        }
        else if (LimitCountNum >= 0)
        {
            if (realInput <= LimitCountNum)
            {
                PayItemNum = realInput;
            }
            else
            {
                PayItemNum = LimitCountNum;
            }
        }
        // The clamped value is stored back, so further digits append to the clamped number, not to
        // what was typed.
        mbuyNumInput = PayItemNum.ToString();
        SetMoneyLabelEasy();
    }

    /// <summary>
    /// Backspace drops the last digit of the shown quantity by dividing by 10, for example 53
    /// becomes 5; when that reaches 0 the quantity becomes 1 and the typed input is cleared so the
    /// next digit starts fresh.
    /// </summary>
    public void BuyKeyBoardBack(Games.GlobeDefine.EKeyBoardType keyBoardType)
    {
        if (Games.GlobeDefine.EKeyBoardType.Type_Shop != keyBoardType) return;
        string str = m_BuyInputNum.transform.Find("LabelNum").GetComponent<UILabel>().text;

        str = ((int.Parse(str)) / 10).ToString();
        if (int.Parse(str) == 0)
        {
            str = "1";
            mbuyNumInput = null;
        }
        int realInput = int.Parse(str);

        if (LimitCountNum == -1)//不限制最大购买数量时
        {
            if (realInput <= ShopKeyBoardMaxNum)
            {
                PayItemNum = realInput;
            }
            else
            {
                PayItemNum = ShopKeyBoardMaxNum;
            }
        }
        if (LimitCountNum >= 0)
        {
            if (realInput <= LimitCountNum)
            {
                PayItemNum = realInput;
            }
            else
            {
                PayItemNum = LimitCountNum;
            }
        }
        // The stored input is only resynced when a session is in progress; a cleared input stays
        // null.
        if (null != mbuyNumInput)
        {
            mbuyNumInput = PayItemNum.ToString();
        }
        SetMoneyLabelEasy();
    }

    /// <summary>
    /// Hides the keyboard and clears the typed input; the quantity already set stays.
    /// </summary>
    public void BuyKeyBoardSubmit(Games.GlobeDefine.EKeyBoardType keyBoardType)
    {
        if (Games.GlobeDefine.EKeyBoardType.Type_Shop != keyBoardType) return;
        if (null != mbuyKeyBoard) mbuyKeyBoard.SetActive(false);
        mbuyNumInput = null;
    }

    /// <summary>
    /// Checks in order: a goods is selected, it is in stock, the player's VIP level meets the
    /// goods' VipLvl, and the balance covers the total; only then is the purchase sent.
    /// </summary>
    public void OnClickBuyButton()
    {
        if (!HaveClickedBuyItem) return;

        if (!HaveEnoughItemToBuy)
        {
            MessageTipManager.ShowTips(3102);
        }
        else if (shopInfo.VipLvl > GameManager.gameManager.PlayerDataPool.VipLvl)
        {
            MessageTipManager.ShowTips(3112);
        }
        else if (HaveEnoughMoney1)
        {
            Shark.CG_ShopBuy_Ask netMsg = new Shark.CG_ShopBuy_Ask();
            netMsg.shopItemId = mBuyItemId;
            netMsg.shopItemNum = PayItemNum;
            Shark.NetworkSystem.Instance.SendMessage(netMsg);
        }
        else
        {
            // When short of binding yuanbao or binding money, the ShopDoubtful window opens with
            // 2,2 or 0,0 as its arguments; other currencies show tip 2003103 with the currency
            // name.
            if (BuyItemMoneyType == (int)Shark.MONEYTYPE.MONEYTYPE_BINDINGYUANBAO)
            {
                UIManager.ShowUI(UIInfo.ShopDoubtful, SetShopBuyEvent, 2, 2);
            }
            else if (BuyItemMoneyType == (int)Shark.MONEYTYPE.MONEYTYPE_BINDINGMONEY)
            {
                UIManager.ShowUI(UIInfo.ShopDoubtful, SetShopBuyEvent, 0, 0);
            }
            else
            {
                MessageTipManager.ShowTips(2003103, GetMoneyTypeName(BuyItemMoneyType));
            }
        }
    }

    private void SetShopBuyEvent(bool mSync, object[] mPram)
    {
    }

    /// <summary>
    /// When baseMoneyType matches the goods' currency, the balance check is treated as passed
    /// before the buy is tried again.
    /// </summary>
    public void OnclickMoneyTypeButton(int mType, int baseMoneyType)
    {
        if (baseMoneyType == BuyItemMoneyType)
        {
            HaveEnoughMoney1 = true;
        }
        OnClickBuyButton();
    }

    /// <summary>
    /// Handles the purchase reply; num is the goods' new stock.
    /// </summary>
    public void ShowBoughtItem(bool mSucc, int bResult, int id, int num)
    {
        if (!mSucc)
        {
            // Not enough money, invalid count and a full bag only show a tip and return, leaving
            // stock and labels unchanged; a LOST_POTENTIAL failure and a success go on to refresh
            // the panel.
            if (bResult == (int)Shark.BUY_ITEM_RESULT.BUY_ITEM_RESULT_NOT_ENOUGH_MONEY)
            {
                MessageTipManager.ShowTips(2003103, GetMoneyTypeName(BuyItemMoneyType));
                return;
            }
            else if (bResult == (int)Shark.BUY_ITEM_RESULT.BUY_ITEM_RESULT_INVALID_COUNT)
            {
                MessageTipManager.ShowTips(3102);
                return;
            }
            else if (bResult == (int)Shark.BUY_ITEM_RESULT.BUY_ITEM_RESULT_BAG_FULL)
            {
                MessageTipManager.ShowTips(11636);
                return;
            }
            else if (bResult == (int)Shark.BUY_ITEM_RESULT.BUY_ITEM_RESULT_LOST_POTENTIAL)
            {
                MessageTipManager.ShowTips(3115);
            }

        }
        else
        {
            MessageTipManager.ShowTips(3117);
        }
        // Refreshes the balance, then writes the new stock into the badge of the selected cell and
        // into its cached entry, so a later click on that cell reads the updated count.
        SetBuyMoneyLabelByType(BuyItemMoneyType);
        LimitCountNum = num;
        if (LimitCountNum == 0) HaveEnoughItemToBuy = false;
        SetShopItemSoldOutSymble(lastOpenClickTypeButton3, (int)num);

        Shark.ShopGoodsInfo isinfo = null;
        for (int i = 0; i < mListShopInfo.Count; i++)
        {
            if (mListShopInfo[i].GoodsId == mBuyItemId)
            {
                isinfo = mListShopInfo[i];
                mListShopInfo[i].Count = LimitCountNum;

                break;
            }
        }

        // The quantity is lowered to the new stock when it no longer fits; for example quantity 5
        // with 3 left becomes 3, and with 0 left it becomes 0.
        if ((LimitCountNum != -1) && (LimitCountNum < PayItemNum))
        {
            PayItemNum = LimitCountNum;
        }
        SetMoneyLabelEasy();
        SetShopItemDesc();
    }


    /// <summary>
    /// Set by SetMoneyLabel and SetMoneyLabelEasy when the total cost fits the balance, and by
    /// OnclickMoneyTypeButton; OnClickBuyButton sends the purchase only when it is true.
    /// </summary>
    private bool HaveEnoughMoney1 = false;
    /// <summary>
    /// The goods cell currently selected; OnClickNormalItem compares against it to tell a new
    /// selection from a repeated click.
    /// </summary>
    private GameObject lastOpenClickTypeButton3;
    /// <summary>
    /// Reads the balance for a currency: binding money reads GetMoney_Money, binding yuanbao reads
    /// GetMoney_BindMoney, and any type not listed reads the card score.
    /// </summary>
    public long GetBuyMoneyByType(int type)
    {
        long mmoney = 0;
        switch (type)
        {
            case (int)Shark.MONEYTYPE.MONEYTYPE_BINDINGMONEY:
                mmoney = GetUnBindMoney();
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_YUANBAO:
                mmoney = GetYuanbaoMoney();
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_BINDINGYUANBAO:
                mmoney = GetBindMoney();
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_ARENA:
                mmoney = GetArenaMoney();
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_CARDSCORE:
                mmoney = GetCardScoreMoney();
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_PVP:
                mmoney = GetPvpMoney();
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_WARFARE://单独拿出来
                mmoney = GetTypeCountMoney();
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_CHIVALROUS:
                mmoney = GetChivalrousMoney();
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_TEAMMONEY:
                mmoney = GetTeamMoney();
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_VITALITY:
                mmoney = GetViTalityMoney();
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_SENSE:
                mmoney = GetSenseMoney();
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_GUILDMONEY:
                mmoney = GetGuildMoney();
                break;
            default:
                mmoney = GetCardScoreMoney();
                break;
        }
        return mmoney;
    }

    /// <summary>
    /// Thin readers over the wallet, one per currency, used only through GetBuyMoneyByType and its
    /// callers.
    /// </summary>
    public long GetBindMoney()
    {
         return m_money.GetMoney_BindMoney(); 
    }
    public long GetUnBindMoney()
    {
         return m_money.GetMoney_Money(); 
    }
    public int GetYuanbaoMoney()
    {
         return m_money.GetMoney_YuanBao(); 
    }
    public int GetArenaMoney()
    {
         return m_money.GetMoney_Arena(); 
    }
    public int GetPvpMoney()
    {
         return m_money.GetMoney_Pvp(); 
    }
    public int GetTypeCountMoney()
    {
        return 0;
    }
    public int GetChivalrousMoney()
    {
         return m_money.GetMoney_Chivalrous(); 
    }
    public int GetTeamMoney()
    {
         return m_money.GetMoney_TeamMoney(); 
    }
    public int GetViTalityMoney()
    {
         return m_money.GetMoney_Vitality(); 
    }
    public int GetSenseMoney()
    {
         return m_money.GetMoney_Sense(); 
    }
    public int GetGuildMoney()
    {
         return m_money.GetMoney_GuildContribution(); 
    }
    public int GetCardScoreMoney()
    {
         return m_money.GetMoney_CardScore(); 
    }

    /// <summary>
    /// Handles Event_ChangeShopMoney; until a goods is selected there are no price labels to
    /// update, so nothing happens.
    /// </summary>
    void SetBuyMoneyLabelByType(int type)
    {
        if (HaveClickedBuyItem)
        {
            SetMoneyLabelEasy();
            SetBuyMoneyByType(type);
        }
    }

    public void SetBuyMoneyByType(int type)
    {
        SetBuyMoney(type);
    }

    /// <summary>
    /// Shows the player's balance in the given currency with its icon, making the icon visible if
    /// it was hidden.
    /// </summary>
    public void SetBuyMoney(int moneyType)
    {
        long mmoney = GetBuyMoneyByType(moneyType);

        if (!m_Money.transform.Find("HaveGold/GoldIcon").gameObject.activeSelf)
        {
            m_Money.transform.Find("HaveGold/GoldIcon").gameObject.SetActive(true);
        }
        m_Money.transform.Find("HaveGold/GoldNumTxt").GetComponent<UILabel>().text = mmoney.ToString();
        m_Money.transform.Find("HaveGold/GoldIcon").GetComponent<UISprite>().spriteName = GetMoneyIconName(moneyType);
    }

    /// <summary>
    /// Client string id for the help title of the selected goods' currency; currencies not listed
    /// give -1.
    /// </summary>
    private int GetTitle()
    {
        int title = -1;
        switch (BuyItemMoneyType)
        {
            case (int)Shark.MONEYTYPE.MONEYTYPE_CARDSCORE:
                title = 1925; //积分
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_GUILDMONEY:
                title = 1922; //银票
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_TEAMMONEY:
                title = 1924; //组队积分
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_PVP:
                title = 1923; //比武积分
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_CHIVALROUS:
                title = 1926; //义
                break;
        }
        return title;
    }

    /// <summary>
    /// Client string id for the help text of the selected goods' currency, with the same currencies
    /// as GetTitle and -1 for the rest.
    /// </summary>
    private int GetContent()
    {
        int content = -1;
        switch (BuyItemMoneyType)
        {
            case (int)Shark.MONEYTYPE.MONEYTYPE_CARDSCORE:
                content = 1908; //积分
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_GUILDMONEY:
                content = 1905; //银票
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_TEAMMONEY:
                content = 1907; //组队积分
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_PVP:
                content = 1906; //比武积分
                break;
            case (int)Shark.MONEYTYPE.MONEYTYPE_CHIVALROUS:
                content = 1920; //义
                break;
        }
        return content;
    }

    public void HelpTipsBtnOnClick()
    {
        // Opens the help box with the text for the current currency, left-aligned, turning the
        // backslash-n sequences in the text into line breaks.
        HelpTipsUI.OpenWaitBox(
            StrDictionary.GetClientDictionaryString(GetContent()).Replace(@"\n", "\n"),
            StrDictionary.GetClientDictionaryString(GetTitle()),
            NGUIText.Alignment.Left,
            0);
    }    
}
