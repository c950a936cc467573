using Shark;
using UnityEngine;

/// <summary>
/// One experience potion in the potion list of the experience and seal copy scenes. An owned
/// potion (SetExpPotion) shows its count and a click uses it: CG_ExpPotion_Ask with the item's
/// guid and Type 1. A purchase entry (CreateExpPotion) shows the potion with no count and a click
/// buys it from the shop: the shop item id in ItemGuid and Type 0, as the guard buttons do. An
/// entry marked m_NotUseFlag is the potion already in effect: it is shown and sends nothing.
/// Children: "Icon" (UISprite), "Name" and "Count" (UILabel), "Price" (UILabel, shop price).
/// </summary>
public class ExpPotionUnit : ComponentBase
{
    public bool m_NotUseFlag = false;

    private UISprite m_Icon;
    private UILabel m_Name;
    private UILabel m_Count;
    private UILabel m_Price;

    private int m_ItemId = -1;
    private long m_ItemGuid = -1;
    private int m_ItemCount = 0;
    private int m_ShopItemId = -1;

    public int ItemId { get { return m_ItemId; } }
    public long ItemGuid { get { return m_ItemGuid; } }
    public int ItemCount { get { return m_ItemCount; } }
    public int ShopItemId { get { return m_ShopItemId; } }
    public bool IsBuyEntry { get { return m_ShopItemId != -1; } }

    public override void Awake()
    {
        InitInspector();
    }

    private void InitInspector()
    {
        if (m_Icon != null)
        {
            return;
        }
        m_Icon = transform.Find("Icon").GetComponent<UISprite>();
        m_Name = transform.Find("Name").GetComponent<UILabel>();
        m_Count = transform.Find("Count").GetComponent<UILabel>();
        m_Price = transform.Find("Price").GetComponent<UILabel>();
        UIEventListener.Get(gameObject).onClick = OnClickPotion;
    }

    public void SetExpPotion(int nItemId, long lItemGuid, int nItemCount)
    {
        InitInspector();
        m_ItemId = nItemId;
        m_ItemGuid = lItemGuid;
        m_ItemCount = nItemCount;
        m_ShopItemId = -1;
        m_NotUseFlag = false;
        ShowItem(nItemId);
        UIManager.SetLabel(m_Count, nItemCount.ToString());
        UIManager.SetLabel(m_Price, string.Empty);
    }

    /// <summary>
    /// A potion bought from the shop row nShopItemId; it shows nItemId, or the shop row's item when
    /// none is given. bShowPrice shows the shop price beside it.
    /// </summary>
    public void CreateExpPotion(int nShopItemId, int nItemId = -1, bool bShowPrice = true)
    {
        InitInspector();
        m_ShopItemId = nShopItemId;
        m_ItemGuid = -1;
        m_ItemCount = 0;
        m_NotUseFlag = false;
        Tab_ShopItem shopItem = DataInstance<Tab_ShopItem>.Instance.GetDataById(nShopItemId);
        if (nItemId == -1 && shopItem != null)
        {
            nItemId = shopItem.ItemID;
        }
        m_ItemId = nItemId;
        ShowItem(nItemId);
        UIManager.SetLabel(m_Count, string.Empty);
        UIManager.SetLabel(m_Price, (bShowPrice && shopItem != null) ? shopItem.PayGold.ToString() : string.Empty);
    }

    private void ShowItem(int nItemId)
    {
        Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (commonItem != null)
        {
            m_Icon.spriteName = commonItem.Icon;
            UIManager.SetLabel(m_Name, commonItem.Name);
        }
        else
        {
            UIManager.SetLabel(m_Name, string.Empty);
        }
    }

    private void OnClickPotion(GameObject go)
    {
        if (m_NotUseFlag)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundName.ConfirmButtonSound, 1.0f);
        CG_ExpPotion_Ask msg = new CG_ExpPotion_Ask();
        if (IsBuyEntry)
        {
            msg.ItemGuid = m_ShopItemId;
            msg.Type = 0;
        }
        else
        {
            msg.ItemGuid = m_ItemGuid;
            msg.Type = 1;
        }
        NetworkSystem.Instance.SendMessage(msg);
    }
}
