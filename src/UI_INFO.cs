/// <summary>
/// UI ids (UIInfo) of the guild windows and the player's frames.
/// </summary>
public enum UI_INFO
{
    GUILD = UIInfo.GuildChooseTabUI,
    GUILD_BOSS = UIInfo.GuildBoss,
    PLAYER_EQUIP_INFO = UIInfo.OtherPlayerInfoUI,
    ROLEINFO = UIInfo.PlayerDetailUI,
    ROOTFRAME = UIInfo.TopFrameUI,
}
