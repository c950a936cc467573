/*
 * Drives the main player's per-frame behaviour around teams and world bosses: matching mount or
 * speed-up state to a followed teammate, prompting after a long team auto-match, and running a
 * temporary manual mode that pauses auto combat or auto search. It also shows or hides the guild
 * dinner and world boss damage panels from the player's horizontal distance to fixed points, and
 * sends PK mode change requests on entering or leaving a boss's PK radius. Boss-respawn notices
 * are queued for the attention UI. Travel to a boss or abyss flag that must happen after a scene
 * change is stored in player data. Coroutines later resume it once the camera, network and loading
 * screen are ready.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GfxModule;
using Games.GlobeDefine;
using UnityEngine.EventSystems;
using GlobeDefine = Games.GlobeDefine.GameDefine_Globe;
using Games.Mission;
using Games.Item;
using Shark;
namespace Games.LogicObj
{
    public partial class Obj_MainPlayer : Obj_OtherPlayer
    {
        /// <summary>
        /// On the ground it mirrors the follow target's mount state; while flying it only copies
        /// the target's speed-up. isChangeMoveState latches after one request so the mount or
        /// speed-up call is not repeated every frame. The latch is cleared later, once the states
        /// agree or there is no target.
        /// </summary>
        private void UpdateMoveState()
        {
            if(!IsFlying)
            {
                if(this.m_TeamFollowTarget!=null&&!this.m_TeamFollowTarget.IsFlying&& !isChangeMoveState)
                {                    
                    // The two mount checks are mutually exclusive on the target's MountID, so at
                    // most one request is sent per call.
                    if(m_TeamFollowTarget.MountID>=0&&MountID<0)
                    {                        
                        AskRideMount(true);
                        isChangeMoveState = true;
                    }

                    if (m_TeamFollowTarget.MountID < 0 && MountID >=0)
                    {
                        AskRideMount(false);                        
                        isChangeMoveState = true;
                    }                    
                }
                else
                {
                    // Reached when there is no target, the target is flying, or the latch is
                    // already set. Releasing the latch only once both mount states match lets a
                    // later mismatch trigger a new request.
                    if ((this.m_TeamFollowTarget == null||(m_TeamFollowTarget.MountID >= 0 && MountID >= 0))|| (m_TeamFollowTarget.MountID < 0 && MountID < 0))
                    {
                        if(isChangeMoveState)
                            isChangeMoveState = false;
                    }
                }
            }
            else
            {
                if (this.m_TeamFollowTarget != null && this.m_TeamFollowTarget.IsSpeedup && !IsSpeedup && !isChangeMoveState)
                {
                    SetSpeedUp(!IsSpeedup);
                    isChangeMoveState = true;
                }
                else
                {
                    // In flight the latch is released only after this player is actually speeding
                    // up.
                    if (IsSpeedup && isChangeMoveState)
                        isChangeMoveState = false;
                }
            }
        }
        /// <summary>
        /// OK callback of the auto-match prompt: restarting the start time and clearing
        /// m_bSendMessage allows the prompt to appear again after another 360 seconds.
        /// </summary>
        public void OnUserAutoMatch()
        {
            //自动匹配开始计时
            m_fUserAutoMatchStartTime = Time.time;
            m_bSendMessage = false;
        }
        public void OnUserCancleAutoMatch()
        {            
            // A target id of -1 is what UserAutoMatchUpdate treats as "not matching", so the timer
            // stops being checked.
            TeamManager.RequestUserAutoMatch(-1);
        }
        /// <summary>
        /// Polled check that shows the prompt only once per waiting period. For example, a start
        /// time of 100 s raises the prompt on the first update at or after 460 s, and
        /// m_bSendMessage then blocks further prompts until a callback resets it.
        /// </summary>
        public void UserAutoMatchUpdate()
        {
            if (TeamManager.UserAutoMatchTargetId < 0)
                return;
            if (m_bSendMessage)
                return;
            if (Time.time - m_fUserAutoMatchStartTime >= 360)
            {
                m_bSendMessage = true;
                string content = StrDictionary.GetClientDictionaryString(1053);
                MessageBoxLogic.OpenOKCancelBox(content, null,new  MessageBoxLogic.OnOKClick(OnUserAutoMatch), new MessageBoxLogic.OnCancelClick(OnUserCancleAutoMatch));
            }
        }
        public void OnJoinOrQuitTeam()
        {
            OnTeamIdChange();
            LeaveTeamFollow(false);
        }

        //自动战斗
        public int TempManualClickCount//临时手动计数,有效时间5秒
        {
            get { return m_fTempManualClickCount; }
            // Any assignment restarts the release timer. Each decrement done by UpdateTempManual
            // therefore needs another full 10 seconds: a count of 3 reaches 0 after about 30
            // seconds.
            set
            {
                m_fTempManualClickCount = value;
                m_fTempManualClickReleaseTime = 0f;
            }
        }

        public bool IsTempManualModel
        {
            get
            {
                // -1 is the "not in temporary manual" sentinel written by ClearTempManualTime;
                // EnterTempManualModel writes 0 to start the mode.
                return !(m_fTempManualTime == -1);
            }
        }
        /// <summary>
        /// Does nothing unless auto combat or auto search is active. In temporary manual mode the
        /// timer restarts on every moving frame, so the mode ends after 8 seconds without movement.
        /// Outside the mode, the click count decays by one per 10 seconds.
        /// </summary>
        private void UpdateTempManual()
        {
            if (GameManager.gameManager.IsAutoCombat || GameManager.gameManager.AutoSearch.IsAutoSearching)
            {
                if (IsTempManualModel)
                {
                    if (IsMoving)
                    {
                        m_fTempManualTime = 0f;
                    }

                    m_fTempManualTime += Time.deltaTime;
                    if (m_fTempManualTime >= 8f)
                    {
                        LeaveTempManualModel();
                    }
                }
                else
                {
                    if (TempManualClickCount > 0)
                    {
                        m_fTempManualClickReleaseTime += Time.deltaTime;
                        if (m_fTempManualClickReleaseTime >= 10f)
                        {
                            TempManualClickCount--;
                        }
                    }
                }
            }
        }

        //进入临时手动
        public void EnterTempManualModel()
        {
            // Repeated calls while already in the mode only reset the 8-second timer, so the
            // status event and tip fire once per entry.
            if (GameManager.gameManager.IsAutoCombat)
            {

                if (!IsTempManualModel)
                {
                    CEventManager.Instance.FireEvent<bool>(EEventType.Event_TempManualStatus, true);
                    MessageTipManager.ShowTips(3800);//如果是第一次临时手动，需要显示提示文字
                }
                // Clearing the current skill and stopping item pickup keep auto combat from acting
                // while the player has control.
                CurUseSkillId = -1;
                m_fTempManualTime = 0f;
                TempManualClickCount = 0;
                Singleton<DropItemManager>.Instance.StopPick();
            }
            // When auto combat and auto search are both active, the first block has already set
            // the timer to 0. The mode check here is then false, so the tip is not shown twice.
            if (GameManager.gameManager.AutoSearch.IsAutoSearching)
            {
                if (!IsTempManualModel)
                {
                    CEventManager.Instance.FireEvent<bool>(EEventType.Event_TempManualStatus, true);
                    MessageTipManager.ShowTips(3800);//如果是第一次临时手动，需要显示提示文字
                }
                m_fTempManualTime = 0f;
                TempManualClickCount = 0;
            }
        }
        /// <summary>
        /// With bSearchPath true, auto search keeps running instead of being stopped and replaced
        /// by auto combat.
        /// </summary>
        public void LeaveTempManualModel(bool bSearchPath = false)
        {
            if (GameManager.gameManager.IsAutoCombat)
            {
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_TempManualStatus, false);
                // Breaking any pending auto-combat entry before OnBeginAutoCombat restarts auto
                // combat from a fresh state.
                BreakWillEnterAutoCombat();
                OnBeginAutoCombat();
                ClearTempManualTime();
                MessageTipManager.ShowTips(3801);
                GfxLogicBrige.Instance.IsAutocombat = true;
            }
            if (GameManager.gameManager.AutoSearch.IsAutoSearching)
            {
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_TempManualStatus, false);
                // If the auto-combat block ran first, the mode is already cleared here, so tip
                // 3801 appears only once.
                if (IsTempManualModel)
                {
                    ClearTempManualTime();
                    MessageTipManager.ShowTips(3801);
                    GfxLogicBrige.Instance.IsAutocombat = true;
                }
                if(!GameManager.gameManager.MissionManager.IsCanAutoMissionGJ())//巡逻怪情况下不停止巡路
                {
                    if (!bSearchPath)
                    {
                        GameManager.gameManager.AutoSearch.Stop();
                        BreakWillEnterAutoCombat();
                        OnBeginAutoCombat();
                    }
                }
                else
                {
                    // In the patrol case the search is handed back to AutoSearch instead of being
                    // stopped.
                    GameManager.gameManager.AutoSearch.LeaveTempManual();
                }
            }
        }
        public void ClearTempManualTime()
        {
            m_fTempManualTime = -1f;
            // Goes through the property setter, so the click release timer is also reset.
            TempManualClickCount = 0;
        }
        #region 世界BOSS判断

        /// <summary>
        /// Id of the world boss whose PK radius the player is inside, or -1; maintained by
        /// UpdateWorldBossPK.
        /// </summary>
        public int LastBossId
        {
            get { return m_nLastBossId; }
        }

        /// <summary>
        /// Reads guild activity row 2 and its activity row, then walks the paired open and end time
        /// lists. A -1 in either list ends the scan, and the first pair whose begin and end checks
        /// both pass makes the activity open. EndTimeList must be at least as long as OpenTimeList.
        /// </summary>
        private bool IsGuildDinnerOpen()
        {
            bool bOpen = false;
            Tab_GuildActiveBase tableData = DataInstance<Tab_GuildActiveBase>.Instance.GetDataById(2);
            if (null == tableData)
            {
                LogModule.ErrorLog("Can not Get The GuildActiveBase Tabel");
                return bOpen;
            }

            Tab_ActivityBase tableActivityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(tableData.ActivityID);
            if (null == tableActivityBase)
            {
                LogModule.ErrorLog("Can not Get The ActivityBase Tabel");
                return bOpen;
            }

            int count = tableActivityBase.OpenTimeList.Count;
            for (int i = 0; i < count; ++i)
            {
                if (tableActivityBase.OpenTimeList[i] == -1 || tableActivityBase.EndTimeList[i] == -1)
                {
                    break;
                }

                if (m_ServerTimeHelper.IsTrigger_BeginTime(tableActivityBase.OpenTimeType, tableActivityBase.OpenTimeList[i]) &&
                    m_ServerTimeHelper.IsTrigger_EndTime(tableActivityBase.EndTimeList[i] == 0 ? tableActivityBase.OpenTimeType : tableActivityBase.OpenTimeType, tableActivityBase.EndTimeList[i]))
                {
                    bOpen = true;
                    break;
                }
            }

            return bOpen;
        }
        /// <summary>
        /// Panel updates are edge-triggered on scene changes: m_isLastTimeInGuildScene ensures the
        /// hide event fires once on leaving scene class 100 or when the activity closes.
        /// </summary>
        private void UpdatGuildDinnerInfoPanel()
        {
            //活动没开时关闭面板,并且清空状态
            if(!IsGuildDinnerOpen())
            {
                if (m_isLastTimeInGuildScene)
                {
                    m_isLastTimeInGuildScene = false;
                    CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, false);
                }
                return;
            }

            //帮派晚会位置检测
            if (m_fCheckGuildDestacneTime > Time.time) return;
            m_fCheckGuildDestacneTime = Time.time + 1f;
            if (m_playDataTool.CurSceneClassId != 100)
            {
                if (m_isLastTimeInGuildScene)
                {
                    m_isLastTimeInGuildScene = false;
                    CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, false);
                }

                return;
            }
            m_isLastTimeInGuildScene = true;
            Vector3 pos = Vector3.zero;
            Vector3 ObjPos = Vector3.zero;
            // The distance is horizontal only, since both points have y set to 0. A player at (63,
            // y, 160) is 20 units away: 400 < 625, so inside the 25-unit radius.
            pos.Set(63, 0, 140);
            ObjPos = ObjTransform.position;
            ObjPos.y = 0;
            float dist = (ObjPos - pos).sqrMagnitude;
            if (dist >= Mathf.Pow(25,2))
            {
                m_isInGuildDinnerArea = false;
                // Outside the radius the hide event fires on every one-second check, not just on
                // the transition.
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, false);
            }
            else
            {
                if(m_isFirstTimeLogin)
                {
                    CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, true);
                    m_isFirstTimeLogin = false;
                }
                else
                {
                    // Inside the radius the show event fires only on the transition from outside.
                    if (!m_isInGuildDinnerArea)
                    {
                        CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateGuildDinnerStagePanel, true);
                        m_isInGuildDinnerArea = true;
                    }
                }
 
            }


        }
        /// <summary>
        /// Runs at most once per second. The throttle time is set before the instance check, so
        /// instanced scenes also return early only once per second. pkModel is read once from the
        /// enter-scene cache at the start and is not updated by the requests sent here.
        /// </summary>
        private void UpdateWorldBossPK()
        {
            if (m_fCheckPKDestacneTime > Time.time)
            {
                return;
            }

            int pkModel = GameManager.gameManager.PlayerDataPool.m_EnterSceneCache.m_PkModelId;
            int nCurInstId = m_playDataTool.m_nCurSceneInstId;
            int nCurSceneClassId = m_playDataTool.CurSceneClassId;
            int nRunningScene = GameManager.gameManager.m_RunningScene;
            

            m_fCheckPKDestacneTime = Time.time + 1.0f;
            Tab_SceneClass tSceneClassTable = null;
            if (nCurInstId != 0)
            {
                return;
            }

            Vector3 pos = Vector3.zero;
            Vector3 ObjPos = Vector3.zero;
            List<Tab_WorldBoss> CurSceneWorldBosTabs = GameManager.gameManager.PlayerDataPool.WorldBossData.m_CurSceneWorldBosTabs;

            int bossType = 0;
            
            // Refills m_ObjTransform from gameObject so the loop can read ObjTransform.position.
            if (ObjTransform == null && gameObject != null)
            {
                m_ObjTransform = gameObject.transform;
            }
            for (int i = 0; i < CurSceneWorldBosTabs.Count; ++i)
            {
                // The type is the class divided by 100 with integer division, e.g. Class 1305
                // gives type 13.
                bossType = CurSceneWorldBosTabs[i].Class / 100;
                //掠食不能战斗,世界boss类型只有10，110
                if (bossType == 3 || bossType == 10 || bossType == 110)
                {
                    continue;
                }

                //深渊BOSS用层数
                if (bossType == 13 && CurSceneWorldBosTabs[i].RefreshLevel != m_playDataTool.OtherWorldData.ShenYuLevel)
                {
                    continue;
                }
             
                if (CurSceneWorldBosTabs[i].PKDistance < 0)
                {
                    continue;
                }

                if (CurSceneWorldBosTabs[i].Type == 2)
                {
                    continue;
                }
                if (nCurInstId > 0)    //当前场景需要组队
                {
                    continue;
                }
                if (nCurSceneClassId != CurSceneWorldBosTabs[i].SceneID)
                {
                    continue;
                }
                // Squared horizontal distance is compared with PKDistance squared. With PKDistance
                // 30, a player 20 units away gives 400 < 900, so they are inside.
                pos.Set(CurSceneWorldBosTabs[i].PosX, 0, CurSceneWorldBosTabs[i].PosZ);
                ObjPos = ObjTransform.position;
                ObjPos.y = 0;
                float dist = (ObjPos - pos).sqrMagnitude;

                if (dist >= Mathf.Pow(CurSceneWorldBosTabs[i].PKDistance, 2))
                {
                    // Leaving counts only for the boss last entered; other bosses out of range in
                    // the same pass change nothing.
                    if (m_nLastBossId == CurSceneWorldBosTabs[i].Id)
                    {
                        IsInShareBossArea = false;
                        m_nLastBossId = -1;
                        if (bossType != 6)
                        {
                            // The scene row is loaded lazily, at most once per call.
                            if (tSceneClassTable == null)
                            {
                                tSceneClassTable = DataInstance<Tab_SceneClass>.Instance.GetDataById(nRunningScene);
                            }
                            if (tSceneClassTable != null)
                            {
                                // PK mode is lowered to the scene's automatic mode only if it is
                                // currently higher.
                                if (pkModel > tSceneClassTable.PkModeAutoChange)
                                {
                                    ChangePKModel(tSceneClassTable.PkModeAutoChange, true);
                                }
                            }
                        }
                        if (bossType != 100)
                        {
                            CEventManager.Instance.FireEvent<bool, int>(EEventType.Event_OpenWorldBossDamagePanel, false, -1);
                        }
                    }
                }
                else
                {
                    // First check inside this boss's radius; entering another boss's radius
                    // switches m_nLastBossId to that boss.
                    if (m_nLastBossId != CurSceneWorldBosTabs[i].Id)
                    {
                        m_nLastBossId = CurSceneWorldBosTabs[i].Id;
                        if (CurSceneWorldBosTabs[i].AwardType == 0)
                        {
                            IsInShareBossArea = true;
                            // Mode 0 is peace mode, used for shared-award bosses.
                            ChangePKModel(0, true);
                        }

                        if (bossType != 6 && CurSceneWorldBosTabs[i].AwardType != 0)
                        {                            
                            // Bosses with an award type other than 0, except type 6, raise the PK
                            // mode to at least 4.
                            if (pkModel < 4)
                            {                                
                                ChangePKModel(4, true);
                            }
                        }

                        if (bossType != 9 && bossType != 100 && !(bossType == 130 && CurSceneWorldBosTabs[i].Id != 13000) && bossType != 11)
                        {
                            CEventManager.Instance.FireEvent<bool, int>(EEventType.Event_OpenWorldBossDamagePanel, true, m_nLastBossId);
                        }
                    }
                    // While still inside, the damage panel is reopened whenever the UI reports it
                    // hidden, with the same boss-type exclusions as on entry.
                    if (m_nLastBossId != -1 && bossType != 9 && bossType != 100)
                    {
                        if(!SwitchMissionTeamUILogic.IsShowDamagePanel)
                        {
                            if (!(bossType == 130 && CurSceneWorldBosTabs[i].Id != 13000) && bossType != 11)
                            {
                                CEventManager.Instance.FireEvent<bool, int>(EEventType.Event_OpenWorldBossDamagePanel, true, m_nLastBossId);
                            }
                        }
                        
                    }
                }
            }
        }
        #endregion

        #region 世界boss出现提示
        /// <summary>
        /// Each entry already announced is skipped until its respawn time passes, then removed from
        /// the announced list so the next respawn can be announced. New entries are queued only
        /// when respawn is still ahead and at most 300000 units of CurServerTime away.
        /// </summary>
        public void UpdateWorldBoss()
        {
            WorldBossData worldBossData = m_playDataTool.WorldBossData;
            WorldBossAtentionData = m_playDataTool.WorldBossData.WorldAttentionList;
            for (int i = 0; i < WorldBossAtentionData.Count; i++)
            {
                int nBossId = WorldBossAtentionData[i].BossId;
                if (worldBossData.WorldAttentionedList.Contains(nBossId))
                {
                    if (WorldBossAtentionData[i].RespawnTime <= ServerTimeHelper.CurServerTime)
                        worldBossData.WorldAttentionedList.Remove(nBossId);
                    continue;
                }
                if (WorldBossAtentionData[i].RespawnTime <= ServerTimeHelper.CurServerTime)
                    continue;
                if (WorldBossAtentionData[i].RespawnTime - ServerTimeHelper.CurServerTime > 300000)
                    continue;
                // Only the first id into an empty queue fires the UI event.
                bool flag = worldBossData.ShowAttentionList.Count <= 0;
                worldBossData.ShowAttentionList.Enqueue(nBossId);
                worldBossData.AddAttentionList(nBossId);
                if (flag)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowBossAttentionUI);//如果打开表示正在显示，不需要打开刷新
                }
            }
        }
        #endregion

        #region 世界BOSS战斗
        /// <summary>
        /// Only sends a request to the server; IsNoTips is left at its default unless bNoTips is
        /// set.
        /// </summary>
        private void ChangePKModel(int nModel, bool bNoTips)
        {
            Shark.CG_ChangePkModel message = new Shark.CG_ChangePkModel();

            message.PkModelId = nModel;   //0为和平模式

            if (bNoTips)
            {
                message.IsNoTips = true;
            }

            NetworkSystem.Instance.SendMessage(message);
        }
        public void RequestGoToPosition(int nSceneId, int nSceneInstId, float fPosX, float fPosZ)
        {
            AutoSearchPoint pos = new AutoSearchPoint(nSceneId, fPosX, fPosZ, nSceneInstId);
            GameManager.gameManager.AutoSearch.BuildPath(pos, true, true, 2.0f);
            // Clearing the stored position stops GoToBossOnEnterScene from routing to it again.
            GameManager.gameManager.PlayerDataPool.WorldBossData.ClearPosition();
        }
        /// <summary>
        /// GoToBossId is reset first, so a pending target survives only if this call stores it
        /// again. The player counts as in the boss scene when the scene class matches and the scene
        /// is Type 2 or the player is not in an instance. Otherwise the target, plus a position
        /// when either coordinate is non-zero, is stored for GoToBossOnEnterScene. A position of
        /// (0, 0) means "no position".
        /// </summary>
        public void RequestGotoBoss(int nBossId, int nSceneInstId = 0, float fPosX = 0, float fPosZ = 0)
        {
            PlayerData dataPool = GameManager.gameManager.PlayerDataPool;
            dataPool.WorldBossData.GoToBossId = -1;
            Tab_WorldBoss pBossInfo = DataInstance<Tab_WorldBoss>.Instance.GetDataById(nBossId);
            if (pBossInfo == null)
            {
                return;
            }

            bool bIsInBossScene = false;
            int bossType = pBossInfo.Class / 100;

            if (dataPool.CurSceneClassId == pBossInfo.SceneID)
            {
                Tab_SceneClass pSceneInfo = DataInstance<Tab_SceneClass>.Instance.GetDataById(pBossInfo.SceneID);
                if (pSceneInfo != null)
                {
                    if (pSceneInfo.Type == 2)
                    {
                        bIsInBossScene = true;
                    }
                    else
                    {
                        if (dataPool.CurSceneInstId == 0)
                        {
                            bIsInBossScene = true;
                        }
                    }
                }
            }
            if (bIsInBossScene)
            {
                //掠食boss
                if (bossType == 3)
                {
                    // Type 3 bosses skip pathing and start auto combat where the player stands.
                    EnterAutoCombat();
                }
                else
                {
                    if (GameManager.gameManager.AutoSearch.IsAutoSearching)
                    {
                        GameManager.gameManager.AutoSearch.ClearData();
                    }

                    AutoSearchPoint pos = new AutoSearchPoint(pBossInfo.SceneID, pBossInfo.PosX, pBossInfo.PosZ, -1);
                    pos.InitMonsterSearch(pBossInfo.Param);
                    // AutoPathCallBack starts auto combat when this path completes.
                    GameManager.gameManager.AutoSearch.BuildPath(pos, true, true, 4.5f, AutoPathCallBack);
                    CEventManager.Instance.FireEvent<bool, int>(EEventType.Event_ShowWorldBossSelectEffect, true, pBossInfo.Id);
                }
            }
            else
            {
                dataPool.WorldBossData.ClearPosition();

                dataPool.WorldBossData.GoToBossId = nBossId;

                if (fPosX != 0 || fPosZ != 0)
                {
                    dataPool.WorldBossData.SceneInstId = nSceneInstId;
                    dataPool.WorldBossData.PosX = fPosX;
                    dataPool.WorldBossData.PosZ = fPosZ;
                }
                bool bIsPreMoveInAutoSearch = !GameManager.gameManager.AutoSearch.SceneCached.IsEmpty();
                // A missing scene row also lands here, treating the player as outside the boss
                // scene.
                CancelAllMoveOpt(bIsPreMoveInAutoSearch, true);
            }
        }
        /// <summary>
        /// Picks one of three cases after a scene load: no pending boss shows count info for scene
        /// 999 or PiaoMiao scenes; a pending boss with a stored position routes to that position;
        /// otherwise it routes to the boss's table position. An unknown boss id is dropped.
        /// </summary>
        public void GoToBossOnEnterScene()
        {
            if (m_playDataTool.WorldBossData.GoToBossId < 0)
            {
                //在矿场或者漂妙之间显示次数信息
                if (GameManager.gameManager.RunningScene == 999)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowMineCountInfo);
                }
                else if (Utils.IsInPiaoMiao(GameManager.gameManager.RunningScene))
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowChestCountInfo);
                }
            }
            else if (m_playDataTool.WorldBossData.PosX != 0 || m_playDataTool.WorldBossData.PosZ != 0)
            {
                StartCoroutineManager.inst.StartCoroutine(GoToPosition());
            }
            else
            {
                Tab_WorldBoss bossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_playDataTool.WorldBossData.GoToBossId);
                if (bossData == null)
                {
                    m_playDataTool.WorldBossData.GoToBossId = -1;
                    return;
                }

                StartCoroutineManager.inst.StartCoroutine(GoToBoss());
            }
        }
        /// <summary>
        /// Waits frame by frame until the camera is unlocked, messages can be processed and loading
        /// has finished, in that order. The boss row is re-read only for its scene id, and a
        /// missing row clears the pending target and position.
        /// </summary>
        public IEnumerator GoToPosition()
        {
            while (CameraLogic.Instance != null && CameraLogic.Instance.m_bIsLock)
            {
                yield return new WaitForEndOfFrame();
            }

            while (!Shark.NetworkSystem.Instance.CanProcessMsg)
            {
                yield return new WaitForEndOfFrame();
            }

            while (LoadingWindow.IsLoading)
            {
                yield return new WaitForEndOfFrame();
            }

            Tab_WorldBoss bossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_playDataTool.WorldBossData.GoToBossId);
            if (bossData == null)
            {
                m_playDataTool.WorldBossData.GoToBossId = -1;
                m_playDataTool.WorldBossData.ClearPosition();
                yield break;
            }
            RequestGoToPosition(bossData.SceneID, m_playDataTool.WorldBossData.SceneInstId, m_playDataTool.WorldBossData.PosX, m_playDataTool.WorldBossData.PosZ);
        }
        /// <summary>
        /// Uses the same three waits as GoToPosition. RequestGotoBoss clears GoToBossId and stores
        /// it again if the player is still outside the boss scene.
        /// </summary>
        public IEnumerator GoToBoss()
        {
            while (CameraLogic.Instance != null && CameraLogic.Instance.m_bIsLock)
            {
                yield return new WaitForEndOfFrame();
            }

            while (!Shark.NetworkSystem.Instance.CanProcessMsg)
            {
                yield return new WaitForEndOfFrame();
            }

            while (LoadingWindow.IsLoading)
            {
                yield return new WaitForEndOfFrame();
            }

            RequestGotoBoss(m_playDataTool.WorldBossData.GoToBossId);

            //在矿场或者漂妙之间显示次数信息
            if (GameManager.gameManager.RunningScene == 999)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowMineCountInfo);
            }
            else if (Utils.IsInPiaoMiao(GameManager.gameManager.RunningScene))
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowChestCountInfo);
            }
        }
        private void AutoPathCallBack(params object[] param)
        {
            // Runs as the path callback from RequestGotoBoss; its parameters are ignored, and the
            // selected target is cleared before auto combat starts.
            SelectTarget = null;
            EnterAutoCombat();
        }
        #endregion
        public override void SetHeadZhanLingIcon(bool bShow)
        {
            base.SetHeadZhanLingIcon(bShow);

            // Mirrors the head icon state into world boss data, then notifies listeners of the
            // change.
            GameManager.gameManager.PlayerDataPool.WorldBossData.SetTuTengActive(bShow);
            CEventManager.Instance.FireEvent(EEventType.Event_TuTengChange);
        }

        delegate void OnFindNoEnemy();

        #region 追踪深渊旗子
        /// <summary>
        /// Clears GotoShenYuFlagIndex first. In scene class 982 the flag is tracked directly;
        /// elsewhere movement is cancelled and a travel request is sent to the server instead.
        /// </summary>
        public void RequestShenYuFlag(int nIndex)
        {
            PlayerData dataPool = GameManager.gameManager.PlayerDataPool;
            dataPool.ShenYuData.GotoShenYuFlagIndex = -1;

            bool bIsInBossScene = dataPool.CurSceneClassId == 982;//在场景上直接追踪
            if(bIsInBossScene)
            {
                if (GameManager.gameManager.AutoSearch.IsAutoSearching)
                    GameManager.gameManager.AutoSearch.ClearData();

                ShenYuData.GotoShenYuFlagByIndex(nIndex);
            }
            else
            {
                bool bIsPreMoveInAutoSearch = !GameManager.gameManager.AutoSearch.SceneCached.IsEmpty();

                CancelAllMoveOpt(bIsPreMoveInAutoSearch, true);

                CG_GoToWanMoDao goToWanMoDao = new CG_GoToWanMoDao();
                goToWanMoDao.Type = 0;
                goToWanMoDao.BossId = 1301;//深渊ID
                NetworkSystem.Instance.SendMessage(goToWanMoDao);

            }
        }

        /// <summary>
        /// Resumes flag tracking after a scene load only when an index of 0 or more is pending.
        /// </summary>
        public void GoToShenYuFlagOnEnterScene()
        {
            if (m_playDataTool.ShenYuData.GotoShenYuFlagIndex < 0)     //没有追踪深渊旗
                return;
            StartCoroutineManager.inst.StartCoroutine(GoToShenYuFlag());
        }

        /// <summary>
        /// Uses the same three waits as GoToBoss. RequestShenYuFlag resets the stored index to -1
        /// first, so each pending flag is resumed once.
        /// </summary>
        public IEnumerator GoToShenYuFlag()
        {
            while (CameraLogic.Instance != null && CameraLogic.Instance.m_bIsLock)
            {
                yield return new WaitForEndOfFrame();
            }

            while (!Shark.NetworkSystem.Instance.CanProcessMsg)
            {
                yield return new WaitForEndOfFrame();
            }

            while (LoadingWindow.IsLoading)
            {
                yield return new WaitForEndOfFrame();
            }
            RequestShenYuFlag(m_playDataTool.ShenYuData.GotoShenYuFlagIndex);
        }
        #endregion
    }
}
