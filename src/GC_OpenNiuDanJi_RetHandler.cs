/*
 * Passes the reply's big-record data to listeners through the open-NiuDanJi event, ignoring other
 * message types.
 */
using Shark;

public class GC_OpenNiuDanJi_RetHandler
{
    public static void Execute(object msg)
    {
        GC_OpenNiuDanJi_Ret vMsg = msg as GC_OpenNiuDanJi_Ret;
        if (vMsg == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_OpenNiuDanJi, vMsg.NiuDanJiBigRecord);
    }
}
