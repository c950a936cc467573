/*
 * Applies blurSize and hollowRadius to the shader material on every frame it renders, then blits
 * the source through it.
 */
using UnityEngine;

/// <summary>
/// 模糊并挖空中心的屏幕特效（命运、神王殿界面的相机上）：开启时把画面按 blurSize 模糊，中心
/// hollowRadius 范围内保持清晰；相机脚本通过 enabled 开关它。
/// </summary>
public class ImageEffect_BlurAndHollow : ImageEffectBase
{
    public float blurSize = 1.0f;
    public float hollowRadius = 0.3f;

    protected virtual void OnEnable()
    {
        // Called on every enable, not only the first one, so each time the effect is switched on
        // it runs Show again.
        Show();
    }

    public override void RenderImage(RenderTexture source, RenderTexture destination)
    {
        // Set on every frame, so a change to either field shows on the next rendered frame.
        material.SetFloat("_BlurSize", blurSize);
        material.SetFloat("_HollowRadius", hollowRadius);
        Graphics.Blit(source, destination, material);
    }
}
