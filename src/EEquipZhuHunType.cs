/// <summary>
/// Numbers four selection types from SelectSour at 0 to SelectTarget_Talisman at 3.
/// </summary>
public enum EEquipZhuHunType
{
    SelectSour = 0,
    SelectTarget,
    SelectSour_Talisman,
    SelectTarget_Talisman,
}
