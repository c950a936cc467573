/*
 * Writes one mission parameter, picked by mission id and parameter index, into the mission manager
 * from a GC_SetMissionParam message.
 */
namespace Shark
{
    public class GCSetMissionParam
    {
        public static void Execute(object pMsg)
        {
            GC_SetMissionParam vMsg = pMsg as GC_SetMissionParam;
            if (vMsg == null)
            {
                return;
            }
            GameManager.gameManager.MissionManager.SetMissionParam(vMsg.MissionId, vMsg.ParamIndex, vMsg.ParamValue);
        }
    }
}
