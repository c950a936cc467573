using Shark;

/// <summary>
/// The end of a copy scene: its result panel is left to CopySceneEndData.
/// </summary>
public class GC_ExpCSUIHandler
{
    public static void Execute(object msg)
    {
        GC_ExpCSUI vMsg = msg as GC_ExpCSUI;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
    }
}
