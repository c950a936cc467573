/*
 * Base for tab pages, holding the GodEquipPnael given through SetParent.
 */
using UnityEngine;

/// <summary>
/// 切换页的基本类
/// </summary>
public class GodEquipTabTypeBase : ComponentBase
{
    protected GodEquipPnael m_parentPanel;

    public void SetParent(GodEquipPnael parentPanel)
    {
        m_parentPanel = parentPanel;
    }

}
