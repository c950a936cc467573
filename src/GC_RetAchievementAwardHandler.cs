using Shark;

/// <summary>
/// The answer to drawing an achievement's reward.
/// </summary>
public class GC_RetAchievementAwardHandler
{
    public static void Execute(object msg)
    {
        GC_RetAchievementAward vMsg = msg as GC_RetAchievementAward;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.HonorData.GetAchvReward(vMsg);
    }
}
