/// <summary>
/// Client dictionary ids of global tips.
/// </summary>
public static class GlobalTips
{
    // Not enough high lucky-roll tickets.
    public const int NoHighTicket = 99300;
}
