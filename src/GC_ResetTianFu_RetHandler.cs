using Shark;

/// <summary>
/// The talents were reset (the answer to CG_ResetTianFu_Ask): none is learnt, the points are back.
/// </summary>
public class GC_ResetTianFu_RetHandler
{
    public static void Execute(object msg)
    {
        GC_ResetTianFu_Ret ret = msg as GC_ResetTianFu_Ret;
        if (ret == null)
            return;
        TianFuData data = GameManager.gameManager.PlayerDataPool.TianFuData;
        data.TianFuList.Clear();
        data.UnusePoint = ret.UnusePoint;
        CEventManager.Instance.FireEvent(EEventType.Event_TianFuReset);
    }
}
