/// <summary>
/// Client dictionary ids of common tips.
/// </summary>
public static class MessageConst
{
    // The same tip XingYuTuStarItem shows while the player is in ShenYu.
    public const int FollowCannotUseInShenYu = 99244;
    public const int FunctionCannotOpenTips = 99245;
}
