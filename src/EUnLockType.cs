/// <summary>
/// Defines one unlock type, ALreadyActiveSpiritBeast, explicitly set to zero.
/// </summary>
public enum EUnLockType
{
    ALreadyActiveSpiritBeast = 0,
}
