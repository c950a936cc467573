/*
 * One selectable entry in the box panel's grid. Init fills an item icon, name, price and currency
 * icon from the common item table. A click reports the entry back to its owning TianJiBoxPanel,
 * which decides the highlight through SetSelect.
 */
using UnityEngine;
using Games.Item;
using Shark;

//款像盒道具
public class TianJiItem : ComponentBase
{
    /// <summary>
    /// Read back from the CItem given to the item control in Init.
    /// </summary>
    public int ItemId
    {
        get { return m_Item.Item.ItemId; }
    }
    public int ItemCount
    {
        get { return m_Item.Item.ItemCount; }
    }
    public int Index
    {
        get { return m_Index; }
    }

    private UILabel m_ItemName;
    private UILabel m_ItemPrice;
    private UISprite m_MoneySprite;
    private GameObject m_BgInSelect;
    private GameObject m_BgUnSelect;
    private UIItemCtrl m_Item;

    private TianJiBoxPanel m_Panel;
    private int m_Index;

    private void InitInspector()
    {
        AttributeList tmpAttrList = GetAttrList();
        m_ItemName = tmpAttrList.m_lstLabel[0];
        m_ItemPrice = tmpAttrList.m_lstLabel[1];
        m_MoneySprite = tmpAttrList.m_lstSprite[0];
        m_Item = CheckAndAddComp<UIItemCtrl>(tmpAttrList.m_lstGameObj[0]);
        m_BgInSelect = tmpAttrList.m_lstGameObj[2];
        m_BgUnSelect = tmpAttrList.m_lstGameObj[3];

        UIEventListener.Get(gameObject).onClick = OnClickSelect;
    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
        Start();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    void Start()
    {

    }

    public override void OnEnable()
    {

    }

    public override void OnDisable()
    {

    }

    /// <summary>
    /// Returns without changing anything when itemId has no common item row. The item is flagged
    /// bound when its money type is bound currency, and every Init ends unhighlighted.
    /// </summary>
    public void Init(int index, TianJiBoxPanel panel, int itemId, int itemNumber, int moneyType, int price, int discount)
    {
        Tab_CommonItem tabItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(itemId);
        if (tabItem == null) return;

        m_Index = index;
        m_Panel = panel;
        CItem item = new CItem();
        item.ItemId = itemId;
        item.BindFlag = moneyType == (int)MONEYTYPE.MONEYTYPE_BINDYUANBAO;
        item.ItemCount = itemNumber;
        m_Item.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList((int)EItemBitType.TreasurePanel));
        m_Item.SetBtnOnClickNoneBtnAndNoneGetPath();
        m_Item.SetItemQuality();
        m_ItemName.text = tabItem.Name;
        m_ItemPrice.text = string.Format("{0}", price);
        m_MoneySprite.spriteName = Utils.GetMoneyIcon((MONEYTYPE)moneyType);
        SetSelect(false);
    }

    private void OnClickSelect(GameObject go)
    {
        m_Panel.SelectItem(this);
    }

    /// <summary>
    /// The two backgrounds are always kept in opposite states.
    /// </summary>
    public void SetSelect(bool select)
    {
        m_BgInSelect.SetActive(select);
        m_BgUnSelect.SetActive(!select);
    }

    public void SetEnabled(bool enable)
    {

    }
}
