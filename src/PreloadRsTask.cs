using System;
using GameFramework;

/// <summary>
/// A request to load an asset ahead of use and keep it for nLifeTime (-1: for the session). The
/// asset bundle manager fills ABLoader and sets Finished when the load is done; onFinish, if given,
/// is then called.
/// </summary>
public class PreloadRsTask : LoadTask
{
    public int LifeTime;
    public bool Finished = false;
    public Action<PreloadRsTask> onFinish;

    public PreloadRsTask(string path, int nLifeTime, Action<PreloadRsTask> finish)
    {
        Path = path;
        LifeTime = nLifeTime;
        onFinish = finish;
    }

    public AssetBundleLoader m_ABLoader
    {
        get { return ABLoader; }
        set { ABLoader = value; }
    }

    /// <summary>
    /// Called by the loader once the asset is loaded.
    /// </summary>
    public void OnLoadFinish(AssetBundleLoader loader)
    {
        ABLoader = loader;
        Finished = true;
        if (onFinish != null)
        {
            onFinish(this);
        }
    }
}
