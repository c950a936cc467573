/*
 * Applies the reply through UpdateXingYuData on the racing manager, then refreshes the XingYu data
 * view and the ShenYu red point.
 */
using Shark;

public class GC_UpdateXingYuData_RetHandler
{
    public static void Execute(object msg)
    {
        var vRetmsg = msg as GC_UpdateXingYuData_Ret;
        if (vRetmsg == null)
        {
            return;
        }

        GameManager.gameManager.XingYuRacingManager.UpdateXingYuData(vRetmsg);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateXingYuData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuRedPoint);
    }
}
