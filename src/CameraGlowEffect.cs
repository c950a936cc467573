/*
 * Full-screen glow post effect: each rendered frame is blitted through a material built lazily
 * from curShader, whose _GlowColor uniform follows the Color property. Start disables the
 * component when image effects or the shader are unsupported. OnDisable destroys the material, so
 * the getter rebuilds it on next use.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class CameraGlowEffect : MonoBehaviour
{
    public Shader curShader;

    [System.NonSerialized]
    private Color color; //设定泛光颜色

 

    //返回一个带着curShader的材质
    private Material curMaterial;
    Material material
    {
        get
        {
            // Created on first access; HideAndDontSave keeps it out of the scene and unsaved, so
            // OnDisable must destroy it by hand.
            if (curMaterial == null)
            {
                curMaterial = new Material(curShader);
                curMaterial.hideFlags = HideFlags.HideAndDontSave;
                curMaterial.SetColor("_GlowColor", color);
            }
            return curMaterial;
        }
    }

    public Color Color
    {
        get
        {
            return color;
        }
        set
        {
            color = value;
            // Touching material here creates it if needed, so assigning Color requires curShader
            // to be set.
            material.SetColor("_GlowColor", color);
        }
    }

    // Use this for initialization
    void Start()
    {

        if (!SystemInfo.supportsImageEffects)
        {
            enabled = false;
            return;
        }

        if (!curShader || !curShader.isSupported)
        {
            enabled = false;
            return;
        }

        material.SetColor("_GlowColor", Color);

    }

    //后期渲染处理，把原来的图片拿过来，通过材质渲染一遍，再显示到屏幕上
    void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
    {
        if (curShader != null)
        {
            //图片的渲染
            Graphics.Blit(sourceTexture, destTexture, material);   //用原来的图片sourceTexture，带着材质material，显示到目标图片上destTexture
        }
    }
    void OnDisable()
    {

        if (curMaterial)
        {
            DestroyImmediate(curMaterial);    //删除材质
        }
    }
}
