/*
 * Passes the whole position-sync message to listeners through one event, without storing anything
 * here.
 */
using Shark;
using Games.LogicObj;

public class GC_SyncAllGroupPointObjPos_Handler
{
    public static void Execute(object msg)
    {
        GC_SyncAllGroupPointObjPos vRetmsg = msg as GC_SyncAllGroupPointObjPos;
        if (vRetmsg == null)
        {
            return;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_SyncAllGroupPointObjPos, vRetmsg);
    }
}
