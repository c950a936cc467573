using UnityEngine;

/// <summary>A row of the dialling-code list: the country name with its code, highlighted when chosen; a click chooses it.</summary>
public class CountryRegionItem : ComponentBase
{
    private UILabel m_Label;
    private GameObject m_SelectBg;
    private CountryRegionPanel m_Panel;

    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_Label = attrList.m_lstLabel[0];
        m_SelectBg = attrList.m_lstGameObj[0];
        UIEventListener.Get(gameObject).onClick = OnClickItem;
    }

    public void Init(CountryRegionPanel panel, string text)
    {
        m_Panel = panel;
        m_Label.text = text;
        Select(false);
    }

    public void Select(bool bSelect)
    {
        m_SelectBg.SetActive(bSelect);
    }

    private void OnClickItem(GameObject go)
    {
        if (m_Panel != null)
        {
            m_Panel.Select(this);
        }
    }
}
