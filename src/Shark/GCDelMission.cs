/*
 * Removes the mission named in a GC_DelMission message from the mission manager, then fires the
 * event that updates the selected mission diamond id.
 */
namespace Shark
{
    public class GCDelMission
    {
        public static void Execute(object pMsg)
        {
            GC_DelMission vMsg = pMsg as GC_DelMission;
            if (vMsg == null)
            {
                return;
            }
            GameManager.gameManager.MissionManager.DelMission(vMsg.missionId);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateCurSelectedMissionDiamondId);
        }

    }
}
