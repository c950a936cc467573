/*
 * Applies a gem inlay reply to the inlay data, then calls GetCuiLianList for the reply's
 * equipPoint, and only after both fires the diamond red-point event.
 */
namespace VRPG.Packets.Game
{
    using Shark;

    internal class GC_DiamondInlay_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_DiamondInlay_Ret rMsg = msg as GC_DiamondInlay_Ret;
            if (rMsg == null)
                return;

            GameManager.gameManager.PlayerDataPool.InlayData.Inlay(rMsg);
            // update Cui Lian data
            GameManager.gameManager.PlayerDataPool.InlayData.GetCuiLianList(rMsg.equipPoint);
            CEventManager.Instance.FireEvent(EEventType.Event_DiamondRedPoint, null);
        }
    }
}
