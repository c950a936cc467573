/*
 * Replaces the player's marry shop data list with the list in a GC_MarryShopData message, and
 * fires no event.
 */
using Games;

namespace Shark
{
    public class GC_MarryShopData_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_MarryShopData vMsg = msg as GC_MarryShopData;
            if (null == vMsg)
            {
                return;
            }
            GameManager.gameManager.PlayerDataPool.MarryBaseData.ShopDataList = vMsg.MarryShopData;
        }
    }
}
