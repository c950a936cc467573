/// <summary>
/// Numbers nine graphic options from SpecialEffectQuality at 0 to PlayerCap at 8.
/// </summary>
public enum EGraphicOptions
{
    SpecialEffectQuality = 0,
    BloomEffect,
    Bloom2Effect,
    ShadowEffect,
    TextureQuality,
    ShaderQuality,
    SceneDetail,
    EffectCap,
    PlayerCap,
}
