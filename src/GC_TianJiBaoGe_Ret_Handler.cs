/*
 * Ignores replies whose Result is not 0. Otherwise it replaces the player's TianJiBaoGe data and
 * fires the event matching the operation Type. Only the open-cell event carries extra values, and
 * unknown types update the data without firing an event.
 */
using Shark;

public class GC_TianJiBaoGe_Ret_Handler
{
    public static void Execute(object msg)
    {
        GC_TianJiBaoGe_Ret vRetmsg = msg as GC_TianJiBaoGe_Ret;
        if (vRetmsg == null)
        {
            return;
        }

        if (EnvUtils.IsUnity_Editor())
        {
        }

        // A nonzero Result leaves the stored data unchanged, so listeners keep the previous state.
        if (vRetmsg.Result != 0)
        {
            return;
        }

        if (EnvUtils.IsUnity_Editor())
        {
        }

        GameManager.gameManager.PlayerDataPool.TianJiBaoGeData = vRetmsg.TianJiBaoGeData;
        
        if (vRetmsg.Type == (int)ETianJiBaoGeOpType.Sync)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TianJiBaoHe_Sync);
        }
        else if (vRetmsg.Type == (int)ETianJiBaoGeOpType.Refresh)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TianJiBaoHe_Refresh);
        }
        else if (vRetmsg.Type == (int)ETianJiBaoGeOpType.Confirm)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TianJiBaoHe_Confirm);
        }
        else if (vRetmsg.Type == (int)ETianJiBaoGeOpType.Reset)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_TianJiBaoHe_Reset);
        }
        else if (vRetmsg.Type == (int)ETianJiBaoGeOpType.OpenCell)
        {
            // Param and WinPrize are passed to the open-cell listeners in that order.
            CEventManager.Instance.FireEvent(EEventType.Event_TianJiBaoHe_OpenCell, vRetmsg.Param, vRetmsg.WinPrize);
        }

    }

}
