using Shark;

/// <summary>
/// An avatar's strengthened star level.
/// </summary>
public class GC_FittingLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_FittingLevelUp_Ret vMsg = msg as GC_FittingLevelUp_Ret;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.AvatarData.SetFittingStarLevelList(vMsg);
    }
}
