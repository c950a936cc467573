/*
 * Matches the inlay handler for gem removal: TakeOff applies the reply, GetCuiLianList runs for
 * its equipPoint, and then the diamond red-point event fires.
 */
namespace VRPG.Packets.Game
{
    using Shark;

    internal class GC_DiamondTakeOff_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_DiamondTakeOff_Ret rMsg = msg as GC_DiamondTakeOff_Ret;
            if (rMsg == null)
                return;

            GameManager.gameManager.PlayerDataPool.InlayData.TakeOff(rMsg);
            // update Cui Lian data
            GameManager.gameManager.PlayerDataPool.InlayData.GetCuiLianList(rMsg.equipPoint);
            CEventManager.Instance.FireEvent(EEventType.Event_DiamondRedPoint, null);
        }
    }
}
