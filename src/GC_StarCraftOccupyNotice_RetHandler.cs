/*
 * Forwards the occupy list from the reply to listeners through the occupy-notice update event;
 * other message types are dropped.
 */
using Shark;

public class GC_StarCraftOccupyNotice_RetHandler
{
    public static void Execute(object msg)
    {
        GC_StarCraftOccupyNotice_Ret vRetmsg = msg as GC_StarCraftOccupyNotice_Ret;
        if (vRetmsg == null)
        {
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_StarCraftOccupyNoticeUpdate, vRetmsg.StarCraftOccupyList);
    }
}
