/// <summary>
/// Defines one window id, MyPlayerInfoFrame, fixed at 3136.
/// </summary>
public enum EUIWindowID
{
    MyPlayerInfoFrame = 3136,
}
