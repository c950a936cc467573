/*
 * Fills one auction list entry from an SMDAuctionItem by choosing which of three item views to
 * show and what name and price to display. SetOtherSaleItemInfo re-reads its widgets from the
 * attribute list and picks one item kind from the data. It then hides every view and shows only
 * the matching one. The selection overlay is toggled separately through SetSelectTrue and
 * SetSelectFalse, and the care button reports the item's cared count.
 */
using UnityEngine;
using Shark;
using Games.Item;

public class OtherSaleItem : ComponentBase
{
    private JieYuanItemCtrl m_ItemCtrl_JieYuan;
    private BenYuanItemCtrl m_ItemCtrl_BenYuan;
    private UIItemCtrl m_ItemCtrl;
    private UISprite m_CareStarIcon;
    private UILabel m_ItemName;
    private UILabel m_RarePriceLabel;
    private UILabel m_CommonPriveLabel;
    private GameObject m_RareTitle;
    private GameObject m_IsSelect;
    private GameObject m_RareObj;
    private GameObject m_CommonObj;
    private Games.Item.CItem m_Item;
    private SMDBenYuanItemUnit m_Item_BenYuan;
    private SMDAuctionItem m_DataItem;
    private SMDJieYuanItemUnit m_Item_JieYuan;

    /// <summary>
    /// Binds fields by fixed index in the attribute list, so the prefab's list order must match
    /// these indices.
    /// </summary>
    private void InitInspector()
    {
        var attList = GetAttrList();

        var list_go = attList.m_lstGameObj;

        m_ItemCtrl_JieYuan = this.CheckAndAddComp<JieYuanItemCtrl>(list_go[0]);
        m_ItemCtrl_BenYuan = this.CheckAndAddComp<BenYuanItemCtrl>(list_go[1]);
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(list_go[2]);
        m_CareStarIcon = list_go[3].GetComponent<UISprite>();
        m_ItemName = list_go[5].GetComponent<UILabel>();
        m_RarePriceLabel = list_go[6].GetComponent<UILabel>();
        m_CommonPriveLabel = list_go[7].GetComponent<UILabel>();
        m_RareTitle = list_go[8];
        m_IsSelect = list_go[9];
        m_RareObj = list_go[10];
        m_CommonObj = list_go[11];
    }

    public void SetOtherSaleItemInfo(SMDAuctionItem vItem)
    {
        // Bindings are refreshed on every call, so no separate initialization step has to run
        // first.
        InitInspector();
        m_DataItem = vItem;
        // The four checks run in order and each clears the other kinds, so if several are set the
        // last one wins: JieYuan over BenYuan over equipment over common item. If none is set, the
        // fields keep what an earlier call left.
        if (m_DataItem.ComItem != null)
        {
            m_Item_BenYuan = null;
            m_Item_JieYuan = null;
            m_Item = new CItem(vItem.ComItem);
        }

        if (m_DataItem.EquipItem != null)
        {
            m_Item_BenYuan = null;
            m_Item_JieYuan = null;
            m_Item = new CItem(vItem.EquipItem);
        }

        if (m_DataItem.BenYuanItem != null)
        {
            m_Item = null;
            m_Item_JieYuan = null;
            m_Item_BenYuan = m_DataItem.BenYuanItem;
        }

        if (m_DataItem.JieYuanItem != null)
        {
            m_Item = null;
            m_Item_BenYuan = null;
            m_Item_JieYuan = m_DataItem.JieYuanItem;
        }

        //都先关闭显示
        m_ItemCtrl.gameObject.SetActive(false);
        m_ItemCtrl_BenYuan.gameObject.SetActive(false);
        m_ItemCtrl_JieYuan.gameObject.SetActive(false);

        // At most one of the three item fields is non-null here, so at most one view is shown and
        // sets the name.
        if (m_Item != null)
        {
            m_ItemCtrl.gameObject.SetActive(true);
            m_ItemCtrl.ChangeItem(m_Item, Utils.GetBitNumOfItemShowTypeList(2705));
            m_ItemName.text = m_Item.GetName();
        }

        if (m_Item_BenYuan != null)
        {
            // The view is shown only when a table row exists for the Id. With no row, all three
            // views stay hidden and the name label keeps its earlier text.
            var tab_benyuan = DataInstance<Tab_BenYuanItemBase>.Instance.GetDataById(m_Item_BenYuan.Id);
            if (tab_benyuan != null)
            {
                m_ItemCtrl_BenYuan.gameObject.SetActive(true);
                m_ItemCtrl_BenYuan.ChangeItem(m_Item_BenYuan);
                m_ItemName.text = tab_benyuan.Name;
            }
        }

        if (m_Item_JieYuan != null)
        {
            var tab_jieyuan = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(m_Item_JieYuan.Id);
            if (tab_jieyuan != null)
            {
                m_ItemCtrl_JieYuan.gameObject.SetActive(true);
                m_ItemCtrl_JieYuan.ChangeItem(m_Item_JieYuan, true, false);
                m_ItemName.text = tab_jieyuan.Name;
            }
        }

        // The price always goes to the common block, and this method always hides the rare block.
        m_CommonObj.SetActive(true);
        m_CommonPriveLabel.text = m_DataItem.Price.ToString();
        m_RareObj.SetActive(false);
    }

    public void CareBtnOnClick()
    {
        MessageTipManager.ShowTips(3318, m_DataItem.CaredCount);
    }

    /// <summary>
    /// Both setters change the overlay only when its state differs.
    /// </summary>
    public void SetSelectFalse()
    {
        if (m_IsSelect.activeSelf)
        {
            m_IsSelect.SetActive(false);
        }
    }

    public void SetSelectTrue()
    {
        if (!m_IsSelect.activeSelf)
        {
            m_IsSelect.SetActive(true);
        }
    }
}
