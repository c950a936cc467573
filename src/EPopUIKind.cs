/// <summary>
/// Defines one kind, CenterZoom, explicitly set to zero.
/// </summary>
public enum EPopUIKind
{
    CenterZoom = 0,
}
