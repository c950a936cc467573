using Games.Item;

/// <summary>
/// One item shown by a draw's result: its icon with the number drawn.
/// </summary>
public class TreasureShowItem : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;

    public override void Awake()
    {
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(gameObject);
    }

    /// <summary>nStar is the draw's star entry for the item, -1 for none; the count is the item's own.</summary>
    public void Init(CItem item, int nStar)
    {
        m_ItemCtrl.ChangeItem(item);
    }
}
