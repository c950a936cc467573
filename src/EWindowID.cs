/// <summary>
/// Fixes three ids: eWID_ChongZhi 3137, WD_VIP 398, eWID_OpActivityUI 3138.
/// </summary>
public enum EWindowID
{
    eWID_ChongZhi = 3137,
    WD_VIP = 398,
    eWID_OpActivityUI = 3138,
}
