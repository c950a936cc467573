/// <summary>
/// Defines one index, EQII_Yi, explicitly set to zero.
/// </summary>
public enum EEquipQuipIndex
{
    EQII_Yi = 0,
}
