/*
 * Stores one mission flag by index, then reacts to a few flags turning true. Two of them each show
 * a fixed NPC, and the VIP unlock range refreshes the VIP red point.
 */
namespace Shark
{
    public class GCSyncMissionMF
    {
        public static void Execute(object pMsg)
        {
            GC_Sync_MF vMsg = pMsg as GC_Sync_MF;
            if (vMsg == null)
            {
                return;
            }
            GameManager.gameManager.MissionManager.Missions.SetMissionFlagById((EMissionFlagId)vMsg.m_nIdx, vMsg.m_bFlag);

            // Only a true flag triggers this, so clearing BeAttackFlag or InitSkillChange shows no
            // NPC.
            if (vMsg.m_nIdx == (int)EMissionFlagId.BeAttackFlag && vMsg.m_bFlag == true)
            {
                    ObjManager.GetInstance().ShowingNpcByMissionComplete(1001017);
            }
            if (vMsg.m_nIdx == (int)EMissionFlagId.InitSkillChange && vMsg.m_bFlag == true)
            {
                    ObjManager.GetInstance().ShowingNpcByMissionComplete(1001108);
            }
            // The index is compared as an int against the two enum values, both ends included.
            if(vMsg.m_nIdx >= (int)EMissionFlagId.MISSIONFLAGID_NEW_VIP_UNLOCK_1 && vMsg.m_nIdx <= (int)EMissionFlagId.MISSIONFLAGID_NEW_VIP_UNLOCK_30 && vMsg.m_bFlag)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_NewVIPRedPointUpdate);
            }
        }
    }
}
