/*
 * Sub-entry for one suit: loads the suit config by id, writes its tag name to both the selected
 * and unselected labels, and swaps the two backgrounds on selection.
 */
using Shark;
using UnityEngine;

public class GuShenDiamondSuitSubInfo : ComponentBase
{
    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;
    
    public GameObject m_selectedBg;
    public GameObject m_unSelectedBg;

    /// <summary>
    /// Holds the id passed to OnInitData.
    /// </summary>
    public int DiamondId { get; set; }
    /// <summary>
    /// Null until OnInitData finds a row, and set back to null when a lookup fails.
    /// </summary>
    public Tab_OldGodSuitBase BaseConfig = null;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attr = GetAttrList();
        m_selectedBg = attr.m_lstGameObj[0];
        m_unSelectedBg = attr.m_lstGameObj[1];
        m_selectedNameLabel = attr.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attr.m_lstGameObj[3].GetComponent<UILabel>();
    }

    public void OnInitData(int suitId)
    {
        DiamondId = suitId;
        BaseConfig = DataInstance<Tab_OldGodSuitBase>.Instance.GetDataById(suitId);
        if (BaseConfig == null)
        {
            return;
        }
        SetName(BaseConfig.TagName);
    }
    
    /// <summary>
    /// No backing field: the value is whether the selected background is active, so turning that
    /// object on or off elsewhere changes it.
    /// </summary>
    public bool Selected
    {
        get => m_selectedBg.activeSelf;
        set
        {
            m_selectedBg.SetActive(value);
            m_unSelectedBg.SetActive(!value);
        }
    }

    /// <summary>
    /// Both labels get the same text, so switching selection needs no relabeling.
    /// </summary>
    private void SetName(string sName)
    {
        m_selectedNameLabel.text = sName;
        m_unSelectedNameLabel.text = sName;
    }
}
