/// <summary>
/// Numbers eight states from GuildBattleEnd at 0 to GuildBattleBeginNULL at 7.
/// </summary>
public enum EGuildBattleState
{
    GuildBattleEnd = 0,
    GuildBattleReady,
    GuildBattleOne,
    GuildBattleOneEnd,
    GuildBattleTwo,
    GuildBattleError,
    GuildBattleNone,
    GuildBattleBeginNULL,
}
