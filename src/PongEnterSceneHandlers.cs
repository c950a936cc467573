/*
 * Handles two server messages. A pong reply updates network timing and publishes the measured
 * ping. An enter-scene message stores the new scene's position, ids and modes, pauses message
 * processing, resets the main player's movement and either plays a fly effect or loads the scene.
 * It then fires UI update events and, for some scene types, reports a stage-start event to the
 * channel SDK.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;
using Games.GlobeDefine;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
using Vector3 = UnityEngine.Vector3;
using Games.Item;
using UnityEngine.SceneManagement;
using Games.Mission;
using DG.Tweening;
using UnityEngine.Networking;
using Games.LogicObj;
using LitJson;

#region Ping/Pong
public class MsgPongHandler
{
    public static void Execute(object msg)
    {
        // A message of any other type is ignored.
        Msg_Pong data = msg as Msg_Pong;
        if (data == null)
            return;

        Shark.NetworkSystem.Instance.OnPong(data.send_ping_time, data.send_pong_time);
        // The ping comes from the echoed send time and is published to listeners after the network
        // system has recorded the pong.
        int ping = ServerTimeHelper.GetPingTime(data.send_ping_time);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdatePing, ping);
    }
}
#endregion


#region 进入场景
public class GCEnterSceneHandler
{
    public static void Execute(object msg)
    {
        GC_ENTER_SCENE rec = msg as GC_ENTER_SCENE;
        if (rec == null)
        {
            return;
        }

        GameManager.Instance.PlayerDataPool.SetSceneId(rec.sceneclass, rec.sceneinst);
        float x = rec.posX;
        float z = rec.posZ;
        float y = rec.posY;
        // The fields are read as x, z, y but placed in the vector as (x, y, z).
        GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterScenePos = new Vector3(x, y, z);
        GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneServerID = rec.mainplayerserverid;
        GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneSceneID = rec.sceneclass;
        GameManager.gameManager.PlayerDataPool.EnterSceneCache.PkModelId = rec.defaultpkmode;
        CEventManager.Instance.FireEvent(EEventType.Event_InitPkModelName);

        // Reset on every scene entry and replaced only when the message carries a copy-scene id,
        // which also opens the rank UI.
        GameManager.gameManager.PlayerDataPool.CopySceneId = -1;
        GameManager.gameManager.PlayerDataPool.EnterSceneCache.IsFlying = rec.isFlying;
        GameManager.gameManager.PlayerDataPool.ArtifactData.IsFirstEnter = true;
        GameManager.gameManager.MissionManager.IsBagfullTipsShow = false;
        GameManager.gameManager.PlayerDataPool.IsFirstEnterDestinyCopyScene = true;
        if (rec.CopySceneIdSpecified)
        {
            GameManager.gameManager.PlayerDataPool.CopySceneId = rec.CopySceneId;
            CEventManager.Instance.FireEvent(EEventType.Event_OpenCSRankUI, rec.CopySceneId);
        }

        // The stored params are replaced only when new ones arrive; an empty incoming list keeps
        // the previous values.
        if (rec.CopySceneParam.Count > 0)
        {
            GameManager.gameManager.PlayerDataPool.CopySceneUserParam.Clear();
            GameManager.gameManager.PlayerDataPool.CopySceneUserParam.AddRange(rec.CopySceneParam);
        }

        GameManager.gameManager.PlayerDataPool.ShenWangYouLeChangList.Clear();

        GameManager.gameManager.GuildManager.GuildDefenceBattle.OnEnd();

        // This handler only turns message processing off; nothing here turns it back on.
        Shark.NetworkSystem.Instance.CanProcessMsg = false;

        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player != null)
        {
            // autoFight is true when auto-search has a cached target scene, and it is passed to
            // CancelAllMoveOpt.
            bool autoFight = !GameManager.gameManager.AutoSearch.SceneCached.IsEmpty();
            player.ClearTempManualTime();
            player.CancelAllMoveOpt(autoFight, true);
            player.UpdatePlayerTeamInfo(false);
            player.IsInShareBossArea = false;
        }

        Shark.Tab_SceneClass vsData = null;
        vsData = DataInstance<Tab_SceneClass>.Instance.GetDataById(rec.sceneclass);
        if (vsData != null)
        {
            // The fly effect needs all three: the scene's table flag, effect type 1 and an
            // existing player. Otherwise the UI is told of the change and the scene loads. If the
            // scene has no table row, neither happens.
            if (vsData.ChangeSceneFlyEffect && rec.sceneeffecttype == 1 && player != null)
            {              
                player.ChangeSceneEffect();
            }
            else
            {
                UIManager.Instance().OnChangeScene();
                LoadingWindow.LoadScene((GameDefine_Globe.SCENE_DEFINE)rec.sceneclass);

            }
        }
        if (rec.HpSpecified)
        {
            GameManager.gameManager.PlayerDataPool.AttrData.CurHp = rec.Hp;
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPlayerHp);
        }
        if (rec.sceneclass != 16)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_PlaySnowEffectInBingPoYuan, false);
        }
        if(rec.sceneclass != 999 &&
            GameManager.gameManager.RunningScene != 114)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseMineCountInfo);
        }
        // The chest count panel closes unless Utils reports the new scene as a PiaoMiao scene.
        if (!Utils.IsInPiaoMiao(rec.sceneclass))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseChestCountInfo);
        }

        CEventManager.Instance.FireEvent(EEventType.Event_Change2DMode, true);
        CEventManager.Instance.FireEvent(EEventType.Event_EquipCollMainUIBtnUpdate);

        Shark.Tab_SceneClass sceneData = DataInstance<Tab_SceneClass>.Instance.GetDataById(rec.sceneclass);
        // For scenes with a positive type, the world-boss list is scanned first, then the
        // copy-scene limit list. The first match sends one stage-start event with the scene id as
        // text, for example "300" for scene 300, and returns, so at most one event is sent.
        if(sceneData != null && sceneData.Type > 0)
        {
            // 世界boss
            var listC = DataInstance<Tab_WorldBoss>.Instance.ListData;
            for (int i = 0; i < listC.Count; i++)
            {
                if(listC[i].SceneID == rec.sceneclass)
                {

                    JsonData param = ChanConnector.GetJsonData();
                    param["event_type"] = "EventStageStart";
                    param["StageID"] = rec.sceneclass + "";

                    SdkEvent.Dot(param);
                    return;
                }
            }

            // 组队,打坐,开箱,如意阁副本
            var secendList = DataInstance<Tab_CopySceneLimit>.Instance.ListData;
            for (int i = 0; i < secendList.Count; i++)
            {
                if (secendList[i].SceneId == rec.sceneclass)
                {
                    JsonData param = ChanConnector.GetJsonData();
                    param["event_type"] = "EventStageStart";
                    param["StageID"] = rec.sceneclass + "";

                    SdkEvent.Dot(param);

                    return;

                }
            }



        }
    }
}
#endregion
