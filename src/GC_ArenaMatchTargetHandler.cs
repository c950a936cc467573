using Shark;

/// <summary>
/// The opponent the arena matched for the offline competition.
/// </summary>
public class GC_ArenaMatchTargetHandler
{
    public static void Execute(object msg)
    {
        GC_ArenaMatchTarget vMsg = msg as GC_ArenaMatchTarget;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.FillOfflineCompetionData(vMsg);
    }
}
