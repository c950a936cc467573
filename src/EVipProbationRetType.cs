/// <summary>
/// Defines one return type, UsedCount, explicitly set to zero.
/// </summary>
public enum EVipProbationRetType
{
    UsedCount = 0,
}
