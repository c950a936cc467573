/*
 * Stores the dreamland fetter data from the reply and refreshes the fetter view only for the
 * OptSetTura operation. For every reply it then runs the ShenWangDian hunt check and fires the
 * detail-tab red-point event with only the last flag set.
 */
using Shark;

public class GC_DreamlandFetter_RetHandler
{
    public static void Execute(object msg)
    {
        GC_DreamlandFetter_Ret vRetMsg = msg as GC_DreamlandFetter_Ret;
        if (vRetMsg == null)
        {
            return;
        }
        GameManager.Instance.PlayerDataPool.ShenWangDianData.UpdateDreamlandFetterData(vRetMsg.Data);

        switch ((DreamLandOpt)vRetMsg.Type)
        {
            case DreamLandOpt.OptSetTura:
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangFetterView);
                }
                break;
        }
        GameManager.Instance.UpAndRedPointManager.CheckShenWangDianHunt();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangDetailTabRedPoint, false, false, false, true);
    }
}
