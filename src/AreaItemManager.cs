using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The objects laid out over areas of the current scene (area markers and pick-ups). They are
/// made when the scene is entered and dropped when it is left.
/// </summary>
public class AreaItemManager
{
    private GameObject m_Root = null;
    private List<GameObject> m_AreaItems = new List<GameObject>();

    public void InitSceneAreaItem()
    {
        ClearAreaItem();
        m_Root = new GameObject("AreaItemRoot");
    }

    public void ClearAreaItem()
    {
        m_AreaItems.Clear();
        if (m_Root != null)
        {
            Object.Destroy(m_Root);
            m_Root = null;
        }
    }
}
