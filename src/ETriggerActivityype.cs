/// <summary>
/// Numbers seven types from ETAT_XianYu_Shenghui at 0 to Festival3 at 6.
/// </summary>
public enum ETriggerActivityype
{
    ETAT_XianYu_Shenghui = 0,
    ActivityMijuan,
    ActivityMibao,
    ActivitySmallstars,
    Festival,
    Festival2,
    Festival3,
}
