/*
 * Rebuilds the marry reward list from the reward states in a claim reply; it stores no reward data
 * and fires no event.
 */
using Games;

namespace Shark
{
    public class GC_ReceiveMarryReward_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_ReceiveMarryReward vMsg = msg as GC_ReceiveMarryReward;
            if (null == vMsg)
            {
                return;
            }
            GameManager.gameManager.PlayerDataPool.MarryBaseData.UpdateMarryRewardList(vMsg.MarryRewardState);
        }
    }
}
