/// <summary>
/// UI ids (UIInfo) of the guild windows and the player's role info; GUILD is also the base of the
/// guild window's page ids (101 to 104).
/// </summary>
public enum UI_INFO
{
    GUILD = UIInfo.GuildChooseTabUI,
    GUILD_BOSS = UIInfo.GuildBoss,
    PLAYER_EQUIP_INFO = 3141,
    ROLEINFO = UIInfo.MainPlayerPropertyRoot,
    // The guild window the guild pages sit in.
    ROOTFRAME = UIInfo.GuildChooseTabUI,
}
