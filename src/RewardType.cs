/// <summary>
/// Kinds of reward claimed with CG_RewardType.
/// </summary>
public enum RewardType
{
    REWARD_FIRST_RECHARGE = 1,
    REWARD_FIREST = 2,
}
