/*
 * Each render passes the shader an amplitude decaying exponentially since the last Show, a fixed
 * wavelength and a radius growing linearly with that elapsed time.
 */
using UnityEngine;

/// <summary>
/// 水波纹屏幕特效（相机上，剧情事件开关）：开启后波纹从屏幕中心按 speed 向外扩散，振幅
/// amplitude 随时间衰减，波长 waveLength。
/// </summary>
public class RippleEffect : ImageEffectBase
{
    public float amplitude = 0.02f;
    public float waveLength = 0.1f;
    public float speed = 1.0f;
    public float damping = 1.0f;

    private float m_fStartTime = 0f;

    protected virtual void OnEnable()
    {
        Show();
    }

    public override void Show()
    {
        base.Show();
        m_fStartTime = Time.time;
    }

    public override void RenderImage(RenderTexture source, RenderTexture destination)
    {
        // Time.time is scaled game time, so the ripple freezes at timeScale 0. Example: amplitude
        // 0.02, damping 1, speed 1, one second after Show gives amplitude ≈ 0.0074 and radius 1.
        float t = Time.time - m_fStartTime;
        material.SetFloat("_Amplitude", amplitude * Mathf.Exp(-damping * t));
        material.SetFloat("_WaveLength", waveLength);
        material.SetFloat("_Radius", speed * t);
        Graphics.Blit(source, destination, material);
    }
}
