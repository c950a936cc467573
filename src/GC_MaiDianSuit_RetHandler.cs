using Shark;

/// <summary>
/// The MaiDian star soul suit's answer, for the open screen.
/// </summary>
public class GC_MaiDianSuit_RetHandler
{
    public static void Execute(object msg)
    {
        GC_MaiDianSuit_Ret vMsg = msg as GC_MaiDianSuit_Ret;
        if (vMsg == null)
            return;

        CEventManager.Instance.FireEvent<GC_MaiDianSuit_Ret>(EEventType.Event_MaiDianStarSoulMessageRet, vMsg);
    }
}
