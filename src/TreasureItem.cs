using Games.Item;
using UnityEngine;

/// <summary>
/// One tile of the treasure warehouse: the item icon (object 0, a UIItemCtrl) that calls back on
/// click; Reset leaves the tile empty.
/// </summary>
public class TreasureItem : ComponentBase
{
    public UIItemCtrl m_ItemCtrl;
    public int m_nIndex = -1;

    public override void Awake()
    {
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(GetAttrList().m_lstGameObj[0]);
    }

    public CItem CItem
    {
        get { return m_ItemCtrl.Item; }
    }

    public void Init(CItem item, int nIndex, UIEventListener.VoidDelegate onClick)
    {
        m_nIndex = nIndex;
        m_ItemCtrl.ChangeItem(item);
        UIEventListener.Get(m_ItemCtrl.gameObject).onClick = onClick;
    }

    public void Reset()
    {
        m_nIndex = -1;
        m_ItemCtrl.ChangeItem(null);
        UIEventListener.Get(m_ItemCtrl.gameObject).onClick = null;
    }
}
