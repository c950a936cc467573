/*
 * Forwards a quick gem compound reply to InlayData.QuickCompound; messages of any other type are
 * ignored.
 */
namespace VRPG.Packets.Game
{
    using Shark;

    internal class GC_DiamondQuickCompound_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_DiamondQuickCompound_Ret rMsg = msg as GC_DiamondQuickCompound_Ret;
            if (rMsg == null)
                return;

            GameManager.gameManager.PlayerDataPool.InlayData.QuickCompound(rMsg);
        }
    }
}
