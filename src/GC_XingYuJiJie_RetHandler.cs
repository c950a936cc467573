/*
 * Passes the reply's JiJie info to the racing manager and fires the XingYu data update event; no
 * red-point refresh follows.
 */
using Shark;

public class GC_XingYuJiJie_RetHandler
{
    public static void Execute(object msg)
    {
        var vRetmsg = msg as GC_XingYuJiJie_Ret;
        if (vRetmsg == null)
        {
            return;
        }

        GameManager.gameManager.XingYuRacingManager.UpdateJiJieInfo(vRetmsg.JiJieInfo);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateXingYuData);
    }
}
