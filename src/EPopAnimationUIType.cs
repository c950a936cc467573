/// <summary>
/// Defines one UI type, InOutForward, explicitly set to zero.
/// </summary>
public enum EPopAnimationUIType
{
    InOutForward = 0,
}
