/*
 * Exposes the text of the first label in the attribute list as this entry's name, settable via
 * InitItem.
 */
using UnityEngine;

public class GMItem : ComponentBase
{
    public UILabel m_NameLabel;

    public override void Awake()
    {
        // Bound once here, so GMName and InitItem rely on Awake having run.
        m_NameLabel = GetAttrList().m_lstLabel[0];
    }

    public string GMName
    {
        get { return m_NameLabel.text; }
    }

    public void InitItem(string vName)
    {
        m_NameLabel.text = vName;
    }
}
