/*
 * Passes the whole diamond level-up result to the inlay data for processing.
 */
using Shark;

public class GC_DiamondLevelUp_RetHandler
{

    public static void Execute(object msg)
    {
        GC_DiamondLevelUp_Ret ret = msg as GC_DiamondLevelUp_Ret;
        if (ret == null)
            return;

        GameManager.gameManager.PlayerDataPool.InlayData.DiamondLevelUp(ret);
    }

}
