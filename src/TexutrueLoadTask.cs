using UnityEngine;

/// <summary>
/// A request to load a texture into a UITexture; the optional delegate runs once it is set.
/// The loader calls Execute when the asset is ready (the bundle's main object, or the resource at
/// Path). With IsUseChineseTex the Chinese variant of a texture ("_cn" after its name) is used
/// when there is one.
/// </summary>
public class TexutrueLoadTask : LoadTask
{
    public delegate void OnTexutrueLoad();

    public static bool IsUseChineseTex = false;

    public UITexture m_Texture;
    public OnTexutrueLoad m_delLoad;

    public TexutrueLoadTask(string path, UITexture texture, OnTexutrueLoad delLoad = null)
    {
        Path = path;
        m_Texture = texture;
        m_delLoad = delLoad;
    }

    /// <summary>The texture of the task: the bundle's asset, else the resource (Chinese variant first).</summary>
    public static Texture LoadTexture(LoadTask task)
    {
        Texture tex = null;
        if (task.ABLoader != null && task.ABLoader.bundleInfo != null)
        {
            tex = task.ABLoader.bundleInfo.mainObject as Texture;
        }
        if (tex == null && !string.IsNullOrEmpty(task.Path))
        {
            string path = task.Path.EndsWith(".png") ? task.Path.Substring(0, task.Path.Length - 4) : task.Path;
            if (IsUseChineseTex)
            {
                tex = ResourceLoadDel.LoadAsset(path + "_cn") as Texture;
            }
            if (tex == null)
            {
                tex = ResourceLoadDel.LoadAsset(path) as Texture;
            }
        }
        return tex;
    }

    public void Execute()
    {
        Texture tex = LoadTexture(this);
        if (m_Texture != null && tex != null)
        {
            m_Texture.mainTexture = tex;
        }
        if (m_delLoad != null)
        {
            m_delLoad();
        }
    }
}
