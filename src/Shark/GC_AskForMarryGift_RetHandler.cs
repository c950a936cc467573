/*
 * Queues a wedding gift guide behavior when a marry gift is asked for. Type 2 queues the partner
 * gift guide and type 1 queues the own gift guide; any other type does nothing.
 */
namespace Shark
{
    public class GC_AskForMarryGift_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_AskForMarryGift vMessage = msg as GC_AskForMarryGift;

            if (vMessage == null)
                return;

            if (vMessage.type == 2)
            {//自己求伴侣送
                // The IsContainsCurList check keeps a guide that is already in the current list
                // from being queued a second time.
                if (!GameManager.gameManager.FuncEventManager.IsContainsCurList(follow_guide_Behavior.eFollow_Wedding_PartnerGift))
                    GameManager.gameManager.FuncEventManager.AddCacheEventQueue(follow_guide_Behavior.eFollow_Wedding_PartnerGift);                
            }
            else if (vMessage.type == 1)
            {//伴侣求自己送

                if (!GameManager.gameManager.FuncEventManager.IsContainsCurList(follow_guide_Behavior.eFollow_Wedding_MyselfGift))
                    GameManager.gameManager.FuncEventManager.AddCacheEventQueue(follow_guide_Behavior.eFollow_Wedding_MyselfGift);                
            }
        }
    }
}
