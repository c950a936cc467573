/*
 * Shows one activity gift entry: an item icon and the item's name, both filled from the common
 * item table by InitItem. InitItem binds the widgets itself on every call, so it can be called on
 * a fresh or reused instance. If the item ID has no table row, only the stored ID changes.
 */
using UnityEngine;
using Shark;
using Games.Item;

public class ActivityGiftItem:ComponentBase
{
    /// <summary>
    /// 物品模板
    /// </summary>
    GameObject m_ItemObj = null;

    /// <summary>
    /// 物品名字
    /// </summary>
    UILabel m_NameLabel = null;

    /// <summary>
    /// 物品数据对象
    /// </summary>
    UIItemCtrl m_ItemCtrl = null;

    /// <summary>
    /// 物品ID
    /// </summary>
    int m_ItemId = -1;

    /// <summary>
    /// 数字位数
    /// </summary>
    private int m_bitNum;

    private void InitInspector()
    {
        // Digit count used when the item control formats the quantity.
        m_bitNum = Utils.GetBitNumOfItemShowTypeList(10001);

        AttributeList attrList = transform.GetComponent<AttributeList>();
        m_ItemObj = attrList.m_lstGameObj[0];
        m_NameLabel = attrList.m_lstLabel[0];
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_ItemObj);
    }

    public void InitItem(int nItemId)
    {
        InitInspector();

        this.m_ItemId = nItemId;

        Tab_CommonItem tabData = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (tabData != null)
        {
            CItem item = new CItem();
            item.ItemId = tabData.Id;
            // Re-fetches the control with the extra flag before use, replacing the one
            // InitInspector bound.
            m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(m_ItemObj, true); 
            m_ItemCtrl.ChangeItem(item, m_bitNum);
            m_ItemCtrl.m_IsNeedSound = true;
            m_ItemCtrl.m_isPopTipActivity = true;
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

            // Falls back to a child named "Label" when the attribute list gave no name label.
            if (m_NameLabel == null)
            {
                m_NameLabel = transform.Find("Label").GetComponent<UILabel>();
            }

            m_NameLabel.text = tabData.Name;
        }
    }
}
