using UnityEngine;

/// <summary>
/// One row of the property intro panel: name, value and description labels.
/// </summary>
public class PropertyDetailInfo : ComponentBase
{
    public UILabel m_nameLabel;
    public UILabel m_valueLabel;
    public UILabel m_descLabel;

    public override void Awake()
    {
        m_nameLabel = Label("Name");
        m_valueLabel = Label("Value");
        m_descLabel = Label("Desc");
    }

    private UILabel Label(string name)
    {
        Transform t = transform.Find(name);
        return t != null ? t.GetComponent<UILabel>() : null;
    }
}
