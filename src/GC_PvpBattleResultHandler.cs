using Shark;

/// <summary>
/// The end of a copy scene: its result panel is left to CopySceneEndData.
/// </summary>
public class GC_PvpBattleResultHandler
{
    public static void Execute(object msg)
    {
        GC_PvpBattleResult vMsg = msg as GC_PvpBattleResult;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
    }
}
