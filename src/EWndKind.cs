/// <summary>
/// Defines one kind, WindowID_BINGSHANMOYUDI, explicitly set to zero.
/// </summary>
public enum EWndKind
{
    WindowID_BINGSHANMOYUDI = 0,
}
