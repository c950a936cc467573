/// <summary>
/// Defines one status, Fitting, explicitly set to zero.
/// </summary>
public enum EFittingViewStatus
{
    Fitting = 0,
}
