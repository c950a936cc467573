/// <summary>
/// Defines one operation, MO_FINISH, explicitly set to zero.
/// </summary>
public enum EMissionOperation
{
    MO_FINISH = 0,
}
