/// <summary>
/// Follow-up events queued in FuncEventManager (AddCacheEventQueue) by the wedding gift replies.
/// The numbers are not in the source; they are past the event types the manager names (3 to 7, 16).
/// </summary>
public static class follow_guide_Behavior
{
    public const int eFollow_Wedding_SignGift = 20;
    public const int eFollow_Wedding_PartnerGift = 21;
    public const int eFollow_Wedding_MyselfGift = 22;
}
