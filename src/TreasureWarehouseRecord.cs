/// <summary>
/// One line of the treasure warehouse's record: its text (coloured, with item links).
/// </summary>
public class TreasureWarehouseRecord : ComponentBase
{
    private UILabel m_Label;

    public override void Awake()
    {
        m_Label = gameObject.GetComponent<UILabel>();
    }

    public void Init(string text)
    {
        UIManager.SetLabel(m_Label, text);
    }
}
