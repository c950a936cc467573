using Shark;

/// <summary>
/// The answer to wearing or taking off a title.
/// </summary>
public class GC_RetChangeTitleHandler
{
    public static void Execute(object msg)
    {
        GC_RetChangeTitle vMsg = msg as GC_RetChangeTitle;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.HonorData.ChangeTitle(vMsg);
    }
}
