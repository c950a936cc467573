/*
 * Fills a three-slot VIP card renewal panel and sends card purchases. Slot i under m_ItemList
 * ("0", "1", "2") pairs ComItemList[i], which supplies the name and quality color, with
 * ShopItemList[i], which supplies the price; the order is High, Between, Low. Init runs on each
 * enable, and Awake calls OnEnable once itself. Depending on VIP level, Init adds a highlight
 * effect to the first one, two or three slot buttons. OnClickBuy maps the clicked button back to
 * its shop row, checks the player's money, then either sends the purchase or shows the
 * not-enough-currency UI, and closes the panel in both cases.
 */
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

public class VipRenew : ComponentBase
{
    public GameObject m_ItemList;
    public GameObject m_Panel;
    public UILabel m_Name;
    /// <summary>
    /// Common item ids for the three tiers, used only for names and quality colors. The shop ids
    /// below hold the prices and decide which card level is sent.
    /// </summary>
    private const int ComItemHigh = 103100004;
    private const int ComItemBetween = 103100003;
    private const int ComItemLow = 103100002;
    private const int ShopItemHigh = 1000019;
    private const int ShopItemBetween = 1000018;
    private const int ShopItemLow = 1000017;

    /// <summary>
    /// Parallel lists rebuilt in Init. Index i in both lists is the same tier and matches the slot
    /// node named i, so index 0 is the High tier.
    /// </summary>
    private List<int> ComItemList = new List<int>();
    private List<int> ShopItemList = new List<int>();

    string effectName = "UIEffect/BG_UI_lingqu_tip_02";

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> objs = attrList.m_lstGameObj;
        m_ItemList = objs[0];
        m_Panel = objs[1];
        m_Name = objs[2].GetComponent<UILabel>();
        // The buttons of all three slots share OnClickBuy, which tells them apart by the name of
        // the slot node.
        UIEventListener.Get(objs[3]).onClick = OnClickClose;
        UIEventListener.Get(m_ItemList.transform.Find("0/Btn").gameObject).onClick = OnClickBuy;
        UIEventListener.Get(m_ItemList.transform.Find("1/Btn").gameObject).onClick = OnClickBuy;
        UIEventListener.Get(m_ItemList.transform.Find("2/Btn").gameObject).onClick = OnClickBuy;
        OnEnable();
    }
    public override void OnEnable()
    {
        Init();
    }

    public void Init()
    {
        // VipLvl decides how many slots get an effect. It is forced to 0 below when the
        // EMFID_DaYueKa mission flag is set, which highlights all three.
        int VipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
        int id = 590036;
        m_Name.text = StrDictionary.GetClientDictionaryString(id);
        ComItemList.Clear();
        ShopItemList.Clear();
        ComItemList.Add(ComItemHigh);
        ComItemList.Add(ComItemBetween);
        ComItemList.Add(ComItemLow);
        ShopItemList.Add(ShopItemHigh);
        ShopItemList.Add(ShopItemBetween);
        ShopItemList.Add(ShopItemLow);
        for (int i = 0; i < ComItemList.Count; i++)
        {
            CItem cItem = new CItem();
            cItem.ItemId = ComItemList[i];
            Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(ComItemList[i]);
            // The name and quality color are written only when the common item row exists, and the
            // cost only when the shop row exists. Otherwise the slot keeps whatever text it had.
            if (commonItem != null)
            {
                UILabel Name = m_ItemList.transform.Find(i + "/Name").GetComponent<UILabel>();
                Name.text = commonItem.Name;
                UIManager.SetLabelColor(Name, ColorManager.ItemQualityColor[commonItem.Quality]);
            }
            Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemList[i]);
            if (shopItem != null)
            {
                m_ItemList.transform.Find(i + "/Money/Cost").GetComponent<UILabel>().text = shopItem.PayGold.ToString();
            }
        }

        bool bIsDaYueKa = GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMFID_DaYueKa);
        if (bIsDaYueKa)
            VipLvl = 0;

        // Level 0 highlights slots 0 to 2, level 1 slots 0 and 1, and levels 2 and 3 slot 0 only;
        // any other level adds no effect. ShopItemLow1 holds the ShopItemHigh row, so slot 0 is
        // rewritten with the same High price the loop already set.
        switch (VipLvl)
        {
            case 0:
                {
                    Tab_ShopItem ShopItemLow1 = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemHigh);
                    Tab_ShopItem ShopItemBetween1 = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemBetween);
                    Tab_ShopItem ShopItemHigh1 = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemLow);
                    m_ItemList.transform.Find("0/Money/Cost").GetComponent<UILabel>().text = ShopItemLow1.PayGold.ToString();
                    m_ItemList.transform.Find("1/Money/Cost").GetComponent<UILabel>().text = ShopItemBetween1.PayGold.ToString();
                    string tip1 = StrDictionary.GetClientDictionaryString(590017);
                    GameObject effbg = m_ItemList.transform.Find("0/Btn").gameObject;
                    EffectManager.Instance.CreateEffect(effectName, effbg, 0, effectName, -1);
                    effbg = m_ItemList.transform.Find("1/Btn").gameObject;
                    EffectManager.Instance.CreateEffect(effectName, effbg, 0, effectName, -1);
                    effbg = m_ItemList.transform.Find("2/Btn").gameObject;
                    EffectManager.Instance.CreateEffect(effectName, effbg, 0, effectName, -1);
                }
                break;
            case 1:
                {
                    Tab_ShopItem ShopItemLow1 = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemHigh);
                    Tab_ShopItem ShopItemBetween1 = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemBetween);
                    Tab_ShopItem ShopItemHigh1 = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemLow);
                    int num = ShopItemLow1.PayGold;
                    m_ItemList.transform.Find("0/Money/Cost").GetComponent<UILabel>().text = num.ToString();
                    num = ShopItemBetween1.PayGold;
                    m_ItemList.transform.Find("1/Money/Cost").GetComponent<UILabel>().text = num.ToString();
                    string tip1 = StrDictionary.GetClientDictionaryString(590016, VipLvl, ShopItemHigh1.PayGold);
                    GameObject effbg = m_ItemList.transform.Find("0/Btn").gameObject;
                    EffectManager.Instance.CreateEffect(effectName, effbg, 0, effectName, -1);
                    effbg = m_ItemList.transform.Find("1/Btn").gameObject;
                    EffectManager.Instance.CreateEffect(effectName, effbg, 0, effectName, -1);
                }
                break;
            case 2:
            case 3:
                {
                    Tab_ShopItem ShopItemLow1 = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemHigh);
                    Tab_ShopItem ShopItemBetween1 = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemBetween);
                    int num = ShopItemLow1.PayGold;
                    m_ItemList.transform.Find("0/Money/Cost").GetComponent<UILabel>().text = num.ToString();
                    string tip1 = StrDictionary.GetClientDictionaryString(590016, VipLvl, ShopItemBetween1.PayGold);
                    GameObject effbg = m_ItemList.transform.Find("0/Btn").gameObject;
                    EffectManager.Instance.CreateEffect(effectName, effbg, 0, effectName, -1);
                }
                break;
        }
        // All three buttons get the same caption, whatever the level.
        string tip = StrDictionary.GetClientDictionaryString(1662045);
        m_ItemList.transform.Find("0/Btn/Label").GetComponent<UILabel>().text = tip;
        m_ItemList.transform.Find("1/Btn/Label").GetComponent<UILabel>().text = tip;
        m_ItemList.transform.Find("2/Btn/Label").GetComponent<UILabel>().text = tip;
    }

    public void OnClickClose(GameObject vObj)
    {
        // OnClickBuy calls this with null, so only a real close click plays sound 22003.
        if (vObj != null) {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
        }
        UIManager.CloseUI(UIInfo.VipRenewUI);
    }

    public void OnClickBuy(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        // The button sits under its slot node, whose name "0", "1" or "2" is parsed as the index
        // into ShopItemList. For example, "1/Btn" gives ShopItemBetween.
        go = go.transform.parent.gameObject;
        Tab_ShopItem shopItemData = DataInstance<Tab_ShopItem>.Instance.GetDataById(ShopItemList[int.Parse(go.name)]);

        if (shopItemData != null)
        {
            int VipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
            int KahuaDiscount = 0;

            // KahuaDiscount is 0, so this compares the plain balance in GoldType against PayGold.
            if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(shopItemData.GoldType) >= shopItemData.PayGold - KahuaDiscount)
            {
                //購買會員卡
                CG_BuyVipCard cgbuy = new CG_BuyVipCard();
                //判斷需要購買那个會員卡
                if (shopItemData.ID == ShopItemLow)
                    cgbuy.VipCardLvl = 1;
                else if (shopItemData.ID == ShopItemBetween)
                    cgbuy.VipCardLvl = 2;
                else if (shopItemData.ID == ShopItemHigh)
                    cgbuy.VipCardLvl = 4;
                // The level sent is 1, 2 or 4 for the Low, Between and High shop rows.
                NetworkSystem.Instance.SendMessage(cgbuy);
                // Buying the High tier also sets the EMFID_DaYueKaBought mission flag on the
                // client.
                if (shopItemData.ID == ShopItemHigh)
                {
                    GameManager.gameManager.MissionManager.Missions.SetMissionFlagById(EMissionFlagId.EMFID_DaYueKaBought, true);
                }
                GameManager.gameManager.SoundManager.PlaySoundEffect(22030, 1.0f);
                OnClickClose(null);
            }
            else {
                // Too little currency opens the NewBuyNoYuanBao UI, plays a sound and still closes
                // this panel.
                UIManager.ShowUI(UIInfo.NewBuyNoYuanBao);
                GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
                OnClickClose(null);
            }

        }
    }
}
