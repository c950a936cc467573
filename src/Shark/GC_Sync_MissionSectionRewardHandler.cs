/*
 * Overwrites the stored mission section reward with the server's value, then fires
 * Event_UpdateMissionList so mission list listeners refresh.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;
using Games;
using UnityEngine.SceneManagement;

namespace Shark
{
    public class GC_Sync_MissionSectionRewardHandler
    {
        public static void Execute(object msg)
        {
            GC_Sync_MissionSectionReward message = msg as GC_Sync_MissionSectionReward;

            if (null == message)
                return;

            GameManager.gameManager.PlayerDataPool.MissionSectionData.MissionSectionReward = message.MissionSectionReward;

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMissionList);
        }
    }
}
