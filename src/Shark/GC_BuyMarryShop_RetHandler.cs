/*
 * Confirms a marry shop purchase by showing a fixed tip and updating the bought item in the marry
 * data. It then fires the shop list event, so the list redraws from the updated data.
 */
using Games;

namespace Shark
{
    public class GC_BuyMarryShop_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_BuyMarryShop vMsg = msg as GC_BuyMarryShop;
            if (null == vMsg)
            {
                return;
            }
            MessageTipManager.ShowTips(3117);
            GameManager.gameManager.PlayerDataPool.MarryBaseData.UpdateMarryShopItem(vMsg.BuyShopData);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMarryShopItemList);
        }
    }
}
