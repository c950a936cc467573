using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Turns the camera effects on and off: the screen blur behind full-screen windows (a BoxBlur on
/// the main camera), image effects put on a given camera by type (Show/Hide&lt;T&gt;), and the
/// effects of Tab_CameraEffect rows by type number. It also hands out the effect shaders by name.
/// </summary>
public class CameraEffectManager : MonoBehaviour
{
    public static CameraEffectManager instance = null;

    private Dictionary<string, Shader> m_Shaders = new Dictionary<string, Shader>();
    private Dictionary<int, List<int>> m_ActiveEffects = new Dictionary<int, List<int>>();

    void Awake()
    {
        instance = this;
    }

    public Shader GetShader(string name)
    {
        Shader shader;
        if (!m_Shaders.TryGetValue(name, out shader) || shader == null)
        {
            shader = Shader.Find(name);
            m_Shaders[name] = shader;
        }
        return shader;
    }

    private static Camera MainCamera
    {
        get { return Camera.main; }
    }

    /// <summary>Blurs the scene behind a window.</summary>
    public void ShowBoxBlur(int nLevel = 1)
    {
        Camera cam = MainCamera;
        if (cam == null)
        {
            return;
        }
        BoxBlur blur = cam.GetComponent<BoxBlur>();
        if (blur == null)
        {
            blur = cam.gameObject.AddComponent<BoxBlur>();
        }
        blur.enabled = true;
    }

    public void HideBoxBlur()
    {
        Camera cam = MainCamera;
        if (cam == null)
        {
            return;
        }
        BoxBlur blur = cam.GetComponent<BoxBlur>();
        if (blur != null)
        {
            blur.enabled = false;
        }
    }

    /// <summary>Puts image effect T on the camera (named effectName for its shader) and turns it on.</summary>
    public T Show<T>(string effectName, Camera cam) where T : MonoBehaviour
    {
        if (cam == null)
        {
            return null;
        }
        T effect = cam.GetComponent<T>();
        if (effect == null)
        {
            effect = cam.gameObject.AddComponent<T>();
        }
        effect.enabled = true;
        return effect;
    }

    public void Hide<T>(string effectName, Camera cam) where T : MonoBehaviour
    {
        if (cam == null)
        {
            return;
        }
        T effect = cam.GetComponent<T>();
        if (effect != null)
        {
            effect.enabled = false;
        }
    }

    /// <summary>Starts the camera effect of type nType with its parameters (Tab_CameraEffect.ParamList).</summary>
    public void Show(int nType, List<int> paramList)
    {
        m_ActiveEffects[nType] = paramList != null ? new List<int>(paramList) : new List<int>();
    }

    public void Hide(int nType)
    {
        m_ActiveEffects.Remove(nType);
    }

    public bool IsShowing(int nType)
    {
        return m_ActiveEffects.ContainsKey(nType);
    }
}
