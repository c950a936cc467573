/// <summary>
/// EventType: numbers the code passes where a plain int is expected.
/// </summary>
public static class EventType
{
    public const int ET_TeamInvite = 0;
    public const int ET_GuildInvite = 1;
    public const int ET_Exchange = 2;
    public const int ET_DikeInfo = 3;
}
