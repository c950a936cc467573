/*
 * Forwards the mission section progress to MissionSectionData.UpdateMissionProc, together with the
 * init flag and the completion flag. Nothing else is stored and no event fires here.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;
using Games;
using UnityEngine.SceneManagement;

namespace Shark
{
    public class GC_Sync_MissionSectionProcHandler
    {
        public static void Execute(object msg)
        {
            GC_Sync_MissionSectionProc message = msg as GC_Sync_MissionSectionProc;

            if (null == message)
                return;

            GameManager.gameManager.PlayerDataPool.MissionSectionData.UpdateMissionProc(message.IsInit,
             message.IsMissionComplete, message.MissionSectionProc);
        }
    }
}
