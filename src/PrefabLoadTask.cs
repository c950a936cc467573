using UnityEngine;

/// <summary>
/// A request to load one prefab: once the instance is made, the delegate gets it with the
/// parameters given here (m_delPrefabLoad with all three, m_delUIItemLoad, the UI item form, with
/// the first). m_ObjParent is the object the request belongs to.
/// </summary>
public class PrefabLoadTask : LoadTask
{
    public delegate void OnPrefabLoadDelegate(GameObject instGo, object param1, object param2, object param3);

    public OnPrefabLoadDelegate m_delPrefabLoad;
    public UILoadTask.OnLoadUIItemDelegate m_delUIItemLoad;
    public GameObject m_ObjParent;
    public object m_Param1;
    public object m_Param2;
    public object m_Param3;

    public PrefabLoadTask(string path, OnPrefabLoadDelegate delLoad, GameObject objParent = null, object param1 = null, object param2 = null, object param3 = null)
    {
        Path = path;
        m_delPrefabLoad = delLoad;
        m_ObjParent = objParent;
        m_Param1 = param1;
        m_Param2 = param2;
        m_Param3 = param3;
    }

    public PrefabLoadTask(string path, UILoadTask.OnLoadUIItemDelegate delLoad, object param1 = null)
    {
        Path = path;
        m_delUIItemLoad = delLoad;
        m_Param1 = param1;
    }

    /// <summary>
    /// Called by the loader with the new instance.
    /// </summary>
    public void OnLoadFinish(GameObject instGo)
    {
        InstGO = instGo;
        if (m_delPrefabLoad != null)
        {
            m_delPrefabLoad(instGo, m_Param1, m_Param2, m_Param3);
        }
        if (m_delUIItemLoad != null)
        {
            m_delUIItemLoad(instGo, m_Param1);
        }
    }
}
