using UnityEngine;

/// <summary>
/// The root object of the current scene's area items: made when the scene is entered and dropped
/// when it is left. Nothing lays items under it.
/// </summary>
public class AreaItemManager
{
    private GameObject m_Root = null;

    public void InitSceneAreaItem()
    {
        ClearAreaItem();
        m_Root = new GameObject("AreaItemRoot");
    }

    public void ClearAreaItem()
    {
        if (m_Root != null)
        {
            Object.Destroy(m_Root);
            m_Root = null;
        }
    }
}
