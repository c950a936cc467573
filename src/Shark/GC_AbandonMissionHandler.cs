/*
 * Tells the mission manager that a mission was abandoned, using the id from a GC_AbandonMission
 * message.
 */
namespace Shark
{
    public class GC_AbandonMissionHandler
    {
        public static void Execute(object pMsg)
        {
            GC_AbandonMission vMsg = pMsg as GC_AbandonMission;
            if (vMsg == null)
            {
                return;
            }

            // An id of -1 makes the handler do nothing.
            if (vMsg.MissionId != -1)
                GameManager.gameManager.MissionManager.OnMissionAbandon(vMsg.MissionId);
        }
    }
}
