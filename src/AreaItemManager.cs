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

    public List<GameObject> AreaItems
    {
        get { return m_AreaItems; }
    }

    public void InitSceneAreaItem()
    {
        ClearAreaItem();
        m_Root = new GameObject("AreaItemRoot");
    }

    public GameObject AddAreaItem(string name, Vector3 pos)
    {
        if (m_Root == null)
        {
            m_Root = new GameObject("AreaItemRoot");
        }
        GameObject item = new GameObject(name);
        item.transform.parent = m_Root.transform;
        item.transform.position = pos;
        m_AreaItems.Add(item);
        return item;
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
