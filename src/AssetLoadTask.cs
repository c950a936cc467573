using UnityEngine;

/// <summary>
/// A load task for a plain asset (texture, material, text ...): the loader hands the loaded
/// asset to OnLoadFinish, which passes it with m_Param to the callback. No instance is made.
/// </summary>
public class AssetLoadTask : LoadTask
{
    public delegate void OnAssetLoadDelegate(Object asset, object param1);

    public OnAssetLoadDelegate m_delAssetLoad;
    public GameObject m_ObjParent;
    public object m_Param;
    /// <summary>The caller's request number, to match a late answer to its request.</summary>
    public int m_RequestId;

    public AssetLoadTask(string path, OnAssetLoadDelegate delLoad, GameObject objParent, object param, int requestid)
    {
        Path = path;
        m_delAssetLoad = delLoad;
        m_ObjParent = objParent;
        m_Param = param;
        m_RequestId = requestid;
    }

    public void OnLoadFinish(Object asset)
    {
        if (m_delAssetLoad != null)
        {
            m_delAssetLoad(asset, m_Param);
        }
    }
}
