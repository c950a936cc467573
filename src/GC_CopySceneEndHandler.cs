using Shark;

/// <summary>
/// The end of a copy scene: its result panel is left to CopySceneEndData.
/// </summary>
public class GC_CopySceneEndHandler
{
    public static void Execute(object msg)
    {
        GC_CopySceneEnd vMsg = msg as GC_CopySceneEnd;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
    }
}
