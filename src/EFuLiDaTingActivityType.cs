/// <summary>
/// Defines one activity type, TYPE_INSTANCE, explicitly set to zero.
/// </summary>
public enum EFuLiDaTingActivityType
{
    TYPE_INSTANCE = 0,
}
