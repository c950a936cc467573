using UnityEngine;
using Shark;

/// <summary>
/// A row of the accessory (PeiShi) list on the ticket compound page: the item's icon and name
/// on a highlighted or a plain background.
/// </summary>
public class EquipPointTableItem : ComponentBase
{
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public UIItemCtrl m_itemCtrl;
    public Tab_CommonItem m_commonItem = null;
    /// <summary>Show flags of the row's item icon (icon only, no count or get-path).</summary>
    public int m_equipItemCtrlBitNum;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_selectedBg = attrList.m_lstGameObj[0];
        m_unSelectedBg = attrList.m_lstGameObj[1];
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_itemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[4]);
        m_equipItemCtrlBitNum = 1 << Constant.ItemShowType.BW_ITEMSHOW_TYPE_ICON;
    }

    public bool Selected
    {
        get { return m_selectedBg.activeSelf; }
        set
        {
            m_selectedBg.SetActive(value);
            m_unSelectedBg.SetActive(!value);
        }
    }

    public void SetName(string sName)
    {
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }
}
