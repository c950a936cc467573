/*
 * Stores the reply's Data as the player's JuBaoPen data for every action. It then forwards the
 * whole message as a sync or draw-result event; other actions store the data without firing an
 * event.
 */
using Shark;

public class GC_JuBaoPen_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_JuBaoPen_Ret vMsg = msg as GC_JuBaoPen_Ret;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.JuBaoPenData = vMsg.Data;
        if (vMsg.Action == (int)EJuBaoPenOp.Sync)
        {
            //数据同步
            CEventManager.Instance.FireEvent<Shark.GC_JuBaoPen_Ret>(EEventType.Event_JuBaoPen_SyncData, vMsg);
        }
        else if (vMsg.Action == (int)EJuBaoPenOp.Draw)
        {
            //抽奖结果
            CEventManager.Instance.FireEvent<Shark.GC_JuBaoPen_Ret>(EEventType.Event_JuBaoPen_DrawResult, vMsg);
        }
    }
}
