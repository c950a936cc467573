/// <summary>
/// EventType: numbers the code passes where a plain int is expected: the event-queue types
/// (EventUnit.EventType) that FuncEventManager queues, 2 the PK state (GCSyncCoinHandler), 3 a team
/// invite, 4 a guild invite (InviteItem's INVITE and INVITE_GUILD); nothing queues an exchange.
/// </summary>
public static class EventType
{
    public const int ET_TeamInvite = 3;
    public const int ET_GuildInvite = 4;
    public const int ET_Exchange = 13;
    public const int ET_DikeInfo = 2;
}
