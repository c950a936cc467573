using Shark;

/// <summary>
/// A JieYuan equipment's level-up: the data first, then the open screen.
/// </summary>
public class GC_JieYuanLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_JieYuanLevelUp_Ret vMsg = msg as GC_JieYuanLevelUp_Ret;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.JieYuanData.RefreshLevelUp(vMsg);
        CEventManager.Instance.FireEvent<GC_JieYuanLevelUp_Ret>(EEventType.Event_JieYuanLevelUpSuccess, vMsg);
    }
}
