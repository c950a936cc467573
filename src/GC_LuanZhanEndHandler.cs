using Shark;

/// <summary>
/// The end of a copy scene: its result panel is left to CopySceneEndData.
/// </summary>
public class GC_LuanZhanEndHandler
{
    public static void Execute(object msg)
    {
        GC_LuanZhanEnd vMsg = msg as GC_LuanZhanEnd;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.CopySceneEndData.PushCopySceneEndMsg(vMsg);
    }
}
