/// <summary>
/// Numbers three types: OrdinaryButton 0, Accumulate 1, CloseButton 2.
/// </summary>
public enum ESoundType
{
    OrdinaryButton = 0,
    Accumulate,
    CloseButton,
}
