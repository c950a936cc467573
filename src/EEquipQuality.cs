/// <summary>
/// Numbers five qualities from EEquipQuality_Blue at 0 to EEquipQuality_Gold at 4.
/// </summary>
public enum EEquipQuality
{
    EEquipQuality_Blue = 0,
    EEquipQuality_Purple,
    EEquipQuality_Orange,
    EEquipQuality_Red,
    EEquipQuality_Gold,
}
