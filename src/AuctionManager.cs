/*
 * Client-side auction logic: it builds and sends the auction request messages (list or withdraw
 * stall items, buy, search, recommended price, watch list, deal records) and handles the matching
 * results by storing them in the shared AuctionData and firing UI events. Search filters and other
 * UI choices are kept in Cache* properties so later calls can reuse them; OnAfterBuy, for one,
 * replays the last search from those values. Opening an item tip takes two steps: a ToPop method
 * writes the item, its mapped type and a UI-control code into PlayerDataPool and requests a price.
 * The price handler then reads those values back to choose which tip window to open and how to
 * initialise it.
 */
using Shark;
using System.Collections.Generic;

public class AuctionManager
{
    /// <summary>
    /// Not stored here: each access goes through GameManager.gameManager.PlayerDataPool, so every
    /// reply handler below writes its results into the player data pool, where other code can read
    /// them.
    /// </summary>
    public AuctionData AuctionData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.AuctionData;
        }
    }

    /// <summary>
    /// OnAfterBuy reads this and the other CacheSearch* values, plus CacheSearchId,
    /// CacheSearchChannel and CacheSearchType, to repeat a search. Code that issues a search must
    /// store its filters here, or the repeat will use stale or default values.
    /// </summary>
    public int CacheSearchMenpai { get; set; }

    public int CacheSearchComponent { get; set; }

    public int CacheSearchQuality { get; set; }

    public int CacheSearchJieLvl { get; set; }

    public int CacheSearchStarCount { get; set; }

    /// <summary>
    /// SearchItemByItemId reads this directly rather than taking it as a parameter. A null or empty
    /// name leaves the ask's SearchName unset.
    /// </summary>
    public string CacheSearchItemName { get; set; }

    public int CacheAuctionTypeId { get; set; }

    public EAuctionItemType CacheSearchAuctionItemType { get; set; }

    /// <summary>
    /// Cast to int and sent as the Type of every CG_StallOn, so it must be set before StallOn is
    /// called.
    /// </summary>
    public EAuctionItemType CacheAuctionBagType { get; set; }

    /// <summary>
    /// Written by both ToPop methods and read by StallOff, so a withdrawal carries the type of the
    /// item most recently opened in a tip.
    /// </summary>
    public EAuctionItemType TipAuctionItemType { get; set; }

    public SMDAuctionItem CacheSMDAuctionItem { get; set; }

    /// <summary>
    /// Starts as an empty dictionary; the setter replaces the whole instance instead of merging
    /// entries.
    /// </summary>
    public Dictionary<int, int> CachePricesDict
    {
        get
        {
            return m_CachePricesDict;
        }
        set
        {
            m_CachePricesDict = value;
        }
    }

    /// <summary>
    /// Starts at -1 (see m_CacheReStallItemCount below).
    /// </summary>
    public int CacheReStallItemCount
    {
        get
        {
            return m_CacheReStallItemCount;
        }
        set
        {
            m_CacheReStallItemCount = value;
        }
    }

    /// <summary>
    /// This and the following timing, save-day and tax properties only wrap the private fields
    /// initialised at the bottom of the class; no method in this class reads them.
    /// </summary>
    public int DealCdRareItem
    {
        get
        {
            return m_DealCdRareItem;
        }
        set
        {
            m_DealCdRareItem = value;
        }
    }

    public int DealCdComItem
    {
        get
        {
            return m_DealCdComItem;
        }
        set
        {
            m_DealCdComItem = value;
        }
    }

    public int TIME_REVIEW_CHECK
    {
        get
        {
            return m_TimeReviewCheck;
        }
        set
        {
            m_TimeReviewCheck = value;
        }
    }

    public int TIME_NOTICE_CHECK
    {
        get
        {
            return m_TimeNoticeCheck;
        }
        set
        {
            m_TimeNoticeCheck = value;
        }
    }

    public int TIME_ITEMSAVE_CHECK
    {
        get
        {
            return m_TimeItemSaveCheck;
        }
        set
        {
            m_TimeItemSaveCheck = value;
        }
    }

    public int ItemReviewTime
    {
        get
        {
            return m_ItemReviewTime;
        }
        set
        {
            m_ItemReviewTime = value;
        }
    }

    public int ItemNoticeTime
    {
        get
        {
            return m_ItemNoticeTime;
        }
        set
        {
            m_ItemNoticeTime = value;
        }
    }

    public long RareItemSaveDay
    {
        get
        {
            return m_RareItemSaveDay;
        }
        set
        {
            m_RareItemSaveDay = value;
        }
    }

    public long CommonItemSaveDay
    {
        get
        {
            return m_CommonItemSaveDay;
        }
        set
        {
            m_CommonItemSaveDay = value;
        }
    }

    public int TaxRate
    {
        get
        {
            return m_TaxRate;
        }
        set
        {
            m_TaxRate = value;
        }
    }

    public Tab_AuctionClass CacheFirstItem
    {
        get
        {
            return m_CacheFirstItem;
        }
        set
        {
            m_CacheFirstItem = value;
        }
    }

    public EAuctionChannel CacheSearchChannel
    {
        get
        {
            return m_CacheSearchChannel;
        }
        set
        {
            m_CacheSearchChannel = value;
        }
    }

    public SMDAuctionItem CachaBuyItem
    {
        get
        {
            return m_CacheBuyItem;
        }
        set
        {
            m_CacheBuyItem = value;
        }
    }

    /// <summary>
    /// Passed as the bIsInscreasing argument when OnAfterBuy repeats a search.
    /// </summary>
    public bool CacheSearchType
    {
        get
        {
            return m_CacheSearchType;
        }
        set
        {
            m_CacheSearchType = value;
        }
    }

    /// <summary>
    /// The item id passed as nItemId when OnAfterBuy repeats a search.
    /// </summary>
    public int CacheSearchId
    {
        get
        {
            return m_CacheSearchId;
        }
        set
        {
            m_CacheSearchId = value;
        }
    }

    /// <summary>
    /// Does no setup; every cached value starts from its field initialiser or the type's default.
    /// </summary>
    public AuctionManager()
    {
    }

    public void CheckAuctionItem()
    {
        List<Tab_CommonItem> listData = DataInstance<Tab_CommonItem>.Instance.ListData;

        for (int i = 0; i < listData.Count; i++)
        {
            Tab_CommonItem tab_CommonItem = listData[i];
            if (tab_CommonItem.IsAuctionItem)
            {
                Tab_AuctionItem dataById = DataInstance<Tab_AuctionItem>.Instance.GetDataById(tab_CommonItem.Id);
                if (null == dataById)
                {
                }
            }
        }
    }

    /// <summary>
    /// Sends an empty ask and stores nothing. OnGetUserStall is the method that records a stall
    /// list and review count.
    /// </summary>
    public void GetUserStall()
    {
        CG_AuctionStall_Ask cmd = new CG_AuctionStall_Ask();
        NetworkSystem.Instance.SendMessage(cmd);
    }

    public void GetDealRecord()
    {
        CG_AuctionDealRecord_Ask cmd = new CG_AuctionDealRecord_Ask();
        NetworkSystem.Instance.SendMessage(cmd);
    }

    /// <summary>
    /// Count and price go out as given, and Type comes from CacheAuctionBagType. The password is
    /// attached only when it is non-empty; otherwise the message keeps its default.
    /// </summary>
    public void StallOn(long lItemGuid, int nCount, int nPrice, string password)
    {
        CG_StallOn cmd = new CG_StallOn();
        cmd.ItemGuid = lItemGuid;
        cmd.Count = nCount;
        cmd.Price = nPrice;
        cmd.Type = (int)CacheAuctionBagType;
        if (!string.IsNullOrEmpty(password))
        {
            cmd.Password = password;
        }
        NetworkSystem.Instance.SendMessage(cmd);
    }

    /// <summary>
    /// Unlike StallOn, this identifies the item by ItemId as well as guid, and it carries no count
    /// or type.
    /// </summary>
    public void ReSatllOn(long lItemGuid, int nItemId, int nPrice, string password)
    {
        CG_ReStallOn cmd = new CG_ReStallOn();
        cmd.ItemGuid = lItemGuid;
        cmd.ItemId = nItemId;
        cmd.Price = nPrice;
        if (!string.IsNullOrEmpty(password))
        {
            cmd.Password = password;
        }
        NetworkSystem.Instance.SendMessage(cmd);
    }

    /// <summary>
    /// The type comes from TipAuctionItemType, so the item should first have been opened through
    /// ToPopAuctionItemTip or ToPopAuctionItemTipBtSate.
    /// </summary>
    public void StallOff(long lItemGuid)
    {
        CG_StallOff cmd = new CG_StallOff();
        cmd.ItemGuid = lItemGuid;
        cmd.Type = (int)TipAuctionItemType;
        NetworkSystem.Instance.SendMessage(cmd);
    }

    /// <summary>
    /// The two events fire before the ask is sent: the search notice is cleared and the shopping
    /// title is shown. OnGetCaredItems later fires the matching close-title event.
    /// </summary>
    public void GetCaredItems()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeFalse, null);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowShoppingTitle, null);
        CG_GetAuctionCaredItems_Ask cmd = new CG_GetAuctionCaredItems_Ask();
        NetworkSystem.Instance.SendMessage(cmd);
    }

    /// <summary>
    /// Password handling is the same as in StallOn. OnAfterBuy is the method that reacts to a buy
    /// result code.
    /// </summary>
    public void BuyItem(long lItemGuid, int nCount, string password)
    {
        CG_BuyAuctionItem cmd = new CG_BuyAuctionItem();
        cmd.ItemGuid = lItemGuid;
        cmd.Count = nCount;
        if (!string.IsNullOrEmpty(password))
        {
            cmd.Password = password;
        }
        NetworkSystem.Instance.SendMessage(cmd);
    }

    /// <summary>
    /// Each argument is copied one-to-one into the ask; nStarCount goes into the StartCount field.
    /// Both events fire before the gate below, so they also fire on the fallback path.
    /// </summary>
    public void SearchItemByItemId(int nItemId, int nPageIndex, EAuctionChannel eAuctionChannel, bool bIsInscreasing, int menpai, int component, int quality, int jieLvl, int nAuctionTypeId, int nStarCount, EAuctionItemType eItemType)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeFalse, null);
        CEventManager.Instance.FireEvent(EEventType.Event_ShowShoppingTitle, null);
        // Gate on the cached first class entry. When its ID is 0, every filter is ignored and the
        // watch list is requested instead, and GetCaredItems fires the same two events a second
        // time.
        if(m_CacheFirstItem.ID != 0)
        {
            CG_SearchAuctionItem_Ask cmd = new CG_SearchAuctionItem_Ask();
            cmd.ItemId = nItemId;
            cmd.PageIndex = nPageIndex;
            cmd.Channel = (int)eAuctionChannel;
            cmd.IsInscreasing = bIsInscreasing;
            cmd.Menpai = menpai;
            cmd.Component = component;
            cmd.Quality = quality;
            cmd.JieLvl = jieLvl;
            cmd.AuctionTypeID = nAuctionTypeId;
            cmd.StartCount = nStarCount;
            cmd.ItemType = (int)eItemType;
            if(!string.IsNullOrEmpty(CacheSearchItemName))
            {
                cmd.SearchName = CacheSearchItemName;
            }
            NetworkSystem.Instance.SendMessage(cmd);
        }
        else{
            GetCaredItems();
        }
    }

    /// <summary>
    /// Only the item id is sent. Which tip opens on the reply depends on
    /// PlayerDataPool.AuctionItemType and AuctionUIControl, which the ToPop methods set before
    /// calling this.
    /// </summary>
    public void GetItemRecommendPrice(int nItemId)
    {
        m_TestTime = ServerTimeHelper.CurServerTime;
        CG_GetAuctionItemPirce_Ask cmd = new CG_GetAuctionItemPirce_Ask();
        cmd.ItemId = nItemId;
        NetworkSystem.Instance.SendMessage(cmd);
    }

    /// <summary>
    /// AddCaredItem and DelCaredItem only send the guid. The local CaredItemGuids list changes only
    /// when OnGetCaredItemGuids replaces it.
    /// </summary>
    public void AddCaredItem(long lItemGuid)
    {
        CG_AddCaredAuctionItem cmd = new CG_AddCaredAuctionItem();
        cmd.ItemGuid = lItemGuid;
        NetworkSystem.Instance.SendMessage(cmd);
    }

    public void DelCaredItem(long lItemGuid)
    {
        CG_DelCaredAuctionItem cmd = new CG_DelCaredAuctionItem();
        cmd.ItemGuid = lItemGuid;
        NetworkSystem.Instance.SendMessage(cmd);
    }

    /// <summary>
    /// The data is stored before either event fires, so listeners read the new stall. The
    /// after-sale title appears only when ReviewCount is positive, while the update event fires
    /// every time.
    /// </summary>
    public void OnGetUserStall(List<SMDAuctionItem> vList, int nReviewCount)
    {
        this.AuctionData.UserStall = vList;
        this.AuctionData.ReviewCount = nReviewCount;
        if (this.AuctionData.ReviewCount > 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowAfterSaleTitle, null);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMySaleItem, null);
    }

    /// <summary>
    /// Replaces the whole list; it is not merged with the previous guids.
    /// </summary>
    public void OnGetCaredItemGuids(List<long> vList)
    {
        this.AuctionData.CaredItemGuids = vList;
    }

    public void OnGetCaredItems(List<SMDAuctionItem> vList)
    {
        // An empty result sets the "nothing found" notice and a non-empty one clears it, the same
        // rule OnGetSearchItems uses.
        if(vList.Count > 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeFalse, null);
        }
        else{
            CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeTrue, null);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CloseShoppingTitle, null);
        this.AuctionData.CaredItems = vList;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateCareList, null);
        // The watch list is reported as a single page: page 1 of 1 when it has entries, 0 of 0
        // when it is empty.
        if (this.AuctionData.CaredItems.Count != 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_UpdatePageInfo, 1, 1, null);
            return;
        }
        
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePageInfo, 0, 0, null);
    }

    /// <summary>
    /// Stores the price data before opening a window, so it is already in place when the show
    /// callback fires its init events. The window is chosen from the (AuctionItemType,
    /// AuctionUIControl) pair stored by a ToPop method.
    /// </summary>
    public void OnNewGetItemRecommendPrice(List<SMDAuctionItem> vList, int nPrice)
    {
        this.AuctionData.PriceItems = vList;
        this.AuctionData.RecommendPrice = nPrice;

        int type = GameManager.gameManager.PlayerDataPool.AuctionItemType;
        int uiControl = GameManager.gameManager.PlayerDataPool.AuctionUIControl;
        // Every handled case opens AuctionItemTip and differs only in the init argument. Type 3
        // maps -1→1, 2→3 and 5→5; type 4 maps -1→0, 2→2 and 5→4. For example, type 4 with control
        // 5 fires Event_InitAuctionItemTip with 4. Any other pair, including control 6, opens
        // nothing.
        switch (type)
        {
            case 3:
                switch (uiControl)
                {
                    case -1:
                        UIManager.ShowUI(UIInfo.AuctionItemTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionItemTip, 1, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                    case 2:
                        UIManager.ShowUI(UIInfo.AuctionItemTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionItemTip, 3, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                    case 5:
                        UIManager.ShowUI(UIInfo.AuctionItemTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionItemTip, 5, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                }
                break;
            case 4:
                switch (uiControl)
                {
                    case -1:
                        UIManager.ShowUI(UIInfo.AuctionItemTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionItemTip, 0, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                    case 2:
                        UIManager.ShowUI(UIInfo.AuctionItemTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionItemTip, 2, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                    case 5:
                        UIManager.ShowUI(UIInfo.AuctionItemTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionItemTip, 4, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Same storing and selection as OnNewGetItemRecommendPrice, with a different table and window.
    /// </summary>
    public void OnGetItemRecommendPrice(List<SMDAuctionItem> vList, int nPrice)
    {
        this.AuctionData.PriceItems = vList;
        this.AuctionData.RecommendPrice = nPrice;

        int type = GameManager.gameManager.PlayerDataPool.AuctionItemType;
        int uiControl = GameManager.gameManager.PlayerDataPool.AuctionUIControl;
        // Type 3 opens AuctionEquipTip and type 4 opens AuctionItemTip, and both also accept
        // control 6. The init argument is the control value itself, except that -1 becomes 0. For
        // example, type 3 with control 2 fires Event_InitAuctionEquipTip with 2.
        switch (type)
        {
            case 3:
                switch (uiControl)
                {
                    case -1:
                        UIManager.ShowUI(UIInfo.AuctionEquipTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionEquipTip, 0, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                    case 2:
                        UIManager.ShowUI(UIInfo.AuctionEquipTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionEquipTip, 2, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                    case 5:
                        UIManager.ShowUI(UIInfo.AuctionEquipTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionEquipTip, 5, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                    case 6:
                        UIManager.ShowUI(UIInfo.AuctionEquipTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionEquipTip, 6, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                }
                break;
            case 4:
                switch (uiControl)
                {
                    case -1:
                        UIManager.ShowUI(UIInfo.AuctionItemTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionItemTip, 0, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                    case 2:
                        UIManager.ShowUI(UIInfo.AuctionItemTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionItemTip, 2, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                    case 5:
                        UIManager.ShowUI(UIInfo.AuctionItemTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionItemTip, 5, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                    case 6:
                        UIManager.ShowUI(UIInfo.AuctionItemTip, delegate (bool bSync, object[] vParam)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionItemTip, 6, null);
                            CEventManager.Instance.FireEvent(EEventType.Event_UpdateOtherPlayerSaleItem, null);
                        }, new object[0]);
                        break;
                }
                break;
        }


    }

    /// <summary>
    /// The notice flag and title are set first, then page data is stored, and only then are the
    /// list and page events fired, so listeners see the new values.
    /// </summary>
    public void OnGetSearchItems(List<SMDAuctionItem> vList, int nCurrentPage, int nTotalPage)
    {
        if (vList.Count > 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeFalse, null);
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_SetSearchNoticeTrue, null);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_CloseShoppingTitle, null);
        this.AuctionData.SearchItems = vList;
        this.AuctionData.CurrentPage = nCurrentPage;
        this.AuctionData.TotalPage = nTotalPage;
        // The list itself goes in the event, while the page numbers are the server's values just
        // stored in AuctionData.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateThirdList, vList, null);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePageInfo, nCurrentPage, nTotalPage, null);

        // Tip 3323 is shown only for an empty result, after the UI has already been updated.
        if(vList.Count == 0)
        {
            MessageTipManager.ShowTips(3323);
        }
    }

    /// <summary>
    /// The record window is opened only when it is not already shown, and the list event is fired
    /// from its show callback. When it is already open, the records are stored but no update event
    /// is fired here.
    /// </summary>
    public void OnGetDeadRecord(List<SMDAuctionDealRecord> vList)
    {
        this.AuctionData.DealRecords = vList;
        if (UIManager.GetUIByUIInfo(UIInfo.DealRecordUI) == null)
        {
            UIManager.ShowUI(UIInfo.DealRecordUI, delegate (bool bSync, object[] vPavams)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateRecordList, null);
            }, new object[0]);
        }
    }

    /// <summary>
    /// Only result 81 does anything. It repeats the cached search on AuctionData.CurrentPage, as
    /// last stored by OnGetSearchItems. For example, after viewing page 3 the buy refreshes page 3
    /// with the same filters.
    /// </summary>
    public void OnAfterBuy(int nResult)
    {
        if(nResult == 81)
        {
            SearchItemByItemId(this.CacheSearchId, this.AuctionData.CurrentPage, this.CacheSearchChannel, this.CacheSearchType, this.CacheSearchMenpai, this.CacheSearchComponent, this.CacheSearchQuality, this.CacheSearchJieLvl, this.CacheAuctionTypeId, this.CacheSearchStarCount, this.CacheSearchAuctionItemType);
        }
    }

    /// <summary>
    /// Stores the item, its mapped type and control -1 before requesting a price, because the price
    /// handlers read these back to pick the window; -1 selects their default branch.
    /// </summary>
    public void ToPopAuctionItemTip(object vItem, EAuctionItemType eType)
    {
        GameManager.gameManager.PlayerDataPool.TipAuctionItem = vItem;
        GameManager.gameManager.PlayerDataPool.AuctionItemType = (int)GetAuctionItemType(vItem, eType);
        GameManager.gameManager.PlayerDataPool.AuctionUIControl = -1;
        GameManager.gameManager.AuctionManager.TipAuctionItemType = eType;
        // Only BenYuan, Normal and Class send a request; any other type sets the context and
        // stops. Normal items are read through ItemId and the other two through Id, so vItem must
        // be the class that matches eType.
        if (EAuctionItemType.BenYuan == eType)
        {
            SMDBenYuanItemUnit vBenYuanItem = vItem as SMDBenYuanItemUnit;
            GameManager.gameManager.AuctionManager.GetItemRecommendPrice(vBenYuanItem.Id);
        }
        if (EAuctionItemType.Normal == eType)
        {
            Games.Item.CItem vNormalItem = vItem as Games.Item.CItem;
            GameManager.gameManager.AuctionManager.GetItemRecommendPrice(vNormalItem.ItemId);
        }
        if(EAuctionItemType.Class == eType)
        {
            SMDJieYuanItemUnit vClassItem = vItem as SMDJieYuanItemUnit;
            GameManager.gameManager.AuctionManager.GetItemRecommendPrice(vClassItem.Id);
        }
    }

    /// <summary>
    /// Same as ToPopAuctionItemTip, except that the control value is the listed item's State. That
    /// selects the 2/5/6 branches of the price handlers instead of the -1 branch.
    /// </summary>
    public void ToPopAuctionItemTipBtSate(object vItem, SMDAuctionItem vAuctionItem, EAuctionItemType eType)
    {
        GameManager.gameManager.PlayerDataPool.TipAuctionItem = vItem;
        GameManager.gameManager.PlayerDataPool.AuctionItemType = (int)GetAuctionItemType(vItem, eType);
        GameManager.gameManager.PlayerDataPool.AuctionUIControl = vAuctionItem.State;
        GameManager.gameManager.AuctionManager.TipAuctionItemType = eType;
        if (EAuctionItemType.BenYuan == eType)
        {
            SMDBenYuanItemUnit vBenYuanItem = vItem as SMDBenYuanItemUnit;
            GameManager.gameManager.AuctionManager.GetItemRecommendPrice(vBenYuanItem.Id);
        }
        if (EAuctionItemType.Normal == eType)
        {
            Games.Item.CItem vNormalItem = vItem as Games.Item.CItem;
            GameManager.gameManager.AuctionManager.GetItemRecommendPrice(vNormalItem.ItemId);
        }
        if (EAuctionItemType.Class == eType)
        {
            SMDJieYuanItemUnit vClassItem = vItem as SMDJieYuanItemUnit;
            GameManager.gameManager.AuctionManager.GetItemRecommendPrice(vClassItem.Id);
        }
    }

    /// <summary>
    /// Translates the local item kind into the GameDefine_Globe enum whose int value the price
    /// handlers switch on. Normal becomes Equip when IsEquipMent() is true and Item otherwise;
    /// BenYuan and Class always become Equip; any other kind becomes Item.
    /// </summary>
    private Games.GlobeDefine.GameDefine_Globe.EAuctionItemType GetAuctionItemType(object vAcutionItem, EAuctionItemType eType)
    {
        EAuctionItemType EAuctionItemType = eType;
        if (EAuctionItemType == EAuctionItemType.Normal)
        {
            Games.Item.CItem vNormalItem = vAcutionItem as Games.Item.CItem;
            if (vNormalItem.IsEquipMent())
            {
                return Games.GlobeDefine.GameDefine_Globe.EAuctionItemType.Equip;
            }
            return Games.GlobeDefine.GameDefine_Globe.EAuctionItemType.Item;
        }
        else if (EAuctionItemType == EAuctionItemType.BenYuan)
        {
            return Games.GlobeDefine.GameDefine_Globe.EAuctionItemType.Equip;
        }
        else if (EAuctionItemType == EAuctionItemType.Class)
        {
            return Games.GlobeDefine.GameDefine_Globe.EAuctionItemType.Equip;
        }
        return Games.GlobeDefine.GameDefine_Globe.EAuctionItemType.Item;
    }

    private Dictionary<int, int> m_CachePricesDict = new Dictionary<int, int>();

    /// <summary>
    /// -1 is the starting value until a caller sets a count through CacheReStallItemCount.
    /// </summary>
    private int m_CacheReStallItemCount = -1;

    private long m_TestTime = 0;

    public int GotoItemId = 0;

    public int GotoType = 0;

    /// <summary>
    /// Initial values behind the timing, save-day, tax and deal-cd properties above; callers can
    /// overwrite them through those setters.
    /// </summary>
    private int m_TaxRate = 9;

    private long m_CommonItemSaveDay = 604800000L;

    private long m_RareItemSaveDay = 604800000L;

    private int m_ItemNoticeTime = 14400000;

    private int m_ItemReviewTime = 86400000;

    private int m_TimeItemSaveCheck = 3600000;

    private int m_TimeNoticeCheck = 60000;

    private int m_TimeReviewCheck = 60000;

    private int m_DealCdComItem = 7;

    private int m_DealCdRareItem = 30;

    /// <summary>
    /// Left at its default until CacheFirstItem is set; SearchItemByItemId reads its ID to decide
    /// between a filtered search and the watch list.
    /// </summary>
    private Tab_AuctionClass m_CacheFirstItem;

    private EAuctionChannel m_CacheSearchChannel;

    private SMDAuctionItem m_CacheBuyItem;

    private bool m_CacheSearchType;

    private int m_CacheSearchId;
}
