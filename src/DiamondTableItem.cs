/*
 * One selectable entry in a gem list. Init shows the gem as an item icon with its count and
 * CuiLian level, colors its name by quality, and labels it with a power total computed from its
 * attributes. The icon control is taken from GameObjPool under the key SquareItemBig in
 * SetAttributes and put back under the same key in OnPreDestroy. Pressing the entry shows the
 * selected background, and releasing it restores the unselected one.
 */
using UnityEngine;
using System;
using Games;
using Games.GlobeDefine;
using Games.Item;
using Shark;

public class DiamondTableItem :  ComponentBase
{
    public GameObject m_unSelectedBg;
    public GameObject m_selectedBg;
    Transform m_ItemRoot;
    public UIItemCtrl m_itemCtrl;
    public GameObject m_canLevelUpContainer;
    public GameObject m_canNotLevelUpContainer;
    public UILabel m_levelUpLabel;
    public UILabel m_propertyDescLabel;
    public UIGrid m_grid;
    public CItem item_diamond;
    public GameObject m_arrow;
    public Games.Item.CItem m_equipInfo = null;
    public int SlotIndex
    {
        get;
        set;
    }

    public override void Awake()
    {
        SetAttributes();
    }

    void SetAttributes()
    {
        AttributeList attributeList = GetAttrList();
        m_unSelectedBg = attributeList.m_lstGameObj[0];
        m_selectedBg = attributeList.m_lstGameObj[1];
        m_ItemRoot = attributeList.m_lstGameObj[2].transform;

        m_canLevelUpContainer = attributeList.m_lstGameObj[3];
        m_canNotLevelUpContainer = attributeList.m_lstGameObj[4];

        m_levelUpLabel = attributeList.m_lstGameObj[5].GetComponent<UILabel>();
        m_propertyDescLabel = attributeList.m_lstGameObj[6].GetComponent<UILabel>();

        m_arrow = attributeList.m_lstGameObj[7];

        m_grid = m_canNotLevelUpContainer.GetComponent<UIGrid>();

        var itemObj = CommonItemManager.Instacne.GetCommonItemByCommonItemType(CommonItemType.Square_Big);
        m_itemCtrl = Singleton<GameObjPool>.Instance.AddChild<UIItemCtrl>("SquareItemBig", m_ItemRoot, true, itemObj);

        UIEventTrigger eventTrigger = this.gameObject.GetComponent<UIEventTrigger>();
        eventTrigger.onPress.Add(new EventDelegate(OnDiamondTableItemPress));
        eventTrigger.onRelease.Add(new EventDelegate(OnDiamondTableItemRelease));
    }

    public override void OnPreDestroy()
    {
        base.OnPreDestroy();
        Singleton<GameObjPool>.Instance.Put<UIItemCtrl>("SquareItemBig", m_itemCtrl?.transform);
    }

    /// <summary>
    /// Selected is read from the selected background's active state, and setting it shows exactly
    /// one of the two backgrounds.
    /// </summary>
    public bool Selected
    {
        get { return m_selectedBg.gameObject.activeSelf; }
        set
        {
            m_selectedBg.gameObject.SetActive(value);
            m_unSelectedBg.gameObject.SetActive(!value);
        }
    }

    public int DiamondId
    {
        get;
        set;
    }

    public void Init(int nDiamondId, int nCount, bool bIsLevelUp, Games.Item.CItem vEquip, int nSlotIndex, int cujilianLevel)
    {
        DiamondId = nDiamondId;
        m_equipInfo = vEquip;
        SlotIndex = nSlotIndex;
        CItem a = new CItem();
        // Init always shows the can-level-up container and hides the other one; the arrow follows
        // bIsLevelUp.
        m_canLevelUpContainer.SetActive(true);
        m_canNotLevelUpContainer.SetActive(false);
        m_arrow.SetActive(bIsLevelUp);
        Tab_DiamondBase diamondBase = DataInstance<Tab_DiamondBase>.Instance.GetDataById(nDiamondId);
        a.ItemId = diamondBase.Id;
        a.ItemCount = nCount;
        a.CuiLianLevel = cujilianLevel;
        m_itemCtrl.ChangeItem(a, Utils.GetBitNumOfItemShowTypeList(1103));
        m_itemCtrl.SetBtnOnClickNoneBtn();
        m_itemCtrl.SetShowGetWay(false);
        UIManager.SetLabel(m_levelUpLabel, a.GetName());
        string strColor = Utils.GetItemNameColor(a.GetQuality());
        m_levelUpLabel.color = Utils.GetColorByString(strColor);
        // Power is the sum of Ratio times value over attributes that have a Tab_AttrPowerBase row.
        // For example, ratios 0.5 and 2 with values 100 and 10 give 50 + 20 = 70.
        float fAllAttrPower = 0f;
        for (int i = 0; i < diamondBase.AttributeIDList.Count; ++i)
        {
            Tab_AttrPowerBase attrib_new = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(diamondBase.AttributeIDList[i]);
            if (attrib_new != null)
            {
                fAllAttrPower += (attrib_new.Ratio * diamondBase.AttributeValueList[i]);
            }
        }

        // Convert.ToInt32 rounds the float to the nearest integer, with halves going to even,
        // before appending it to dictionary string 1639.
        UIManager.SetLabel(m_propertyDescLabel, StrDictionary.GetClientDictionaryString(1639) + Convert.ToInt32(fAllAttrPower));
    }

    public void OnDiamondTableItemPress()
    {
        Selected = true;
    }

    public void OnDiamondTableItemRelease()
    {
        Selected = false;
    }
}
