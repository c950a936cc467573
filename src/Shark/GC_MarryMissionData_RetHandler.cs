/*
 * Stores the marry daily mission data and the reward data from the message. Each part is stored
 * only when its Specified flag is set, so a partial message leaves the other part as it was.
 */
using Games;

namespace Shark
{
    public class GC_MarryMissionData_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_MarryMissionData vMsg = msg as GC_MarryMissionData;
            if (null == vMsg)
            {
                return;
            }
            if (vMsg.MarryMissionDataSpecified)
            {
                GameManager.gameManager.PlayerDataPool.MarryBaseData.MarryDailyMission = vMsg.MarryMissionData;
            }
            if (vMsg.MarryRewardDataSpecified)
            {
                GameManager.gameManager.PlayerDataPool.MarryBaseData.MarryRewardData = vMsg.MarryRewardData;
                // The reward list is rebuilt from the reward state after the reward data has been
                // stored.
                GameManager.gameManager.PlayerDataPool.MarryBaseData.UpdateMarryRewardList(vMsg.MarryRewardData.MarryRewardState);
            }
        }
    }
}
