public enum EventType
{
    ET_TeamInvite = 0,
    ET_GuildInvite,
    ET_Exchange,
    ET_DikeInfo,
}
