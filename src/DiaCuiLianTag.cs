using UnityEngine;

/// <summary>
/// A main row of the diamond refining (CuiLian) tree; the arrow shows whether it is expanded.
/// </summary>
public class DiaCuiLianTag : ComponentBase
{
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    public GameObject m_arrow;
    public GameObject m_RedPoint;

    private bool m_bSelected;

    public int Index { get; set; }

    /// <summary>A single row has nothing to expand, so its arrow never turns.</summary>
    public bool IsSingle { get; set; }

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_selectedBg = attrList.m_lstGameObj[0];
        m_unSelectedBg = attrList.m_lstGameObj[1];
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_arrow = attrList.m_lstGameObj[4];
        m_RedPoint = attrList.m_lstGameObj[5];

    }

    /// <summary>Expanded or not: the arrow points down (turned 180 degrees) while expanded.</summary>
    public bool Selected
    {
        get { return m_bSelected; }
        set
        {
            m_bSelected = value;
            if (!IsSingle)
            {
                m_arrow.transform.rotation = value ? Quaternion.Euler(0, 0, 180) : Quaternion.Euler(0, 0, 0);
            }
        }
    }

    /// <summary>Highlight, kept apart from Selected.</summary>
    public void SetBgState(bool state)
    {
        m_selectedBg.SetActive(state);
        m_unSelectedBg.SetActive(!state);
    }

    public void SetName(string sName)
    {
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }

    public void ShowRedPoint(bool bShow)
    {
        m_RedPoint.SetActive(bShow);
    }
}
