namespace Shark
{
    /// <summary>
    /// Activities whose reward CG_RewardType asks for (its nParam1 with ERewardId.ActivityReward).
    /// </summary>
    public enum EActivityKind
    {
        MoYuTeQuan = 1,
    }
}
