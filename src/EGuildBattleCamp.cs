/// <summary>
/// Defines two camps: GBCamp_Red is 0 and GBCamp_Blue is 1.
/// </summary>
public enum EGuildBattleCamp
{
    GBCamp_Red = 0,
    GBCamp_Blue,
}
