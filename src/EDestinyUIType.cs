/// <summary>
/// Defines one UI type, BloodCompose, explicitly set to zero.
/// </summary>
public enum EDestinyUIType
{
    BloodCompose = 0,
}
