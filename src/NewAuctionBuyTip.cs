/*
 * Runs the auction purchase popup. While the popup is enabled it listens for
 * Event_InitAuctionBuyTip, which passes an item object, its kind and a password flag. These choose
 * one typed field and one of three item views, then fill the count, the total price taken from the
 * auction manager's cached buy item, and the player's bound gold. The buy button checks that gold
 * against the total, then either opens the password UI or buys at once, and closes the popup.
 */
using System;
using UnityEngine;
using Shark;
using Games.Item;

//拍卖物品购买界面
public class NewAuctionBuyTip : ComponentBase
{
    JieYuanItemCtrl m_ItemCtrl_JieYuan;
    BenYuanItemCtrl m_ItemCtrl_BenYuan;
    UIItemCtrl m_ItemCtrl;
    UILabel m_ItemCount;
    UILabel m_ItemTotalPrice;
    UILabel m_OwnerPrice;
    /// <summary>
    /// Untyped item from the last event. ExChangeAuctionItem casts this field, not its own
    /// parameter, into one of the typed fields below.
    /// </summary>
    object m_AuctionItem;

    /// <summary>
    /// After ExChangeAuctionItem, at most one of these three is non-null. GetGuid and GetCount test
    /// them in the order common, BenYuan, JieYuan.
    /// </summary>
    CItem m_AuctionItem_Normal;
    SMDBenYuanItemUnit m_AuctionItem_BenYuan;
    SMDJieYuanItemUnit m_AuctionItem_JieYuan;

    int m_nItemCount = 1;
    double m_nItemPrice = 0;    //一个商品的价格
    int m_nItemTotalPrice = 0;  //总价格
    int m_AuctionState = 0;

    bool m_bIsHavePassword = false;

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    void InitInspector()
    {
        const int kJieYuanPanel = 0;
        const int kBenYuanPanel = 1;
        const int kItemPanel = 2;
        const int ItemCount = 4;
        const int TotalPrice = 5;
        const int OwnerPrice = 6;

        const int CloseUIBtn = 0;
        const int BuyBtn = 1;

        AttributeList tAttrList = GetAttrList();
        var tGameObjList = tAttrList.m_lstGameObj;
        var tButtonList = tAttrList.m_lstUIButton;

        m_ItemCtrl_JieYuan = this.CheckAndAddComp<JieYuanItemCtrl>(tGameObjList[kJieYuanPanel], true);
        m_ItemCtrl_BenYuan = this.CheckAndAddComp<BenYuanItemCtrl>(tGameObjList[kBenYuanPanel], true);
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(tGameObjList[kItemPanel], true);
        m_ItemCount = tGameObjList[ItemCount].GetComponent<UILabel>();
        m_ItemTotalPrice = tGameObjList[TotalPrice].GetComponent<UILabel>();
        m_OwnerPrice = tGameObjList[OwnerPrice].GetComponent<UILabel>();

        // Each button's onClick list is cleared before the handler is added, so repeated
        // InitInspector calls leave one handler per button.
        UIButton tUIButton = tButtonList[CloseUIBtn];
        EventDelegate tEventDel = new EventDelegate(CloseUIBtnOnClick);
        tUIButton.onClick.Clear();
        tUIButton.onClick.Add(tEventDel);

        tUIButton = tButtonList[BuyBtn];
        tEventDel = new EventDelegate(BuyBtnOnClick);
        tUIButton.onClick.Clear();
        tUIButton.onClick.Add(tEventDel);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<object,EAuctionItemType,bool>(EEventType.Event_InitAuctionBuyTip, InitAuctionBuyTip);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<object, EAuctionItemType,bool>(EEventType.Event_InitAuctionBuyTip, InitAuctionBuyTip);
    }

    /// <summary>
    /// The caller must assign m_AuctionItem before this runs. A failed cast leaves the chosen typed
    /// field null, and an unknown kind changes nothing.
    /// </summary>
    void ExChangeAuctionItem(object vAuctionItem,EAuctionItemType eType)
    {
        if (eType == EAuctionItemType.CommonItem)
        {
            m_AuctionItem_BenYuan = null;
            m_AuctionItem_JieYuan = null;

            m_AuctionItem_Normal= m_AuctionItem as CItem;
        }
        else if (eType == EAuctionItemType.BenYuan)
        {
            m_AuctionItem_Normal = null;
            m_AuctionItem_JieYuan = null;

            m_AuctionItem_BenYuan = m_AuctionItem as SMDBenYuanItemUnit;
        }
        else if (eType == EAuctionItemType.JieYuan)
        {
            m_AuctionItem_Normal = null;
            m_AuctionItem_BenYuan = null;

            m_AuctionItem_JieYuan = m_AuctionItem as SMDJieYuanItemUnit;
        }
    }

    /// <summary>
    /// Returns -1 when no typed item is set, which InitAuctionBuyTip treats as nothing to price.
    /// </summary>
    long GetGuid()
    {
        if (null != m_AuctionItem_Normal)
        {
            return m_AuctionItem_Normal.ItemGuid;
        }
        else if (null != m_AuctionItem_BenYuan)
        {
            return m_AuctionItem_BenYuan.Guid;
        }
        else if (null != m_AuctionItem_JieYuan)
        {
            return m_AuctionItem_JieYuan.Guid;
        }

        return -1;
    }

    /// <summary>
    /// Only common items carry a count; BenYuan, JieYuan and the no-item case all count as 1.
    /// </summary>
    int GetCount()
    {
        if (null != m_AuctionItem_Normal)
        {
            return m_AuctionItem_Normal.ItemCount;
        }
        else if (null != m_AuctionItem_BenYuan)
        {
            return 1;
        }
        else if (null != m_AuctionItem_JieYuan)
        {
            return 1;
        }
        return 1;
    }

    void InitAuctionBuyTip(object vItem, EAuctionItemType eType,bool IsHavePassword)
    {
        m_AuctionItem = vItem;

        ExChangeAuctionItem(vItem,eType);

        m_ItemCtrl_BenYuan.gameObject.SetActive(false);
        m_ItemCtrl.gameObject.SetActive(false);
        m_ItemCtrl_JieYuan.gameObject.SetActive(false);

        m_bIsHavePassword = IsHavePassword;

        // BenYuan and JieYuan views are shown only when their id is found in the matching table. A
        // common item is shown in every case, with the NoMatch_Auction show type.
        if (eType == EAuctionItemType.CommonItem)
        {
            m_ItemCtrl.gameObject.SetActive(true);
            m_ItemCtrl.ChangeItem(m_AuctionItem_Normal, Utils.GetBitNumOfItemShowTypeList(EItemShowType.NoMatch_Auction));
            m_ItemCtrl.SetBtnOnClickByAuction();
        }
        else if (eType == EAuctionItemType.BenYuan)
        {
            Tab_BenYuanItemBase tBenYuanItemBase = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_AuctionItem_BenYuan.Id);
            if (null != tBenYuanItemBase)
            {
                m_ItemCtrl_BenYuan.gameObject.SetActive(true);
                m_ItemCtrl_BenYuan.ChangeItem(m_AuctionItem_BenYuan);
            }
        }
        else if (eType == EAuctionItemType.JieYuan)
        {
            Tab_JieYuanBase tJieYuanBase = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_AuctionItem_JieYuan.Id);
            if (null != tJieYuanBase)
            {
                m_ItemCtrl_JieYuan.gameObject.SetActive(true);

                m_ItemCtrl_JieYuan.ChangeItem(m_AuctionItem_JieYuan, true, false);
            }
        }

        SMDAuctionItem tBuyItem = GameManager.gameManager.AuctionManager.CachaBuyItem;

        if (null != tBuyItem)
        {
            long tItemId = GetGuid();

            if (tItemId != -1)
            {
                m_nItemCount = GetCount();
                m_ItemCount.text = ""+ m_nItemCount;

                // The total is the cached buy item's price as it stands, not count times a unit
                // price. With no cached item, or when GetGuid gives -1, the count and price labels
                // keep their previous values.
                m_nItemTotalPrice = tBuyItem.Price;
                m_ItemTotalPrice.text = "" + m_nItemTotalPrice;

                long tOwner = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(EWhereMoney.GoldBind);
                m_OwnerPrice.text = tOwner.ToString();

                // A total above the bound gold held gets the first colour string, otherwise the
                // second. For example, a total of 500 against 300 gold takes the first.
                if (m_nItemTotalPrice > tOwner)
                {
                    m_ItemTotalPrice.color = Utils.GetColorByString("F93F4C");
                }
                else
                {
                    m_ItemTotalPrice.color = Utils.GetColorByString("FBFFFF");
                }
            }
        }
    }

    public void BuyBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(EGameSound.SOUND_UI_015);

        // With too little bound gold, a tip is shown and the early return keeps the popup open.
        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(EWhereMoney.GoldBind) < m_nItemTotalPrice)
        {
            MessageTipManager.ShowTips(3103);
            return;
        }

        if (m_bIsHavePassword)
        {
            // The password-open event is fired from the ShowUI callback with the guid, two -1
            // values and 2. The close call below does not depend on that callback.
            UIManager.ShowUI((int)EUIID_ST.UI_Auction_JYPWD, (bSync, vParams) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_OnAuctionPasswordUIOpen, GetGuid(),-1,-1, 2);
            });
        }
        else
        {
            // Without a password, the buy request is sent for the guid with quantity 1, whatever
            // count is displayed.
            AuctionItemOperator.BuyItem(GetGuid(), 1);
        }

        CloseUIBtnOnClick();
    }

    public void CloseUIBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(EGameSound.SOUND_UI_003);

        UIManager.CloseUI((int)EUIID_ST.UI_Auction_BUY);
    }
}
