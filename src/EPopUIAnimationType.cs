/// <summary>
/// Defines one animation type, EScale, explicitly set to zero.
/// </summary>
public enum EPopUIAnimationType
{
    EScale = 0,
}
