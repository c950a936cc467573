using System.Collections.Generic;
using UnityEngine;

[RequireComponent (typeof(Camera))]
[AddComponentMenu("")]
public class ImageEffectBase : MonoBehaviour
{
    protected bool IsPlaying
    {
        get
        {
            return m_IsPlaying;
        }
        set
        {
            m_IsPlaying = value;
            // Setting false disables the component. Setting true does not re-enable it, so Show
            // only takes effect on an enabled component.
            OnPlayStateChange();
        }
    }

    protected bool m_IsPlaying = false;
    protected bool m_bSwitch = false;
    protected float m_fDelay = 0;

    protected bool IsSettingLimited
    {
        get
        {
            return GfxPlayerPrefsData.SettingBloom == 0;
        }
    }

    public void InitParams(List<float> m_ParamList)
    {
        if (m_ParamList != null && m_ParamList.Count > 0)
        {
            OnInitParams(m_ParamList);
        }
    }

    protected virtual void OnInitParams(List<float> paramList)
    {
        if (paramList != null && paramList.Count > 0)
        {
            m_fDelay = paramList[0];
            // A value of -1 means no delay: [-1] gives 0 and [2.5] gives 2.5. A null or empty list
            // keeps the previous delay.
            if (m_fDelay == -1f)
                m_fDelay = 0;
       }  
    }

    protected virtual void Start ()
    {
        // Disable if we don't support image effects or device close bloom
        if (!SystemInfo.supportsImageEffects || IsSettingLimited)
        {
            enabled = false;
            return;
        }

        // Disable the image effect if the shader can't
        // run on the users graphics card
        if (!shader || !shader.isSupported)
            enabled = false;
    }

    public Shader shader;
    protected Material material
    {
        get
        {
            // After OnDisable destroys the material, Unity's null check reports it as null, so the
            // next access builds a fresh one.
            if (m_Material == null)
            {
                m_Material = new Material (shader);
            }
            return m_Material;
        }
    }

    private void OnRenderImage (RenderTexture source, RenderTexture destination)
    {
        if (m_IsPlaying)
        {
            RenderImage(source, destination);
        }
        else
        {
            // While idle the frame is copied unchanged so the camera image still reaches the
            // destination.
            Graphics.Blit(source, destination);   
        }
    }

    private void Update()
    {
        if (m_IsPlaying)
        {
            UpdateImageEffect();
        }
    }

    private Material m_Material; // The current material


    public virtual void UpdateImageEffect()
    {
        
    }

    public virtual void RenderImage (RenderTexture source, RenderTexture destination)
    {

    }

    // Called when it is time to turn the effect on.  Override if additional steps are necessary.
    public virtual void Show()
    {
        m_bSwitch = true;
        IsPlaying = true;
    }

    // Called when it is time to turn the effect off.  Override if additional steps such as allowing for fade-out are necessary.
    public virtual void Hide()
    {
        // Only clears the switch. IsPlaying stays true, so frames keep rendering until a subclass
        // sets IsPlaying false, which also disables the component.
        m_bSwitch = false;
    }

    // On disable (called when we uncheck the effect or when the object disables) 
    // make sure to destroy the material VERY IMPORTANT.

    protected virtual void OnDisable ()
    {
        if (m_Material)
        {
            DestroyImmediate(m_Material);
        }
    }

    private void OnPlayStateChange()
    {
        if (!m_IsPlaying)
            enabled = false;
    }
}
