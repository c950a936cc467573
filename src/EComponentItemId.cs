/// <summary>
/// Defines one value, Weapon, explicitly set to zero.
/// </summary>
public enum EComponentItemId
{
    Weapon = 0,
}
