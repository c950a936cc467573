using Shark;

/// <summary>
/// The role's achievements, kept by HonorData.
/// </summary>
public class GC_RetAchievementHandler
{
    public static void Execute(object msg)
    {
        GC_RetAchievement vMsg = msg as GC_RetAchievement;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.HonorData.AchieveInit(vMsg);
    }
}
