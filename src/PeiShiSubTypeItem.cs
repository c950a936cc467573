/*
 * Sub-type tab entry that takes two backgrounds and two name labels from attribute slots 0–3 on
 * Awake. Selection is shown by keeping exactly one background active. Callers set Selected, the
 * name and the type config.
 */
using UnityEngine;

public class PeiShiSubTypeItem : ComponentBase
{
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public Shark.Tab_PeiShiCompoundType m_peiShiCompoundType;

    public bool Selected
    {
        set
        {
            m_selectedBg.SetActive(value);
            m_unSelectedBg.SetActive(!value);
        }
        get
        {
            // Selection is read back from the selected background's active flag, so it always
            // matches what is shown.
            return m_selectedBg.activeSelf;
        }
    }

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

    /// <summary>
    /// Both labels get the name, so the text stays the same whichever background is visible.
    /// </summary>
    public void SetName(string sName) {
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }
}
