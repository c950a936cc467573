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

    public void Init(CItem item, int nNum)
    {
        if (item != null)
        {
            item.ItemCount = nNum;
        }
        m_ItemCtrl.ChangeItem(item);
    }
}
