/// <summary>
/// Defines one value, RechargeDiamondBox, explicitly set to zero.
/// </summary>
public enum ETB_FunctionOpen
{
    RechargeDiamondBox = 0,
}
