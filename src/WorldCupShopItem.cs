using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// One goods row of the world cup credit shop: the item (object 0), its price (label 0) and how
/// many are left to buy (label 1); the buy button (button 0) buys one.
/// </summary>
public class WorldCupShopItem : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;
    private UILabel m_CostLabel;
    private UILabel m_LimitLabel;
    private GCWorldCupShopData m_Data;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attr.m_lstGameObj[0]);
        m_CostLabel = attr.m_lstLabel[0];
        m_LimitLabel = attr.m_lstLabel[1];
        UIEventListener.Get(attr.m_lstUIButton[0].gameObject).onClick = OnBuyClick;
    }

    public void SetWorldCupItem(GCWorldCupShopData data)
    {
        m_Data = data;
        CItem item = new CItem();
        item.ItemId = data.ItemId;
        item.ItemCount = 1;
        m_ItemCtrl.ChangeItem(item);
        UIManager.SetLabel(m_CostLabel, data.MoneyCost.ToString());
        UIManager.SetLabel(m_LimitLabel, (data.Limit - data.BuyCount) + "/" + data.Limit);
    }

    private void OnBuyClick(GameObject go)
    {
        if (m_Data == null)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND.UI_NORMAL_BTN_AUDIO);
        CG_BuyWorldCupShopItem req = new CG_BuyWorldCupShopItem();
        req.Id = m_Data.Id;
        req.Count = 1;
        NetworkSystem.Instance.SendMessage(req);
    }
}
