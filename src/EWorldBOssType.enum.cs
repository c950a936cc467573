/// <summary>
/// Numbers six boss types from EWBT_MRichMan at 0 to EWBT_MHideBoss at 5.
/// </summary>
public enum EWorldBOssType
{
    EWBT_MRichMan = 0,
    EWBT_Orochi,
    EBDI_Crocodile,
    EWBT_WildBoss,
    EWBT_Elvin,
    EWBT_MHideBoss,
}
