/// <summary>
/// Defines two values: ShadowLower is 0 and ShadowHigher is 1.
/// </summary>
public enum ELightShadows
{
    ShadowLower = 0,
    ShadowHigher,
}
