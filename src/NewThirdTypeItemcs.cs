/*
 * Fills one auction listing row from an SMDAuctionItem and wires its purchase actions.
 * InitThirdTypeItem binds the prefab objects, then checks four payloads in turn: common item,
 * equipment, BenYuan and JieYuan. It shows the matching item control and fills the name, combat
 * power, total and per-unit price and password marker. The stored listing is shared by the click
 * handlers: they cache it on the auction manager, or register this row with the auction UI before
 * sending a level-2 password request. BuyBtnOnClick opens the buy tip window and passes a fresh
 * payload object through an event.
 */
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class NewThirdTypeItemcs : ComponentBase
{
    private JieYuanItemCtrl m_ItemCtrl_JieYuan = null;
    private BenYuanItemCtrl m_ItemCtrl_BenYuan = null;
    private UIItemCtrl m_ItemCtrl = null;
    private UILabel m_ItemName = null;
    private GameObject m_EquipPoint = null;
    private UILabel m_EquipPointLbl = null;
    private UILabel m_EquipCombatPower = null;
    private UILabel m_ItemPrice = null;
    private UILabel m_ItemTotalPrice = null;
    private GameObject m_PasswordTitle = null;

    private CItem m_Item = null;
    private SMDBenYuanItemUnit m_Item_BenYuan = null;
    private SMDJieYuanItemUnit m_Item_JieYuan = null;

    private SMDAuctionItem m_AuctionData = null;
    public SMDAuctionItem AuctionData { get { return m_AuctionData; } }

    /// <summary>
    /// Binds fields by fixed index from the attribute list, so the prefab's object order (indexes 0
    /// to 8) and button 0 must match these positions; a shorter list fails on indexing.
    /// </summary>
    void  InitInspector()
    {
        AttributeList _comKeeper = GetAttrList();
        List<GameObject> gameObjs = _comKeeper.m_lstGameObj;

        m_ItemCtrl_JieYuan = CheckAndAddComp<JieYuanItemCtrl>(gameObjs[0], true);
        m_ItemCtrl_BenYuan = CheckAndAddComp<BenYuanItemCtrl>(gameObjs[1], true);
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(gameObjs[2], true);
        m_ItemName = gameObjs[3].GetComponent<UILabel>();

        m_EquipPoint = gameObjs[4];
        m_EquipPointLbl = m_EquipPoint.GetComponent<UILabel>();
        m_EquipCombatPower = gameObjs[5].GetComponent<UILabel>();
        
        m_ItemPrice = gameObjs[6].GetComponent<UILabel>();
        m_ItemTotalPrice = gameObjs[7].GetComponent<UILabel>();

        m_PasswordTitle = gameObjs[8];

        //确保事件只有一个
        _comKeeper.m_lstUIButton[0].onClick.Clear();
        _comKeeper.m_lstUIButton[0].onClick.Add(new EventDelegate(AskForLevel2PwdShow));
    }

    /// <summary>
    /// Calls InitInspector on every call, so a row can be rebound to another listing. The four
    /// payload checks are separate ifs, so if more than one is set the later branch wins. For
    /// example, EquipItem replaces the item built from ComItem, while itemCount keeps ComItem's
    /// count.
    /// </summary>
    public void InitThirdTypeItem(SMDAuctionItem vData)
    {
        InitInspector();
        // Stays 1 unless ComItem supplies a stack count, so for equipment, BenYuan and JieYuan the
        // per-unit price equals the total.
        int itemCount = 1;
       
        m_AuctionData = vData;

        if (vData.ComItem != null)
        {
            m_Item_BenYuan = null;
            m_Item_JieYuan = null;
            m_Item = new CItem(vData.ComItem);
           
            m_EquipPoint.SetActive(false);
            itemCount = m_AuctionData.ComItem.ItemCount;
        }
        if (vData.EquipItem != null)
        {
            m_Item_BenYuan = null;
            m_Item_JieYuan = null;
            m_Item = new CItem(vData.EquipItem);
           
            m_EquipPoint.SetActive(true);
            m_EquipPointLbl.text = StrDictionary.GetClientDictionaryString(2030700);
            m_EquipCombatPower.text = m_Item.GetCombatValue().ToString();
        }


        if (vData.BenYuanItem != null)
        {
            m_Item = null;
            m_Item_JieYuan = null;
            m_Item_BenYuan = vData.BenYuanItem;
            // This branch does not touch m_EquipPoint, so the equip point row keeps whatever state
            // it had before.
            m_EquipCombatPower.text = BenYuanData.GetCombatPower(m_Item_BenYuan).ToString();
        }
        if (vData.JieYuanItem != null)
        {
            m_Item = null;
            m_Item_BenYuan = null;
            m_Item_JieYuan = vData.JieYuanItem;
            m_EquipPoint.SetActive(true);
            m_EquipPointLbl.text = StrDictionary.GetClientDictionaryString(2030701);
            m_EquipCombatPower.text = GameManager.gameManager.PlayerDataPool.JieYuanData.GetBasicCombatPowerByUnit(m_Item_JieYuan).ToString();
        }
       

        // All three controls are hidden first so only the one for the chosen payload appears. If
        // the BenYuan or JieYuan table lookup returns null, all three stay hidden and the name
        // label keeps its previous text.
        m_ItemCtrl.gameObject.SetActive(false);
        m_ItemCtrl_BenYuan.gameObject.SetActive(false);
        m_ItemCtrl_JieYuan.gameObject.SetActive(false);
        if (m_Item != null)
        {
            m_ItemCtrl.gameObject.SetActive(true);
            m_ItemCtrl.ChangeItem(m_Item, Utils.GetBitNumOfItemShowTypeList(2701));
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            // The builder comes from a pool and is returned right after ToString. Equipment names
            // get a "·" separator and the tier name taken from JieLvl.
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append(m_Item.GetName());

            if (m_Item.IsEquipMent())
            {
                sb.Append("·");
                sb.Append(AuctionItemOperator.SetJieLvlName(m_Item.GetEquipAttrTab.JieLvl));
            }

            string ItemShowName = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_ItemName.text = ItemShowName;
        }

        if (m_Item_BenYuan != null)
        {
            Tab_BenYuanItemBase data = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_Item_BenYuan.Id);

            if (data != null)
            {
                m_ItemCtrl_BenYuan.gameObject.SetActive(true);
                m_ItemCtrl_BenYuan.ChangeItem(m_Item_BenYuan);
                m_ItemName.text = data.Name;
            }
        }
        if (m_Item_JieYuan != null)
        {
            Tab_JieYuanBase data = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_Item_JieYuan.Id);

            if (data != null)
            {
                m_ItemCtrl_JieYuan.gameObject.SetActive(true);
                m_ItemCtrl_JieYuan.ChangeItem(m_Item_JieYuan, true, false);
                m_ItemCtrl_JieYuan.SetBtnOnClick();
                m_ItemName.text = data.Name;
            }
        }
       
        m_ItemTotalPrice.text = m_AuctionData.Price.ToString();

        // Dividing as double keeps the fraction; for example, a price of 10 over 3 units gives
        // 3.333.
        double ItemPrice = m_AuctionData.Price / (double)itemCount;
        // Values below 1 show "<1"; for example, a price of 1 over 4 units is 0.25.
        if (ItemPrice < 1)
        {
            m_ItemPrice.text = "<1";
        }
        else
        {
            // Whole results such as 12 print without decimals, while fractional ones are rounded
            // to two places, so 3.333 shows as "3.33".
            if (ItemPrice.ToString().Contains("."))
            {
                m_ItemPrice.text = ItemPrice.ToString("f2");
            }
            else
            {
                m_ItemPrice.text = ItemPrice.ToString();
            }
        }
        
        
        // Shows the password marker only for listings with PasswordSpecified set.
        if (m_AuctionData.PasswordSpecified)
        {
            m_PasswordTitle.SetActive(true);
        }
        else
        {
            m_PasswordTitle.SetActive(false);
        }
    }


    /// <summary>
    /// Plays a click sound and marks this listing as the pending purchase on the auction manager.
    /// </summary>
    public void ThirdItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);

        GameManager.gameManager.AuctionManager.CachaBuyItem = m_AuctionData;
    }

    /// <summary>
    /// If the auction UI is open, this row becomes its selected buy item. The password-show request
    /// with type 1 is sent whether or not the UI was found.
    /// </summary>
    public void AskForLevel2PwdShow()
    {        
        UnityEngine.GameObject AuctionUIObj = UIManager.GetUIByUIInfo(UIInfo.AuctionUI);

        if (AuctionUIObj != null)
        {
            NewAuctionUIControl comp = CheckAndAddComp<NewAuctionUIControl>(AuctionUIObj, true);
            comp.m_curSelectBuyItem = this;
        }

        CG_Level2PwdShow req = new CG_Level2PwdShow();
        req.type = 1;
        NetworkSystem.Instance.SendMessage(req);
    }

	/// <summary>
    /// 购买时触发
    /// </summary>
	public void BuyBtnOnClick()
	{
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        // Compares the seller GUID with the main player's GUID converted to long; a match shows
        // tip 3317 and opens nothing.
        if (m_AuctionData.SellerGuid == System.Convert.ToInt64(ObjManager.Instance.MainPlayer.GUID))
        {
            //自己不能购买
            MessageTipManager.ShowTips(3317);
        }
        else
        {
            // Cached before the tip window opens, so the buy flow can read the listing.
            GameManager.gameManager.AuctionManager.CachaBuyItem = m_AuctionData;

            CItem item = null;
            SMDBenYuanItemUnit item_BenYuan = null;
            SMDJieYuanItemUnit item_JieYuan = null;
            // Holds the payload handed to the tip. Each ShowUI callback reads obj when it runs,
            // not when it is registered, so it fires with whatever obj holds at that moment.
            object obj = null;

            if (m_AuctionData.ComItem != null)
            {
                item = new CItem(m_AuctionData.ComItem);
                obj = item;
                UIManager.ShowUI(UIInfo.AuctionBuyTip, (bSync, vParam) =>
                {
                    // Common items are reported as EAuctionItemType.EquipItem, the same type used
                    // for equipment.
                    CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionBuyTip, obj, EAuctionItemType.EquipItem, m_AuctionData.PasswordSpecified); 
                });
            }
            if (m_AuctionData.EquipItem != null)
            {
                item = new CItem(m_AuctionData.EquipItem);
                obj = item;
                UIManager.ShowUI(UIInfo.AuctionBuyTip, (bSync, vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionBuyTip, obj, EAuctionItemType.EquipItem, m_AuctionData.PasswordSpecified); 
                });
            }
            if (m_AuctionData.BenYuanItem != null)
            {
                // The copy carries only Id, Guid, IsBind, Level and StarCount; other fields of the
                // listing's unit do not reach the tip.
                item_BenYuan = new SMDBenYuanItemUnit();
                item_BenYuan.Id = m_AuctionData.BenYuanItem.Id;
                item_BenYuan.Guid = m_AuctionData.BenYuanItem.Guid;
                item_BenYuan.IsBind = m_AuctionData.BenYuanItem.IsBind;
                item_BenYuan.Level = m_AuctionData.BenYuanItem.Level;
                item_BenYuan.StarCount = m_AuctionData.BenYuanItem.StarCount;

                obj = item_BenYuan;
                UIManager.ShowUI(UIInfo.AuctionBuyTip, (bSync, vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionBuyTip, obj, EAuctionItemType.BenYuanItem, m_AuctionData.PasswordSpecified);
                });
            }
            if (m_AuctionData.JieYuanItem != null)
            {
                // The copy carries only Id, Guid and IsNew from the listing's JieYuan unit.
                item_JieYuan = new SMDJieYuanItemUnit();
                item_JieYuan.Id = m_AuctionData.JieYuanItem.Id;
                item_JieYuan.Guid = m_AuctionData.JieYuanItem.Guid;
                item_JieYuan.IsNew = m_AuctionData.JieYuanItem.IsNew;

                obj = item_JieYuan;
                UIManager.ShowUI(UIInfo.AuctionBuyTip, (bSync, vParam) =>
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_InitAuctionBuyTip, obj, EAuctionItemType.JieYuanItem, m_AuctionData.PasswordSpecified);
                });
            }
        }
	}
}
