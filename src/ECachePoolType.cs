/// <summary>
/// Defines one pool type, CACHE_UI, explicitly set to zero.
/// </summary>
public enum ECachePoolType
{
    CACHE_UI = 0,
}
