public enum EWindowID
{
    eWID_ChongZhi = 0,
    WD_VIP,
    eWID_OpActivityUI,
}
