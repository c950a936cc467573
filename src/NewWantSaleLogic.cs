/*
 * Drives the sell side of the auction panel: it lists the player's items that may be put up for
 * auction, from one of three bags (common, BenYuan, JieYuan), and shows the player's own stall.
 * Each enable resets the panel to the common bag. RefreshBagList groups the chosen bag's eligible
 * items into rows of three in m_CurBagItemList and passes the row count to a UIWrapContentHelper,
 * which calls OnRenderWrapContent for each visible row. m_EType is shared state: it picks which
 * list is built and how each cell's object is cast, so it must be set before rows render.
 */
using Shark;
using System;
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using UnityEngine;

public class NewWantSaleLogic : ComponentBase
{
    private GameObject m_BagRoot;
    private UIScrollView m_BagScrollView;
    private UICustomWrapContent m_BagWrapContent;
    private GameObject m_SelectBagPanel;
    private UISprite m_SelectBagArrow;
    private UILabel m_SelectBagLabel;
    private UIWrapContentHelper m_BagWrapContentHelper;

    private UILabel m_StallCount;
    private UIScrollView m_StallScrollView;
    private UIGrid m_StallGrid;
    private Transform m_StallGridTr;

    private UIButton m_DealBtn;

    private GameObject normalSelect;
    private GameObject benYuanSelect;
    private GameObject jieYuanSelect;

    private EAuctionItemType m_EType;

    /// <summary>
    /// Rows for the wrap content: each inner list holds up to AUCTION_COLUMNS objects, of type
    /// CItem, SMDBenYuanItemUnit or SMDJieYuanItemUnit according to m_EType; only the last row can
    /// be shorter.
    /// </summary>
    private List<List<System.Object>> m_CurBagItemList = new List<List<object>>();
    /// <summary>
    /// Euler angles for the selector arrow: a 180 degree turn about z while the bag selector panel
    /// is open, none while it is closed.
    /// </summary>
    private Vector3 m_ArrowDown = new Vector3(0, 0, 180);
    private Vector3 m_ArrowUp = new Vector3(0, 0, 0);
    private const int AUCTION_COLUMNS = 3;
    /// <summary>
    /// Scroll view position saved before a bag rebuild so the view can spring back to it
    /// afterwards.
    /// </summary>
    private Vector3 vPos;

    /// <summary>
    /// Reads scene references by fixed index from the attribute list, so the inspector order must
    /// match: 0-8 are the bag and stall widgets, 9 the deal button, 10-12 the three bag type
    /// buttons, and 13 and 14 open and close the bag selector.
    /// </summary>
    void InitInspector()
    {
        AttributeList attrlist = GetAttrList();
        List<GameObject> objlist = attrlist.m_lstGameObj;

        m_BagRoot = objlist[0];
        m_BagScrollView = objlist[1].GetComponent<UIScrollView>();
        m_BagWrapContent = objlist[2].GetComponent<UICustomWrapContent>();
        m_SelectBagPanel = objlist[3];
        m_SelectBagArrow = objlist[4].GetComponent<UISprite>();
        m_SelectBagLabel = objlist[5].GetComponent<UILabel>();

        m_StallCount = objlist[6].GetComponent<UILabel>();
        m_StallScrollView = objlist[7].GetComponent<UIScrollView>();
        m_StallGrid = objlist[8].GetComponent<UIGrid>();
        m_StallGridTr = m_StallGrid.transform;

        normalSelect = objlist[10];
        normalSelect.GetComponent<UIButton>().onClick.Add(new EventDelegate(CommonBagBtnOnClick));
        benYuanSelect = objlist[11];
        benYuanSelect.GetComponent<UIButton>().onClick.Add(new EventDelegate(BenYuanBtnOnClick));
        jieYuanSelect = objlist[12];
        jieYuanSelect.GetComponent<UIButton>().onClick.Add(new EventDelegate(JieYuanBtnOnClick));

        objlist[13].GetComponent<UIButton>().onClick.Add(new EventDelegate(ShowSelectBagPanel));
        objlist[14].GetComponent<UIButton>().onClick.Add(new EventDelegate(CloseSelectBagPanel));

        m_DealBtn = objlist[9].GetComponent<UIButton>();
        // The deal button's handlers are cleared first so it ends up with exactly this one
        // callback.
        EventDelegate ptr_dealBtn = new EventDelegate(DealBtnOnClick);
        m_DealBtn.onClick.Clear();
        m_DealBtn.onClick.Add(ptr_dealBtn);

        // Each child of the wrap content is a row whose children are item cells; every cell gets
        // an AuctionSaleItem up front.
        Transform tf = m_BagWrapContent.transform;
        for (int i = 0; i < tf.childCount; i++)
        {
            Transform tfItem = tf.GetChild(i);
            int count = tfItem.childCount;

            for (int j = 0; j < count; j++)
            {
                GameObject item = tfItem.GetChild(j).gameObject;
                CheckAndAddComp<AuctionSaleItem>(item);
            }
        }
    }

    public override void Awake()
    {
        // InitInspector must run first because the helper is built on m_BagWrapContent. The render
        // callback is set before OnEnable because OnEnable already refreshes the bag list, which
        // renders rows.
        InitInspector();
        m_BagWrapContentHelper = UIWrapContentHelper.Create(m_BagWrapContent);
        m_BagWrapContentHelper.OnRenderEvent = OnRenderWrapContent;
        OnEnable();
    }

    public override void OnEnable()
    {
        // Every enable starts over on the common bag before the event handlers are registered.
        OpOpenWangSalePanel();
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateAuctionBackPack, UpdateCurBagByType);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMySaleItem, UpdateMySaleItemList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateBenYuanBagList, UpdateBenYuanBagList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateJieYuanBagList, UpdateJieYuanBagList);
        CEventManager.Instance.RegisterEvent<EAuctionItemType>(EEventType.Event_SelectAuctionBagByType, SelectAuctionBagByType);
    }

    public override void OnDisable()
    {
        // Unregisters the same five handlers OnEnable registers; keep both lists in step when
        // adding an event.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateAuctionBackPack, UpdateCurBagByType);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMySaleItem, UpdateMySaleItemList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateBenYuanBagList, UpdateBenYuanBagList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateJieYuanBagList, UpdateJieYuanBagList);
        CEventManager.Instance.UnRegisterEvent<EAuctionItemType>(EEventType.Event_SelectAuctionBagByType, SelectAuctionBagByType);
    }

    /// <summary>
    /// Fills the stall grid slots in order from AuctionData.UserStall, resets the remaining slots
    /// and shows the count over 8 in m_StallCount. For example, 3 stall items on a grid of 8 slots
    /// fill slots 0-2, reset slots 3-7 and show 3/8. Stall items beyond the grid's child count get
    /// no slot.
    /// </summary>
    public void UpdateMySaleItemList()
    {
        List<SMDAuctionItem> saleList = GameManager.gameManager.AuctionManager.AuctionData.UserStall;
        if (saleList != null && saleList.Count > 0)
        {
            this.m_StallCount.text = saleList.Count + "/8";
            for (int i = 0; i < this.m_StallGridTr.childCount; i++)
            {
                GameObject tf = this.m_StallGrid.GetChild(i).gameObject;
                var saleitem = this.CheckAndAddComp<NewMySaleItem>(tf);
                if (i < saleList.Count)
                {
                    saleitem.InitMySaleItem(saleList[i]);
                }
                else
                {
                    saleitem.Reset();
                }
            }
        }
        else
        {
            // A null or empty stall shows 0/8 and resets every slot.
            this.m_StallCount.text = "0/8";
            for (int i = 0; i < this.m_StallGridTr.childCount; i++)
            {
                GameObject tf = this.m_StallGridTr.GetChild(i).gameObject;
                var saleitem = this.CheckAndAddComp<NewMySaleItem>(tf);
                saleitem.Reset();
            }
        }
    }

    // 初始化打开界面
    void OpOpenWangSalePanel()
    {
        // Builds the common bag, scrolls it back to the start and stores Common as the auction
        // manager's cached bag type, so both agree on the opening bag.
        this.RefreshBagList(EAuctionItemType.Common);
        this.m_BagScrollView.ResetPosition();
        this.m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662114);

        GameManager.gameManager.AuctionManager.CacheAuctionBagType = EAuctionItemType.Common;
    }

    /// <summary>
    /// Rebuilds m_CurBagItemList for eType and has the wrap content redraw it. The scroll is reset
    /// and m_EType is set before the list is built, because OnRenderWrapContent reads m_EType to
    /// cast each cell. A type outside the three cases leaves the list empty, so no rows are shown.
    /// </summary>
    void RefreshBagList(EAuctionItemType eType)
    {
        this.m_BagWrapContentHelper.ResetScroll();
        this.m_CurBagItemList.Clear();
        m_EType = eType;

        switch (eType)
        {
            case EAuctionItemType.Common:
                GetCommonBagList();
                break;
            case EAuctionItemType.BenYuan:
                GetBenYuanBagList();
                break;
            case EAuctionItemType.JieYuan:
                GetJieYuanBagList();
                break;
        }

        if (this.m_CurBagItemList.Count > 0)
        {
            this.m_BagWrapContentHelper.Refresh(this.m_CurBagItemList.Count);
        }
        else
        {
            this.m_BagWrapContentHelper.Refresh(0);
        }
    }

    /// <summary>
    /// Render callback where nIndex is a row index into m_CurBagItemList. Rows past the end are
    /// hidden. Within a row, each of the AUCTION_COLUMNS cells is shown only when the row has a
    /// non-null object at that position; with 7 items, the third row holds one object, so cells 1
    /// and 2 are hidden. With an empty list, vObj is left unchanged.
    /// </summary>
    void OnRenderWrapContent(GameObject vObj, int nIndex)
    {
        if (vObj == null)
        {
            return;
        }

        if (this.m_CurBagItemList.Count > 0)
        {
            if (nIndex < this.m_CurBagItemList.Count)
            {
                vObj.SetActive(true);
                List<System.Object> item = this.m_CurBagItemList[nIndex];

                var tf = vObj.transform;
                for (int i = 0; i < AUCTION_COLUMNS; i++)
                {
                    var obj = tf.GetChild(i).gameObject;
                    if (i < item.Count)
                    {
                        var temp = item[i];
                        if (temp != null)
                        {
                            obj.SetActive(true);
                            // The object is cast to the type matching m_EType; a mismatch yields
                            // null through as, and that null is passed on to ChangeItem.
                            switch (m_EType)
                            {
                                case EAuctionItemType.Common:
                                    var citem = temp as CItem;
                                    this.CheckAndAddComp<AuctionSaleItem>(obj).ChangeItem(citem);
                                    break;
                                case EAuctionItemType.BenYuan:
                                    var benyuanitem = temp as SMDBenYuanItemUnit;
                                    this.CheckAndAddComp<AuctionSaleItem>(obj).ChangeItem(benyuanitem);
                                    break;
                                case EAuctionItemType.JieYuan:
                                    var jieyuanitem = temp as SMDJieYuanItemUnit;
                                    if (jieyuanitem != null)
                                    {
                                        jieyuanitem.IsNew = false;
                                    }
                                    this.CheckAndAddComp<AuctionSaleItem>(obj).ChangeItem(jieyuanitem);
                                    break;
                            }
                        }
                        else
                        {
                            obj.SetActive(false);
                        }
                    }
                    else
                    {
                        obj.SetActive(false);
                    }
                }
            }
            else
            {
                vObj.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Bag-update handler that rebuilds only while the common bag is shown. The scroll position is
    /// saved first because RefreshBagList resets the scroll; SpringPanel then moves the view back
    /// to the saved position with strength 10, so a refresh does not jump to the top.
    /// </summary>
    void UpdateCurBagByType()
    {
        if(m_EType == EAuctionItemType.Common)
        {
            vPos = m_BagScrollView.transform.localPosition;
            RefreshBagList(m_EType);
            SpringPanel.Begin(m_BagScrollView.gameObject, vPos, 10);
        }       
    }
    /// <summary>
    /// Collects the backpack items that pass IsCanAuction, keeping backpack order, and splits them
    /// into rows of AUCTION_COLUMNS.
    /// </summary>
    void GetCommonBagList()
    {
        var item_list = GameManager.gameManager.PlayerDataPool.BackPack.GetList();
        List<CItem> ItemListCache = new List<CItem>();
        for (int i = 0; i < item_list.Count; i++)
        {
            if(IsCanAuction(item_list[i]))
            {
                ItemListCache.Add(item_list[i]);
            }
        }

        // 注意：拍卖支持 list 中部分数据为空的情况，进行分组使得每个 list 的大小为 3
        int num = ItemListCache.Count / AUCTION_COLUMNS;
        // For example, 7 eligible items give num 2 and remainder 1: full rows [0,1,2] and [3,4,5],
        // then a one-item row [6].
        int remainder = ItemListCache.Count % AUCTION_COLUMNS;
        for (int i = 0; i < num; i++)
        {
            List<System.Object> list = new List<object>();
            for (int j = 0; j < AUCTION_COLUMNS; j++)
            {
                list.Add(ItemListCache[i * AUCTION_COLUMNS + j]);
            }
            m_CurBagItemList.Add(list);
        }

        if (remainder > 0)
        {
            List<System.Object> list = new List<object>();
            for (int j = 0; j < remainder; j++)
            {
                list.Add(ItemListCache[num * AUCTION_COLUMNS + j]);
            }

            m_CurBagItemList.Add(list);
        }
    }

    /// <summary>
    /// Same row building as GetCommonBagList for BenYuan bag units, but sorted by
    /// BenYuanData.CompareTo before splitting.
    /// </summary>
    void GetBenYuanBagList()
    {
        var benyuan_list = GameManager.gameManager.PlayerDataPool.BenYuanData.BagList;
        List<SMDBenYuanItemUnit> ItemListCache = new List<SMDBenYuanItemUnit>();
        for (int i = 0; i < benyuan_list.Count; i++)
        {
            if (IsCanAuction(benyuan_list[i]))
            {
                ItemListCache.Add(benyuan_list[i]);
            }
        }

        BenYuanItemCompare compare = new BenYuanItemCompare();
        // List.Sort is not stable, so units that compare equal can change places between
        // refreshes.
        ItemListCache.Sort(compare);
        int num = ItemListCache.Count / AUCTION_COLUMNS;
        int remainder = ItemListCache.Count % AUCTION_COLUMNS;
        for (int i = 0; i < num; i++)
        {
            List<System.Object> list = new List<object>();
            for (int j = 0; j < AUCTION_COLUMNS; j++)
            {
                list.Add(ItemListCache[i * AUCTION_COLUMNS + j]);
            }
            m_CurBagItemList.Add(list);
        }

        if (remainder > 0)
        {
            List<System.Object> list = new List<object>();
            for (int j = 0; j < remainder; j++)
            {
                list.Add(ItemListCache[num * AUCTION_COLUMNS + j]);
            }

            m_CurBagItemList.Add(list);
        }
    }

    /// <summary>
    /// Adapts BenYuanData.CompareTo to IComparer for List.Sort, reading the game manager's data on
    /// every comparison.
    /// </summary>
    class BenYuanItemCompare : System.Collections.Generic.IComparer<SMDBenYuanItemUnit>
    {
        public int Compare(SMDBenYuanItemUnit x, SMDBenYuanItemUnit y)
        {
            return GameManager.gameManager.PlayerDataPool.BenYuanData.CompareTo(x, y);
        }
    }

    /// <summary>
    /// Same row building for JieYuan bag units, sorted through the Compare method wrapped as a
    /// Comparison delegate.
    /// </summary>
    void GetJieYuanBagList()
    {
        var jieyuan_list = GameManager.gameManager.PlayerDataPool.JieYuanData.BagList;
        List<SMDJieYuanItemUnit> ItemListCache = new List<SMDJieYuanItemUnit>();
        for (int i = 0; i < jieyuan_list.Count; i++)
        {
            if (IsCanAuction(jieyuan_list[i]))
            {
                ItemListCache.Add(jieyuan_list[i]);
            }
        }

        ItemListCache.Sort(new Comparison<SMDJieYuanItemUnit>(Compare));

        int num = ItemListCache.Count / AUCTION_COLUMNS;
        int remainder = ItemListCache.Count % AUCTION_COLUMNS;
        for (int i = 0; i < num; i++)
        {
            List<System.Object> list = new List<object>();
            for (int j = 0; j < AUCTION_COLUMNS; j++)
            {
                list.Add(ItemListCache[i * AUCTION_COLUMNS + j]);
            }
            m_CurBagItemList.Add(list);
        }

        if (remainder > 0)
        {
            List<System.Object> list = new List<object>();
            for (int j = 0; j < remainder; j++)
            {
                list.Add(ItemListCache[num * AUCTION_COLUMNS + j]);
            }

            m_CurBagItemList.Add(list);
        }
    }

    /// <summary>
    /// Orders JieYuan units by JieYuanData.CompareTo; GetJieYuanBagList uses it as its sort
    /// delegate.
    /// </summary>
    public int Compare(SMDJieYuanItemUnit x, SMDJieYuanItemUnit y)
    {
        return GameManager.gameManager.PlayerDataPool.JieYuanData.CompareTo(x, y);
    }

    /// <summary>
    /// Event-driven bag switch. Like the buttons, it rebuilds the list and sets the selector label
    /// and the cached bag type, but it skips the function-open check that the BenYuan and JieYuan
    /// buttons make. A type outside the three keeps the previous label.
    /// </summary>
    void SelectAuctionBagByType(EAuctionItemType eType)
    {
        this.m_EType = eType;
        RefreshBagList(m_EType);
        if (eType == EAuctionItemType.Common)
        {
            m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662114);
        }
        else if (eType == EAuctionItemType.BenYuan)
        {
            m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662115);
        }
        else if (eType == EAuctionItemType.JieYuan)
        {
            m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662116);
        }

        GameManager.gameManager.AuctionManager.CacheAuctionBagType = this.m_EType;
    }

    /// <summary>
    /// Same save, refresh and spring-back sequence as UpdateCurBagByType, run only while the
    /// JieYuan bag is shown.
    /// </summary>
    void UpdateJieYuanBagList()
    {
        if(m_EType == EAuctionItemType.JieYuan)
        {
            vPos = m_BagScrollView.transform.localPosition;
            RefreshBagList(EAuctionItemType.JieYuan);
            SpringPanel.Begin(m_BagScrollView.gameObject, vPos, 10);
        }
    }

    /// <summary>
    /// Same save, refresh and spring-back sequence as UpdateCurBagByType, run only while the
    /// BenYuan bag is shown.
    /// </summary>
    void UpdateBenYuanBagList()
    {
        if(m_EType == EAuctionItemType.BenYuan)
        {
            vPos = m_BagScrollView.transform.localPosition;
            RefreshBagList(EAuctionItemType.BenYuan);
            SpringPanel.Begin(m_BagScrollView.gameObject, vPos, 10);
        }
    }

    /// <summary>
    /// Coroutine that waits until the end of the current frame, then moves the bag root back to its
    /// parent's origin.
    /// </summary>
    IEnumerator UpdateBag()
    {
        yield return new WaitForEndOfFrame();
        m_BagRoot.transform.localPosition =  Vector3.zero;
    }

    #region 拍卖道具条件筛选
    /// <summary>
    /// An item qualifies only if its common table marks it auctionable and it is not bound. Class 4
    /// then passes directly; any other class also needs a Tab_AuctionItem row for its ItemId.
    /// </summary>
    public bool IsCanAuction(CItem vItem)
    {
        if (vItem.GetCommonItemTab.IsAuctionItem)
        {
            if (vItem.BindFlag)
            {
                return false;
            }
            if (vItem.GetCommonItemTab.ClassID == 4)    // 材料的处理标准
            {
                return true;
            }
            var item = DataInstance<Tab_AuctionItem>.Instance.GetDataById(vItem.ItemId);
            if (item != null)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A unit qualifies only when it has a Tab_BenYuanItemBase row whose Component is non-zero, it
    /// is unbound, its Level is 0 and its Exp is 0 or less. For example, an unbound level-0 unit
    /// with Component 3 but Exp 5 is rejected.
    /// </summary>
    public bool IsCanAuction(SMDBenYuanItemUnit vItem)
    {
        Tab_BenYuanItemBase equipTemItem = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(vItem.Id);
        if (equipTemItem != null)
        {
            if (!(equipTemItem.Component != 0 && vItem.IsBind == false && vItem.Level == 0) || vItem.Exp > 0)
            {
                return false;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// A unit qualifies when its Tab_JieYuanBase row exists with a non-zero Component; its bind
    /// state is not checked here.
    /// </summary>
    public bool IsCanAuction(SMDJieYuanItemUnit vItem)
    {
        Tab_JieYuanBase temJieYuan = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(vItem.Id);
        if (temJieYuan != null)
        {
            if (temJieYuan.Component == 0)
            {
                return false;
            }
            return true;
        }

        return false;
    }
    #endregion

    #region 按钮点击回调
    public void DealBtnOnClick()
    {
        // Plays the click sound, then asks the auction manager for the deal record.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        GameManager.gameManager.AuctionManager.GetDealRecord();
    }

    /// <summary>
    /// Opens the bag selector and turns the arrow to m_ArrowDown; CloseSelectBagPanel undoes both.
    /// </summary>
    public void ShowSelectBagPanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        m_SelectBagPanel.SetActive(true);
        m_SelectBagArrow.transform.localEulerAngles = m_ArrowDown;
    }

    public void CloseSelectBagPanel()
    {
        m_SelectBagPanel.SetActive(false);
        m_SelectBagArrow.transform.localEulerAngles = m_ArrowUp;
    }

    public void CommonBagBtnOnClick()
    {
        // The common bag needs no unlock check: the selection is applied, then the selector
        // closes.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        this.m_EType = EAuctionItemType.Common;
        RefreshBagList(m_EType);
        this.m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662114);
        GameManager.gameManager.AuctionManager.CacheAuctionBagType = EAuctionItemType.Common;
        CloseSelectBagPanel();
    }

    public void BenYuanBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);

		// The BenYuan bag is gated by the Army_Train function-open bit. When the bit is clear, the
		// locked tip from Tab_FunctionBase is shown if that row exists, and the selector closes
		// with the current bag kept.
		if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionId.Army_Train))
		{
            var data = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)EFunctionId.Army_Train);
            if (data != null)
            {
                MessageTipManager.ShowTips(data.LockedTipsID);
            }
            CloseSelectBagPanel();
        }
        else
        {
            this.m_EType = EAuctionItemType.BenYuan;
            RefreshBagList(m_EType);
            m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662115);
            GameManager.gameManager.AuctionManager.CacheAuctionBagType = EAuctionItemType.BenYuan;
            CloseSelectBagPanel();
        }
    }

    public void JieYuanBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1);
        // Same gate as BenYuanBtnOnClick, using the JieYuan function bit.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionId.JieYuan))
        {
            var data = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int)EFunctionId.JieYuan);
            if (data != null)
            {
                MessageTipManager.ShowTips(data.LockedTipsID);
            }
            CloseSelectBagPanel();
        }
        else
        {
            this.m_EType = EAuctionItemType.JieYuan;
            RefreshBagList(m_EType);
            m_SelectBagLabel.text = StrDictionary.GetClientDictionaryString(1662116);
            GameManager.gameManager.AuctionManager.CacheAuctionBagType = EAuctionItemType.JieYuan;
            CloseSelectBagPanel();
        }
    }

    /// <summary>
    /// Hides all three selection objects, then shows the one matching m_EType; an unknown type
    /// leaves all three hidden.
    /// </summary>
    private void SetSelectState()
    {
        normalSelect.SetActive(false);
        benYuanSelect.SetActive(false);
        jieYuanSelect.SetActive(false);
        switch (m_EType)
        {
            case EAuctionItemType.Common:
                normalSelect.SetActive(true);
                break;
            case EAuctionItemType.BenYuan:
                benYuanSelect.SetActive(true);
                break;
            case EAuctionItemType.JieYuan:
                jieYuanSelect.SetActive(true);
                break;
            default:
                break;
        }
    }
    #endregion
}
