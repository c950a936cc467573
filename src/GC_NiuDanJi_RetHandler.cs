/*
 * Forwards the reply's ItemId to listeners through the NiuDanJi event; other message types are
 * dropped.
 */
using Shark;

public class GC_NiuDanJi_RetHandler
{
    public static void Execute(object msg)
    {
        GC_NiuDanJi_Ret vMsg = msg as GC_NiuDanJi_Ret;
        if (vMsg == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_NiuDanJi, vMsg.ItemId);
    }
}
