using Shark;

/// <summary>
/// Sends CG_UpdateWanGuPropReward to claim a level reward.
/// </summary>
public class CG_UpdateWanGuPropRewardHandler
{
    public static void Execute(int nType, int nLevelRewardId)
    {
        CG_UpdateWanGuPropReward msg = new CG_UpdateWanGuPropReward();
        msg.nType = nType;
        msg.nLevelRewardId = nLevelRewardId;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
