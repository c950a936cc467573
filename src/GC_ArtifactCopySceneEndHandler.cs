using Shark;

/// <summary>
/// The end of a copy scene: its result panel is left to CopySceneEndData.
/// </summary>
public class GC_ArtifactCopySceneEndHandler
{
    public static void Execute(object msg)
    {
        GC_ArtifactCopySceneEnd vMsg = msg as GC_ArtifactCopySceneEnd;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
    }
}
