using UnityEngine;

/// <summary>
/// A request to load a texture that is not shown on a UITexture (face parts on a model's
/// renderer): once loaded, the delegate gets the texture with the three parameters given here.
/// m_ObjParent is the object the request belongs to. The loader calls Execute when the asset is
/// ready.
/// </summary>
public class TextureNotUITextureLoadTask : LoadTask
{
    public delegate void OnTextureLoadDelegate(Texture tex, object param1, object param2, object param3);

    public OnTextureLoadDelegate m_delLoad;
    public GameObject m_ObjParent;
    public object m_Param1;
    public object m_Param2;
    public object m_Param3;

    public TextureNotUITextureLoadTask(string path, OnTextureLoadDelegate delLoad, GameObject objParent = null, object param1 = null, object param2 = null, object param3 = null)
    {
        Path = path;
        m_delLoad = delLoad;
        m_ObjParent = objParent;
        m_Param1 = param1;
        m_Param2 = param2;
        m_Param3 = param3;
    }

    public void Execute()
    {
        Texture tex = TexutrueLoadTask.LoadTexture(this);
        if (m_delLoad != null)
        {
            m_delLoad(tex, m_Param1, m_Param2, m_Param3);
        }
    }
}
