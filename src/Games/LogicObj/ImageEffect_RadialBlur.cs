/*
 * Each rendered frame pushes blurFactor and blurCenterSize into the material and blits source to
 * destination through it; enabling the component also calls Show.
 */
using UnityEngine;

/// <summary>
/// 径向模糊屏幕特效（主相机上，飞行时开启）：开启时按 blurFactor 向外模糊，中心 blurCenterSize
/// 范围保持清晰；通过 enabled 开关。
/// </summary>
public class ImageEffect_RadialBlur : ImageEffectBase
{
    public float blurFactor = 1.0f;
    public float blurCenterSize = 0.2f;

    protected virtual void OnEnable()
    {
        Show();
    }

    public override void RenderImage(RenderTexture source, RenderTexture destination)
    {
        material.SetFloat("_BlurFactor", blurFactor);
        material.SetFloat("_BlurCenterSize", blurCenterSize);
        Graphics.Blit(source, destination, material);
    }
}
