using GameFramework;

/// <summary>
/// A load task for a scene: the bundle at Path is loaded through m_ABLoader, and OnLoadFinish
/// tells the callback the name of the scene once it is loaded.
/// </summary>
public class SceneLoadTask : LoadTask
{
    public delegate void OnSceneLoad(string sceneName);

    public AssetBundleLoader m_ABLoader;
    public OnSceneLoad m_delSceneLoad;
    public string m_SceneName;

    public SceneLoadTask(string path, OnSceneLoad delLoad, string sceneName)
    {
        Path = path;
        m_delSceneLoad = delLoad;
        m_SceneName = sceneName;
    }

    public void OnLoadFinish()
    {
        if (m_delSceneLoad != null)
        {
            m_delSceneLoad(m_SceneName);
        }
    }
}
