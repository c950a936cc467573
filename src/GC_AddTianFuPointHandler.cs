using Shark;

/// <summary>
/// The role gained talent points to spend.
/// </summary>
public class GC_AddTianFuPointHandler
{
    public static void Execute(object msg)
    {
        GC_AddTianFuPoint add = msg as GC_AddTianFuPoint;
        if (add == null)
            return;
        GameManager.gameManager.PlayerDataPool.TianFuData.UnusePoint += add.Point;
    }
}
