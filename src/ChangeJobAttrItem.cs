using UnityEngine;

/// <summary>
/// An attribute row of the change-job screens: the attribute's name and value, and, when the
/// next value is given, an arrow with the value after the change.
/// </summary>
public class ChangeJobAttrItem : ComponentBase
{
    private UILabel m_NameLabel;
    private UILabel m_ValueLabel;
    private UILabel m_NextValueLabel;
    private GameObject m_Arrow;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_NameLabel = attrList.m_lstLabel[0];
        m_ValueLabel = attrList.m_lstLabel[1];
        m_NextValueLabel = attrList.m_lstLabel[2];
        m_Arrow = attrList.m_lstGameObj[0];
    }

    public void Init(int nAttrId, string strValue, string strNextValue)
    {
        m_NameLabel.text = UIManager.GetAttrNameById(nAttrId);
        m_ValueLabel.text = strValue;
        bool bHasNext = strNextValue != null;
        m_Arrow.SetActive(bHasNext);
        m_NextValueLabel.gameObject.SetActive(bHasNext);
        if (bHasNext)
        {
            m_NextValueLabel.text = strNextValue;
        }
    }
}
