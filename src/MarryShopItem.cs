/*
 * Shows one entry of a marriage-event shop and sends its purchase request. Awake binds the widgets
 * from the attribute list and hooks the buy button; InitItem then fills price, discount, title,
 * currency, purchase limit and reward icons from the shop table row named by the item data.
 * UpdateItem refreshes only the limit text after a purchase count changes. A click runs
 * CanBuyItem, which checks the remaining limit, the activity type, the player's balance and a
 * mission flag, and only then sends the buy message with the stored table id.
 */
using Games.Item;
using Shark;
using System.Text;
using UnityEngine;

public class MarryShopItem : ComponentBase
{
    private UISprite m_DiscountSp;
    private UISprite m_TitleSp;
    private UILabel m_OriginLabel;
    private UILabel m_CurLabel;
    private UILabel m_LimitLabel;
    private UIGrid m_Gird;
    private UISprite m_YuanBaoSp1;
    private UISprite m_YuanBaoSp2;
    private int m_BitNum;
    
    private MarryShopItemData m_ItemData;
    private GameObject m_BuyBtn;
    private GameObject m_NotBuyBtn;

    public override void Awake()
    {
        // Computed once per component and passed to every reward icon in InitItem.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11504);
        InitAttr();
    }

    private void InitAttr()
    {
        AttributeList vAttrList = GetAttrList();
        m_OriginLabel = vAttrList.m_lstLabel[2];
        m_CurLabel = vAttrList.m_lstLabel[3];
        m_LimitLabel = vAttrList.m_lstLabel[4];
        m_YuanBaoSp1 = vAttrList.m_lstSprite[0];
        m_YuanBaoSp2 = vAttrList.m_lstSprite[1];
        m_TitleSp = vAttrList.m_lstSprite[2];
        m_DiscountSp = vAttrList.m_lstSprite[3];
        m_Gird = vAttrList.m_lstGameObj[0].GetComponent<UIGrid>();
        m_BuyBtn = vAttrList.m_lstGameObj[1];
        m_NotBuyBtn = vAttrList.m_lstGameObj[2];
        
        // The buy button is only wired here, so Awake must run before any click can reach
        // BuyItemOnClick.
        vAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(BuyItemOnClick));
    }

    public void InitItem(MarryShopItemData vItemData)
    {
        // Stored before the table checks, so a later click still sees this data even when the
        // early returns below skip the display.
        m_ItemData = vItemData;
        Tab_MarryShopItem tabMarryShopItem = DataInstance<Tab_MarryShopItem>.Instance.GetDataById(vItemData.TabId);
        if (tabMarryShopItem == null) return;
        // Rows belonging to another activity than the server's current one leave every widget
        // untouched.
        if (tabMarryShopItem.ActivityType != GameManager.gameManager.ServerCfg.MarryPerfectActivityType) return;
        int shopItemId = tabMarryShopItem.ID;
        // For activity type 2 only the last two digits of the ID select the title sprite, e.g. ID
        // 215 gives 15.
        if (tabMarryShopItem.ActivityType == 2)
            shopItemId = tabMarryShopItem.ID % 100;
        
        StringBuilder zheBuilder = MyStrBuilder.Get();
        var zheStr = zheBuilder.Append("marryact_zhe_").Append(tabMarryShopItem.Discount).ToString();
        MyStrBuilder.Recycle(zheBuilder);
        m_DiscountSp.spriteName = zheStr;
        StringBuilder titleBuilder = MyStrBuilder.Get();
        var titleStr = titleBuilder.Append("marryact_shopname_").Append(shopItemId).ToString();
        MyStrBuilder.Recycle(titleBuilder);
        m_TitleSp.spriteName = titleStr;
        
        m_OriginLabel.text = tabMarryShopItem.Price.ToString();
        m_CurLabel.text = tabMarryShopItem.CcurPrice.ToString();
        // Example: Count 3 and SunCount 5 make canBuy true and the limit label reads 2/5; Count 5
        // shows 0/5 with the sold-out color tag.
        bool canBuy = vItemData.Count < vItemData.SunCount;
        // SetActive is called only when the state actually differs.
        if (m_BuyBtn.activeSelf != canBuy)
            m_BuyBtn.SetActive(canBuy);
        if(m_NotBuyBtn.activeSelf != !canBuy)
            m_NotBuyBtn.SetActive(!canBuy);
        StringBuilder limitBuilder = MyStrBuilder.Get();
        var limitStr = limitBuilder.Append(!canBuy ? "[F93F4C]" : "[34BA45]").Append(vItemData.SunCount - vItemData.Count).Append("/").Append(vItemData.SunCount).ToString();
        MyStrBuilder.Recycle(limitBuilder);
        m_LimitLabel.text = limitStr;
        
        
        var yuanBaoTexName = tabMarryShopItem.MoneyType == 2 ? "gold_new_001" : "gold_new_003";
        m_YuanBaoSp1.spriteName = yuanBaoTexName;
        m_YuanBaoSp2.spriteName = yuanBaoTexName;
        
        Tab_SYHBonusByStage itemData = DataInstance<Tab_SYHBonusByStage>.Instance.GetDataById(tabMarryShopItem.BonusId);
        if (itemData != null)
        {
            Transform gridTransform = m_Gird.transform;
            // Each grid child holds its icon at child index 0, and child i reads entry i of both
            // reward lists, so the lists must be at least as long as the grid's child count.
            for (int i = 0; i < gridTransform.childCount; ++i)
            {
                var trans = gridTransform.GetChild(i).GetChild(0);
                GameObject itemobj = trans.gameObject;
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(itemobj);
                CItem newItem = new CItem();
                newItem.ItemId = itemData.ItemIDList[i];
                newItem.ItemCount = itemData.ItemNumList[i];
                itemCtrl.ChangeItem(newItem, m_BitNum);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
    }

    public void UpdateItem(MarryShopItemData vItemData)
    {
        m_ItemData = vItemData;
        StringBuilder limitBuilder = MyStrBuilder.Get();
        // Uses the same format and color rule as InitItem; the buy and sold-out buttons keep
        // whatever state InitItem gave them.
        var limitStr = limitBuilder.Append(vItemData.Count >= vItemData.SunCount ? "[F93F4C]" : "[34BA45]").Append(vItemData.SunCount - vItemData.Count).Append("/").Append(vItemData.SunCount).ToString();
        MyStrBuilder.Recycle(limitBuilder);
        m_LimitLabel.text = limitStr;
    }

    private string ConvertNumToWord(int num)
    {
        // Numbers 1 to 9 map to dictionary strings; any other number returns this initial value.
        string returnValue = "";
        switch (num)
        {
            case 1:
                returnValue = StrDictionary.GetClientDictionaryString(1663001);
                break;
            case 2:
                returnValue = StrDictionary.GetClientDictionaryString(1663002);
                break;
            case 3:
                returnValue = StrDictionary.GetClientDictionaryString(1663003);
                break;
            case 4:
                returnValue = StrDictionary.GetClientDictionaryString(1663004);
                break;
            case 5:
                returnValue = StrDictionary.GetClientDictionaryString(1663005);
                break;
            case 6:
                returnValue = StrDictionary.GetClientDictionaryString(1663006);
                break;
            case 7:
                returnValue = StrDictionary.GetClientDictionaryString(1663007);
                break;
            case 8:
                returnValue = StrDictionary.GetClientDictionaryString(1663008);
                break;
            case 9:
                returnValue = StrDictionary.GetClientDictionaryString(1663009);
                break;
        }
        return returnValue;
    }
    
    private void BuyItemOnClick()
    {
        // All checks and their tips happen in CanBuyItem; the request carries only the table id.
        if (!CanBuyItem()) return;
        CG_BuyMarryShop sendMsg = new CG_BuyMarryShop();
        sendMsg.TabId = m_ItemData.TabId;
        NetworkSystem.Instance.SendMessage(sendMsg);
    }

    private bool CanBuyItem()
    {
        // The click sound plays before any check, so rejected clicks are heard too.
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (null == m_ItemData)
            return false;
        // Guards against buying past the limit even if the sold-out state was not refreshed.
        if (m_ItemData.Count >= m_ItemData.SunCount)
        {
            MessageTipManager.ShowTips(2030457);
            return false;
        }
        Tab_MarryShopItem tabMarryShopItem = DataInstance<Tab_MarryShopItem>.Instance.GetDataById(m_ItemData.TabId);
        if (tabMarryShopItem == null)
            return false;
        if (tabMarryShopItem.ActivityType != GameManager.gameManager.ServerCfg.MarryPerfectActivityType) return false;
        int moneyType = tabMarryShopItem.MoneyType;
        // Money type 2 charges the activity currency; every other value is treated as the bound
        // currency.
        var actMoneyType = moneyType == 2 ? MONEYTYPE.ACTIVITYYUANBAO : MONEYTYPE.BINDYUANBAO;
        long oldMoney = 0;
        if (actMoneyType == MONEYTYPE.BINDYUANBAO)
            oldMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)actMoneyType);
        else
            oldMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MONEYTYPE.ACTIVITYYUANBAO) + GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MONEYTYPE.BINDYUANBAO);
        int curPrice = tabMarryShopItem.CcurPrice;
        if (curPrice > oldMoney)
        {
            MessageTipManager.ShowTips(3202);
            return false;
        }
        // When this mission flag is set, a separate window opens instead and the purchase is not
        // sent.
        if(GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.MissionFlag_362))
        {
            UIManager.ShowUI(UIInfo.VipCorpDiscountChocolateMilkMarry);
            return false;
        }
        return true;
    }
}
