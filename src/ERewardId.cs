namespace Shark
{
    /// <summary>
    /// CG_RewardType.Type of a reward asked from the server: an activity's reward, the activity
    /// named by nParam1 (EActivityKind).
    /// </summary>
    public enum ERewardId
    {
        ActivityReward = 20,
    }
}
