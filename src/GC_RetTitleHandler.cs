using Shark;

/// <summary>
/// The role's titles (the whole list, or one changed title).
/// </summary>
public class GC_RetTitleHandler
{
    public static void Execute(object msg)
    {
        GC_RetTitle vMsg = msg as GC_RetTitle;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.HonorData.TitleInit(vMsg);
    }
}
