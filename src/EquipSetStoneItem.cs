using Games.Item;
using UnityEngine;

/// <summary>
/// One equipped piece in the stone-setting list: its item slot, name, select frame and a red
/// point while one of its holes can take a stone (EquipSetStoneManager.CheckCanSetStone).
/// index is its row in the list.
/// </summary>
public class EquipSetStoneItem : ComponentBase
{
    public const int HoleCount = 2;

    public CItem EquipItem = null;
    public int index = 0;

    private UIItemCtrl m_ItemCtrl = null;
    private UILabel m_Name = null;
    private GameObject m_Select = null;
    private GameObject m_RedPoint = null;

    public override void Awake()
    {
        Transform t = transform.Find("Item");
        if (t != null)
        {
            m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(t.gameObject);
        }
        t = transform.Find("Name");
        m_Name = t != null ? t.GetComponent<UILabel>() : null;
        t = transform.Find("Select");
        m_Select = t != null ? t.gameObject : null;
        t = transform.Find("RedPoint");
        m_RedPoint = t != null ? t.gameObject : null;
    }

    public void InitEquipSetStone(CItem equip, int nIndex)
    {
        EquipItem = equip;
        index = nIndex;
        if (m_ItemCtrl != null)
        {
            m_ItemCtrl.ChangeItem(equip);
        }
        UIManager.SetLabel(m_Name, equip != null ? equip.GetName() : "");
        SetSelectFalse();
        UpdateRedPoint();
    }

    /// <summary>The piece got a stone: show it again from its new data.</summary>
    public void UpdateByInsertStone(CItem equip)
    {
        InitEquipSetStone(equip, index);
    }

    public void UpdateRedPoint()
    {
        bool bRed = false;
        for (int i = 0; i < HoleCount && EquipItem != null; i++)
        {
            if (EquipSetStoneManager.CheckCanSetStone(EquipItem, i))
            {
                bRed = true;
                break;
            }
        }
        if (m_RedPoint != null)
        {
            m_RedPoint.SetActive(bRed);
        }
    }

    /// <summary>Shows this row as selected (the list clears the others first).</summary>
    public void SetSelectTrue()
    {
        if (m_Select != null)
        {
            m_Select.SetActive(true);
        }
    }

    public void SetSelectFalse()
    {
        if (m_Select != null)
        {
            m_Select.SetActive(false);
        }
    }
}
