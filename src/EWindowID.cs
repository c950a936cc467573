public enum EWindowID
{
    eWID_ChongZhi = 3139,
    WD_VIP = 398,
    eWID_OpActivityUI = 3140,
}
