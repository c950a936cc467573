/// <summary>
/// Numbers ten components from Weapon at 0 to ZhenKuai at 9.
/// </summary>
public enum EEquipComponent
{
    Weapon = 0,
    ChangQi,
    Stick,
    Red,
    Blue,
    Yellow,
    Green,
    White,
    BaoWei,
    ZhenKuai,
}
