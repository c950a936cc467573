using Shark;

/// <summary>
/// The end of a copy scene: its result panel is left to CopySceneEndData.
/// </summary>
public class GC_BossGongChengEndHandler
{
    public static void Execute(object msg)
    {
        GC_BossGongChengEnd vMsg = msg as GC_BossGongChengEnd;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
    }
}
