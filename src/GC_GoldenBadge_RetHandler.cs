using Shark;

/// <summary>
/// The golden badges (HuiJi) of the role: the pool's list is refilled in place, since the open
/// window keeps a reference to it, and the window and its red points redraw.
/// </summary>
public class GC_GoldenBadge_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GoldenBadge_Ret vMsg = msg as GC_GoldenBadge_Ret;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.HuiJiData.Clear();
        GameManager.gameManager.PlayerDataPool.HuiJiData.AddRange(vMsg.DataList);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateHuiJiPanel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateHuiJiRedPoint);
    }
}
