using Games.Item;
using UnityEngine;

/// <summary>
/// One equipment row in the left list of the diamond panels: the equipment, its item cell, name,
/// the grid of its slots, a hint mark and the selection mark.
/// </summary>
public class Qian_item_1 : ComponentBase
{
    public CItem m_equipInfo = null;
    public int Index = -1;
    public UIItemCtrl m_itemCtrl;
    public UILabel m_nameLabel;
    public UIGrid m_grid;

    private GameObject m_Hint;
    private GameObject m_Select;
    private bool m_Selected = false;

    public override void Awake()
    {
        Transform item = transform.Find("Item");
        m_itemCtrl = this.CheckAndAddComp<UIItemCtrl>(item != null ? item.gameObject : gameObject);
        Transform name = transform.Find("Name");
        m_nameLabel = name != null ? name.GetComponent<UILabel>() : null;
        Transform grid = transform.Find("Grid");
        m_grid = grid != null ? grid.GetComponent<UIGrid>() : null;
        Transform hint = transform.Find("Hint");
        m_Hint = hint != null ? hint.gameObject : null;
        Transform select = transform.Find("Select");
        m_Select = select != null ? select.gameObject : null;
    }

    public bool Selected
    {
        get { return m_Selected; }
        set
        {
            m_Selected = value;
            if (m_Select != null)
            {
                m_Select.SetActive(value);
            }
        }
    }

    public void ShowHint(bool bShow)
    {
        if (m_Hint != null)
        {
            m_Hint.SetActive(bShow);
        }
    }
}
