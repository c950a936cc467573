/// <summary>
/// Defines one unlock type, DepDot, explicitly set to zero.
/// </summary>
public enum ETransmogUnlockType
{
    DepDot = 0,
}
