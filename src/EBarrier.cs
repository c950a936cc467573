/// <summary>
/// Defines one value, LongHunEntry, explicitly set to zero.
/// </summary>
public enum EBarrier
{
    LongHunEntry = 0,
}
