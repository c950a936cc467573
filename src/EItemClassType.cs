/// <summary>
/// Defines one class type, ItemClassType_Equip, explicitly set to zero.
/// </summary>
public enum EItemClassType
{
    ItemClassType_Equip = 0,
}
