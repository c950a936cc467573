/// <summary>
/// Numbers five operations from Sync at 0 to OpenCell at 4.
/// </summary>
public enum ETianJiBaoGeOpType
{
    Sync = 0,
    Refresh,
    Confirm,
    Reset,
    OpenCell,
}
