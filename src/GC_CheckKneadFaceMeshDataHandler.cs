/*
 * Replaces the player's KneadFace mesh data with the final data from the server and refreshes the
 * main player's team face info. The close-root event fires before the message is even cast, so it
 * fires for any message.
 */
using UnityEngine;
using Shark;
using Games.LogicObj;

public class GC_CheckKneadFaceMeshDataHandler
{
    public static void Execute(object msg)
    {
        CEventManager.Instance.FireEvent(EEventType.Event_CloseKneadFaceRoot);

        GC_CheckKneadFaceMeshData vNetData = msg as GC_CheckKneadFaceMeshData;

        // The main player refresh comes after ChangeMeshData so it works from the new mesh data,
        // and it is skipped when no main player exists.
        GameManager.gameManager.PlayerDataPool.KneadFaceData.ChangeMeshData(vNetData.KneadFaceFinalData);
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            mainPlayer.UpdatePlayerTeamFaceInfo();
        }
        if (EnvUtils.IsDEVELOPMENT_BUILD() || EnvUtils.IsUnity_Editor())
        {
            LogModule.DebugLog("服務器發送給客戶端的捏臉信息 MeshBoneWeights ：" + vNetData.KneadFaceFinalData.MeshBoneWeights.Count +
                "\n MeshNormals: " + vNetData.KneadFaceFinalData.MeshNormals.Count + "\n MeshVertices : " + vNetData.KneadFaceFinalData.MeshVertices.Count);
        }
    }
}
