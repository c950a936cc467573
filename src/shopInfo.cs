/*
 * Shows one purchasable entry in a shop list and sends the exchange request when its buy button is
 * clicked. InitItem fills the cell from a Tab_CopySceneShop row and stores its ID in ShopIndex and
 * the row itself in ShopInfo. The click handler and the post-exchange refresh both read that
 * stored state, so InitItem must run before either. The buy button is disabled when the player's
 * level or their count of the cost item falls short.
 */
using System.Text;
using UnityEngine;
using Games;
using Games.Item;
using Shark;

// 商店的Item格子
public class shopInfo : ComponentBase
{
    UILabel m_EquipName;
    UILabel m_CostNum;
    UILabel EquipJifenTips;

    GameObject m_BuyBtn;
    GrayUISprite m_noBuyBtn;

    UIItemCtrl m_ItemIcon;
    UIItemCtrl m_CostIcon;

    private int ShopIndex;

    private const int CostItemId = 105500001;
    private int nStartJie = 1667063;

    public Tab_CopySceneShop ShopInfo { get; set; }

    public override void Awake()
    {
        // The serialized fields are wired here before OnEnable runs, so any setup there can
        // already use them.
        InitInspector();
        OnEnable();
    }

    //得到组件里的信息
    void InitInspector()
    {
        // Relies on a fixed slot order in AttributeList: game objects are buy button, disabled
        // overlay, item icon, cost icon; labels are name, cost, tips. Fewer entries throws an
        // index error.
        var attr = this.transform.GetComponent<AttributeList>();
        var objs = attr.m_lstGameObj;
        m_BuyBtn = objs[0];
        m_noBuyBtn = objs[1].GetComponent<GrayUISprite>();
        m_ItemIcon = CheckAndAddComp<UIItemCtrl>(objs[2]);
        m_CostIcon = CheckAndAddComp<UIItemCtrl>(objs[3]);

        var labels = attr.m_lstLabel;
        m_EquipName = labels[0];
        m_CostNum = labels[1];
        EquipJifenTips = labels[2];

    }

    public void echangeBtn(GameObject vObj)
    {
        // The request carries only ShopIndex. It is sent only when the local level and cost checks
        // pass, and is silently dropped otherwise.
        if (JugleEchange())
        {
            CG_CSShopExchange_Ask msg = new CG_CSShopExchange_Ask();
            msg.Index = ShopIndex;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// The table row is looked up by ShopIndex, but the level limit is read from ShopInfo, so
    /// InitItem must have set both. Any missing row makes this return false.
    /// </summary>
    public bool JugleEchange()
    {
        Tab_CopySceneShop tabShop = DataInstance<Tab_CopySceneShop>.Instance.GetDataById(ShopIndex);

        if (tabShop == null)
        {
            return false;
        }

        //name
        Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(tabShop.AwardItemId);

        if (tabItem == null)
        {
            return false;
        }

        //等级符合
        int nPlayerLv = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        if (ShopInfo.LevelLimit > nPlayerLv)
        {
            return false;
        }

        //元宝数量是否够
        int nOwnItemNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tabShop.ConsumItemId);
        // Example: ConsumNum 50 with 49 owned returns false, while 50 owned passes.
        if (nOwnItemNum < tabShop.ConsumNum)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// After an exchange the stock of the cost item may have dropped, so the cost is checked again.
    /// This only greys the button out and never re-enables it.
    /// </summary>
    public void OnEChangeSuccess()
    {
        Tab_CopySceneShop tableShop = DataInstance<Tab_CopySceneShop>.Instance.GetDataById(ShopIndex);

        if (tableShop == null)
        {
            return;
        }
        int nOwnNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tableShop.ConsumItemId);
        if (nOwnNum < tableShop.ConsumNum)
        {
            m_CostNum.color = Utils.GetColorByString("F93F4C");
            m_noBuyBtn.gameObject.SetActive(true);
            m_noBuyBtn.SetGray();
            m_BuyBtn.GetComponent<UIButtonScale>().enabled = false;
        }
    }


    /// <summary>
    /// 初始化装备item
    /// </summary>
    public void InitItem(Tab_CopySceneShop vShop)
    {
        // These are stored first so the click handler and later checks see this row even if the
        // method returns early below.
        ShopIndex = vShop.ID;
        ShopInfo = vShop;
        //需要出现的装备信息
        CItem item = new CItem();
        item.ItemId = vShop.AwardItemId;
        //备注绑定信息
        item.BindFlag = vShop.IsBind;


        Tab_CommonItem nameItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vShop.AwardItemId);

        // If the award item row is missing, the icons, cost, button state and click handler are
        // left as they were.
        if (nameItem == null)
        {
            return;
        }
        //身上装备的tips
        int component = vShop.Component;
        CItem EquipedEquipment = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(component);

        if (EquipedEquipment == null)
        {
            EquipJifenTips.text = StrDictionary.GetClientDictionaryString_WithNameSex(97002);
        }
        else
        {
            EquipJifenTips.text = StrDictionary.GetClientDictionaryString_WithNameSex(97003, EquipedEquipment.GetCombatValue());
        }

        // The grade suffix's dictionary ID is nStartJie plus JieLvl, so a JieLvl of 2 reads entry
        // nStartJie + 2. When JieLvl is negative, the name label is not written.
        if (vShop.JieLvl >= 0)
        {
            StringBuilder stringBuilder = MyStrBuilder.Get();
            stringBuilder.Append(nameItem.Name);
            stringBuilder.Append("·");
            stringBuilder.Append(StrDictionary.GetClientDictionaryString(nStartJie + vShop.JieLvl));
            string name = stringBuilder.ToString();
            MyStrBuilder.Recycle(stringBuilder);
            m_EquipName.text = name;
        }

        m_ItemIcon.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(ItemShowType.ShopIndex));
        m_ItemIcon.FakeComabtValue = vShop.Score;//需要显示的特殊战斗力
        m_ItemIcon.SetBtnOnClickCopySceneShop();
        // A combat value is passed either way. The extra true flag is used only when the award
        // item has no equipment attribute row.
        if (null != item.GetEquipAttrTab)
        {
            m_ItemIcon.SetCombat(vShop.Score);
        }
        else
        {
            m_ItemIcon.SetCombat(vShop.Score, true);
        }

        


        //原价
        CItem itemConsum = new CItem();
        itemConsum.ItemId = vShop.ConsumItemId;
        itemConsum.ItemCount = vShop.ConsumNum;

        int nPlayerLv = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        m_CostIcon.ChangeItem(itemConsum, Utils.GetBitNumOfItemShowTypeList(ItemShowType.ShopConsume));
        m_CostIcon.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_CostNum.text = vShop.ConsumNum.ToString();

        int nOwnNum = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(vShop.ConsumItemId);


        // When the level is too low, this replaces the equipped-item tip set above with the
        // required-level text.
        if (vShop.LevelLimit > nPlayerLv)
        {
            m_noBuyBtn.gameObject.SetActive(true);
            m_noBuyBtn.SetGray();
            m_BuyBtn.GetComponent<UIButtonScale>().enabled = false;

            EquipJifenTips.text = StrDictionary.GetClientDictionaryString_WithNameSex(97004, Utils.GetLvlString(vShop.LevelLimit, true) + Utils.Ji);
        }
        else
        {
            m_noBuyBtn.gameObject.SetActive(false);
            m_noBuyBtn.ClearGray();
            m_BuyBtn.GetComponent<UIButtonScale>().enabled = true;
        }

        // This runs after the level branch and can only disable, so the button stays enabled only
        // when both the level and cost checks pass.
        if (nOwnNum < vShop.ConsumNum)
        {
            m_CostNum.color = Utils.GetColorByString("F93F4C");
            m_noBuyBtn.gameObject.SetActive(true);
            m_noBuyBtn.SetGray();
            m_BuyBtn.GetComponent<UIButtonScale>().enabled = false;
        }
        else
        {
            m_CostNum.color = Utils.GetColorByString("ffffff");//白色
        }

        // Assigning rather than adding the handler keeps repeated InitItem calls from stacking
        // several handlers.
        UIEventListener.Get(m_BuyBtn).onClick = echangeBtn;
    }
}
