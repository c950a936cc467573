/// <summary>
/// Numbers eight codes from 0, so E_Retcode_Sucess is 6, not 0.
/// </summary>
public enum E_RetCode
{
    E_Guild_NotInGuild = 0,
    E_Guild_PlayerNotGuilded,
    E_Guild_PowerNotEnough,
    E_Guild_WangPaiNotUp,
    E_Guild_UpPowerNotEnougth,
    E_Guild_ExpelationTime,
    E_Retcode_Sucess,
    E_Guild_EnterSceneLimit,
}
