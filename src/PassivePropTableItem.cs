/// <summary>
/// On Awake, fills the name and value label fields from the first two objects in the component's
/// attribute list.
/// </summary>
public class PassivePropTableItem : ComponentBase
{
    public UILabel m_nameLabel;
    public UILabel m_valueLabel;

    public override void Awake()
    {
        SetAttributes();
    }

    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        // Order matters: entry 0 supplies the name label and entry 1 the value label.
        m_nameLabel = attrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_valueLabel = attrList.m_lstGameObj[1].GetComponent<UILabel>();
    }
}
