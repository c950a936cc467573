/*
 * A list entry that shows selection by switching between a selected and an unselected background,
 * with the same name written to both labels so it shows in either state. Awake fills the fields by
 * position from the attribute list: backgrounds at 0 and 1, labels at 2 and 3.
 */
using Shark;
using UnityEngine;

/// <summary>
/// 宝石等级Item
/// </summary>
public class DiamondLevelItem : ComponentBase
{
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public Tab_CommonItem m_comItem;
    public Tab_ItemCompoundBase m_itemCompoundBase;

    public int DiamondId { get; set; }

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_selectedBg = attrList.m_lstGameObj[0];
        m_unSelectedBg = attrList.m_lstGameObj[1];
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
    }

    public bool Selected
    {
        set
        {
            // The two backgrounds are always set to opposite states.
            m_selectedBg.SetActive(value);
            m_unSelectedBg.SetActive(!value);
        }
        // Reads the selected background's active flag rather than a stored value.
        get { return m_selectedBg.activeSelf; }
    }

    public void SetName(string sName)
    {
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }
}
