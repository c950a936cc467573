/// <summary>
/// Defines one tween type, TopCenter, explicitly set to zero.
/// </summary>
public enum ECommonUITweenType
{
    TopCenter = 0,
}
