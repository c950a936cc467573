/*
 * Hands the mission unit from a GC_AddMission message to the shared mission manager, ignoring any
 * other message type.
 */
namespace Shark
{
    public class GCAddMission
    {
        public static void Execute(object pMsg)
        {
            GC_AddMission vMsg = pMsg as GC_AddMission;
            if (vMsg == null)
            {
                return;
            }
            GameManager.gameManager.MissionManager.AddMission(vMsg.missionUnit);
        }
    }
}
