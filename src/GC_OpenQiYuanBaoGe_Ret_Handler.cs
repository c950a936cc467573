/*
 * Forwards the whole opening reply as the award-record event so listeners can read it.
 */
using Shark;

public class GC_OpenQiYuanBaoGe_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_OpenQiYuanBaoGe_Ret vMsg = msg as GC_OpenQiYuanBaoGe_Ret;
        if (vMsg == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_QiYuanBaoGe_AwardRecord, vMsg);
    }
}
