/*
 * Hands the mission data from a GC_Sync_MissionList message to the mission manager's dictionary
 * sync.
 */
namespace Shark
{
    public class GCSyncMissionList
    {
        public static void Execute(object pMsg)
        {
            GC_Sync_MissionList vMsg = pMsg as GC_Sync_MissionList;
            if (vMsg == null)
            {
                return;
            }
            GameManager.gameManager.MissionManager.SyncMissionDict(vMsg.missionData);
        }
    }
}
