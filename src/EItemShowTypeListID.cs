/// <summary>
/// Defines one id, Square, explicitly set to zero.
/// </summary>
public enum EItemShowTypeListID
{
    Square = 0,
}
