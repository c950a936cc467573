/*
 * Awake looks up the row's Item, Name, Combat and Select children, and Init then binds a CItem:
 * the piece goes into the item slot and its name and combat value go into the labels. Awake must
 * run before Init, or there is no slot or label yet to write to.
 */
using Games.Item;
using UnityEngine;

/// <summary>
/// One row of an equipment picking list: the piece (m_equipInfo) shown through the row's item
/// slot, with its name, power and a select frame.
/// </summary>
public class EquipTableItem : ComponentBase
{
    public CItem m_equipInfo = null;

    private UIItemCtrl m_ItemCtrl = null;
    private UILabel m_Name = null;
    private UILabel m_Combat = null;
    private GameObject m_SelectFrame = null;
    /// <summary>
    /// Kept apart from the frame so the state survives a missing Select child and can be applied
    /// again by Init.
    /// </summary>
    private bool m_bSelected = false;

    public bool Selected
    {
        get { return m_bSelected; }
        set
        {
            m_bSelected = value;
            if (m_SelectFrame != null)
            {
                m_SelectFrame.SetActive(value);
            }
        }
    }

    public override void Awake()
    {
        Transform t = transform.Find("Item");
        if (t != null)
        {
            m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(t.gameObject);
        }
        t = transform.Find("Name");
        m_Name = t != null ? t.GetComponent<UILabel>() : null;
        t = transform.Find("Combat");
        m_Combat = t != null ? t.GetComponent<UILabel>() : null;
        t = transform.Find("Select");
        m_SelectFrame = t != null ? t.gameObject : null;
    }

    public void Init(CItem equip)
    {
        m_equipInfo = equip;
        if (m_ItemCtrl != null)
        {
            m_ItemCtrl.ChangeItem(equip);
        }
        // A null equip leaves both labels with empty text.
        UIManager.SetLabel(m_Name, equip != null ? equip.GetName() : "");
        UIManager.SetLabel(m_Combat, equip != null ? equip.GetCombatValue().ToString() : "");
        // Reapplies the stored selection so a reused row's frame matches its state.
        Selected = m_bSelected;
    }
}
