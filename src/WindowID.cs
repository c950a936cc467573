/// <summary>
/// UI ids (UIInfo) of the guild windows.
/// </summary>
public enum WindowID
{
    WINDOW_ID_GUILDLUCKYPACKET = UIInfo.GuildLuckyPacket,
}
