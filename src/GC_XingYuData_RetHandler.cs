/*
 * Hands the reply to SetXingYuData on the racing manager, then fires the XingYu data update and
 * ShenYu red-point events.
 */
using Shark;

public class GC_XingYuData_RetHandler
{
    public static void Execute(object msg)
    {
        var vRetmsg = msg as GC_XingYuData_Ret;
        if (vRetmsg == null)
        {
            return;
        }

        GameManager.gameManager.XingYuRacingManager.SetXingYuData(vRetmsg);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateXingYuData);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuRedPoint);
    }
}
