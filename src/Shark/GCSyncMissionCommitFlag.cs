/*
 * Stores a mission's commit flag and dialogue flag in the mission manager, then opens the chat
 * robot if a chat robot table row is limited to that mission.
 */
namespace Shark
{
    public class GCSyncMissionCommitFlag
    {
        public static void Execute(object pMsg)
        {
            GC_Sync_MissionCommitFlag vMsg = pMsg as GC_Sync_MissionCommitFlag;
            if (vMsg == null)
            {
                return;
            }
            GameManager.gameManager.MissionManager.SetMissionCommitFlag(vMsg.MissionId, vMsg.commited, vMsg.showDialogue);
            var TCRB = DataInstance<Tab_ChatRobotBase>.Instance.ListData;
            for (int i = 0; i < TCRB.Count; i++)
            {
                var tab = TCRB[i];
                // Rows with LimitMissionID zero or below are skipped; the first matching row fires
                // the event once and returns.
                if (tab.LimitMissionID > 0)
                {
                    if (tab.LimitMissionID == vMsg.MissionId)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OpenChatRobot);
                        return;
                    }
                }
            }
        }
    }
}
