using Shark;

/// <summary>
/// The end of a copy scene: its result panel is left to CopySceneEndData.
/// </summary>
public class GC_ShowCSItemBoxHandler
{
    public static void Execute(object msg)
    {
        GC_ShowCSItemBox vMsg = msg as GC_ShowCSItemBox;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
    }
}
