/// <summary>
/// Defines one type, GuardianGod, explicitly set to zero.
/// </summary>
public enum EquipComponentType
{
    GuardianGod = 0,
}
