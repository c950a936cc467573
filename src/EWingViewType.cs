/// <summary>
/// Defines one view type, EWingCompound, explicitly set to zero.
/// </summary>
public enum EWingViewType
{
    EWingCompound = 0,
}
