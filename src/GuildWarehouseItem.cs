/*
 * Represents one guild-warehouse slot. Awake pulls its item control, selection sprite, starting
 * id, guid and index from an AttributeList. The Init overloads then bind an item, or none, plus
 * the slot index, and set the cost field.
 */
using UnityEngine;
using Games.Item;
using Shark;
using Games.GlobeDefine;

public class GuildWarehouseItem : ComponentBase
{
    public UIItemCtrl m_ItemCtrl;
    public int nItemId;
    public long lItemGuid;
    public CItem vItem;
    public GameObject m_SelectSprite;
    /// <summary>
    /// Cost is 1000 for an item slot; the empty Init sets it to 0 and the item Inits restore 1000.
    /// </summary>
    private int nNeedMoney = 1000;
    public int nIndex = -1;
    private int m_BitNum = 0;

    #region 组件生命周期

    public override void Awake()
    {
        AttributeList item = this.transform.GetComponent<AttributeList>();
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(item.m_lstGameObj[0]);
        m_SelectSprite = item.m_lstGameObj[1];
        nItemId = item.m_lstIntValue[0];
        lItemGuid = item.m_lstIntValue[1];
        nIndex = item.m_lstIntValue[2];
        // This bit number is passed with every ChangeItem call, so it must be set before any Init.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)ItemShowType.GuildWarehouse);
        m_ItemCtrl.ChangeItem(null, m_BitNum);
    }

    #endregion

    #region 共用方法

    public void Init()
    {
        this.nNeedMoney = 0;
        vItem = null;
        m_ItemCtrl.ChangeItem(vItem, m_BitNum);
        m_SelectSprite.SetActive(false);
        // -1 marks an empty slot, the same as the field's default.
        this.nIndex = -1;
    }

    public void Init(int ItemId, long EquipGuid, int Index)
    {
        this.nNeedMoney = 1000;
        CItem newItem = new CItem();
        newItem.ItemId = ItemId;
        newItem.ItemGuid = EquipGuid;
        nItemId = ItemId;
        lItemGuid = EquipGuid;
        vItem = newItem;
        m_ItemCtrl.ChangeItem(newItem, m_BitNum);
        nIndex = Index;
    }

    public void Init(CItem Item, int Index)
    {
        this.nNeedMoney = 1000;
        vItem = Item;
        m_ItemCtrl.ChangeItem(Item, m_BitNum);
        this.nIndex = Index;
    }
    #endregion
}
