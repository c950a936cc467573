/// <summary>
/// Five CC2GSOptXingHunDataType values numbered 0 to 4, from UpTeZhi to Reset.
/// </summary>
public enum CC2GSOptXingHunDataType
{
    CC2GSOptXingHunDataType_UpTeZhi = 0,
    CC2GSOptXingHunDataType_DownTeZhi,
    CC2GSOptXingHunDataType_LevelUpTeZhi,
    CC2GSOptXingHunDataType_UpZhuanTelvarel,
    CC2GSOptXingHunDataType_Reset,
}
