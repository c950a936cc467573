/*
 * Pushes height-fog settings into global shader uniforms and copies glowColor onto a child
 * CameraGlowEffect, both at Start and on every gizmo draw, so inspector edits show in the editor.
 */
using UnityEngine;

public class HeightFog : MonoBehaviour
{
    [HideInInspector]
    public Color m_fogHeightColor = new Color(32 / 256f, 0 / 256f, 160 / 256f);
    [HideInInspector]
    public float m_fogDistanceBottom = -5;
    [HideInInspector]
    public float m_fogDistanceTop = 0;

    [HideInInspector]
    public Color glowColor;


    void Start()
    {
        update_fog_set();
    }

    void OnDrawGizmos()
    {
        update_fog_set();
    }

    void update_fog_set()
    {
        CameraGlowEffect glowEffect = this.GetComponentInChildren<CameraGlowEffect>();
        if (glowEffect != null)
        {
            glowEffect.Color = glowColor;
        }
        // Only z and w carry data, the bottom and top fog distances; x and y stay zero.
        Vector4 fogParam = new Vector4();
        fogParam.x = 0;
        fogParam.y = 0;
        fogParam.z = m_fogDistanceBottom;
        fogParam.w = m_fogDistanceTop;
        Shader.SetGlobalVector("_FogParam", fogParam);
        Shader.SetGlobalVector("_FogHeightColor", m_fogHeightColor);
    }
}
