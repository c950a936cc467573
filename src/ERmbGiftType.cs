/// <summary>
/// Defines one gift type, EquipXiLianPrivilege, explicitly set to zero.
/// </summary>
public enum ERmbGiftType
{
    EquipXiLianPrivilege = 0,
}
