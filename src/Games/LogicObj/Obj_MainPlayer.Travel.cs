/*
 * Drives the main player's per-frame behaviour, movement requests, target selection and scene
 * travel on the client. Update runs movement, auto combat and item checks, then calls FixedUpdate
 * directly for the slower systems, where UpdateNextBehavior replays a queued move, skill or target
 * switch until it succeeds. RequestMoveTo computes a NavMesh path, starts the local move and sends
 * the path corners to the server, while UpdateTargetMove stops, re-paths or starts combat as the
 * player walks. Travel runs ChangeScene, which checks IsCanTransmit and sends the request, then
 * ChangeSceneEffect, OnLoadingEffectOk, an optional RotateToSky flight, OnMainUIMask and
 * OnLoadingFaceIn, which loads the scene held in CurSceneClassId. OnPlayerEnterScene resets player
 * state on arrival.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Games;
using Games.Animation_Modle;
using Games.GlobeDefine;
using Games.Item;
using Games.Scene;
using Shark;
using UnityEngine;
using UnityEngine.AI;

namespace Games.LogicObj
{
    public partial class Obj_MainPlayer : Obj_OtherPlayer
    {
        /// <summary>
        /// Callback with the UI-show signature. It opens or closes the main UI by death state and
        /// fires show or close events for the scene-specific panels. It then stamps today's date
        /// into the daily mission data.
        /// </summary>
        private void OnShowMainUI(bool bSucc, object[] param)
        {
            if (IsDie())
            {
                UIManager.CloseMainUI();
            }
            else
            {
                UIManager.ShowMainUI();
            }
        
            // Each scene check fires either its show event or its close event, so a panel left
            // open from the previous scene is closed whenever RunningScene no longer matches.
            if (GameManager.gameManager.RunningScene == 55)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowLadderMainUI);
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseLadderMainUI);
            }

            if (GameManager.gameManager.RunningScene == 600)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowChiJiMainUI);
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseChiJiMainUI);
            }

            // In scene 1350, IsChickenLittleGaming picks the layout. While it is set, the activity
            // panel shows and the wait room closes. Otherwise NPC bubbles close and the wait room
            // opens, but only if it is not already open.
            if (GameManager.gameManager.RunningScene == 1350)
            {
                if (GameManager.gameManager.PlayerDataPool.IsChickenLittleGaming)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_ShowKuaFuActivityMainUI);
                    if (null != UIManager.GetUIByUIInfo(UIInfo.ChickenLittleWaitRoom))
                    {
                        UIManager.CloseUI(UIInfo.ChickenLittleWaitRoom);
                    }
                }
                else
                {
                    if (null == UIManager.GetUIByUIInfo(UIInfo.ChickenLittleWaitRoom))
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_CloseNpcPaoPaoUi);
                        UIManager.ShowUI(UIInfo.ChickenLittleWaitRoom);//弹出奇遇活动界面，把活动界面“开启”按钮打开
                    }
                }
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseKuaFuActivityMainUI);
                // Leaving scene 1350 clears the playing flag, so the next entry there starts in
                // the wait room branch.
                GameManager.gameManager.PlayerDataPool.IsChickenLittleGaming = false;
            }

            if (GameManager.gameManager.RunningScene == 57)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowOfflineCompetitionMainUI);
            }
            else
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseOfflineCompetitionMainUI);
            }

            GameManager.gameManager.LoadGroundOnCLick(gameObject);
            
            // The mission data slot holds the last stored day stamp and is written only when it
            // differs from today's.
            int lastSubmitTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.MDID_FABAO);
            var nowDateTime = ServerTimeHelper.GetCurDateTime();
            // Packs the server date as an integer: two-digit year times 10000, plus month times
            // 100, plus day, which gives a six-digit YYMMDD form.
            var today = (((nowDateTime.Year % 100) * 10000) + nowDateTime.Month * 100 + nowDateTime.Day) % 1000000;
            if (lastSubmitTime != today)
            {
                GameManager.gameManager.MissionManager.Missions.SetMissionDataById(EMissionDataId.MDID_FABAO, today);
            }
            
        }

        void Start()
        {
            // This is read before ShowAllUI runs, so bShowed tells whether the main UI already
            // existed when this object started. The auto-equip step at the end runs only when it
            // did.
            bool bShowed = UIManager.GetUIByUIInfo(UIInfo.MainUI) != null;
            ShowAllUI();
            GameManager.gameManager.GameSettingManager.GroupPointRoot = gameObject;

            // Items waiting in the temporary backpack queue function event 1. The containment
            // check keeps the event from being queued twice.
            if (GameManager.gameManager.PlayerDataPool.TmpBackPack.ItemList.Count > 0)
            {
                if (!GameManager.gameManager.FuncEventManager.IsContainsCurList(1))
                {
                    GameManager.gameManager.FuncEventManager.AddCacheEventQueue(1);
                }
            }
            CEventManager.Instance.FireEvent(EEventType.Event_ShowHpEffect);

            if (!GameManager.gameManager.OnLineState)
                InitNameBoard();
            // Outside scene 0, the name board and the displayed values (HP, MP, XP, level, force,
            // stealth, name, PK mode, experience) are pushed once so the UI starts from current
            // data.
            if (GameManager.gameManager.RunningScene != 0)
            {
                InitNameBoard();
                OptHPChange();
                OptMPChange();
                OptXPChange();
                OptLevelChange();
                OptForceChange();
                OptStealthLevChange();
                OptNameChange();
                OptChangPKModle();
                OnExpChange();
                OnOffLineExpChange();
            }

            if (GameManager.gameManager != null)
            {
                // m_playDataTool caches the shared player data pool. The auto-equip block below
                // reads the current scene and realm level from it.
                m_playDataTool = GameManager.gameManager.PlayerDataPool;
            }

            // On low-end Android or iOS devices, a garbage-collection coroutine runs after the
            // main player is created, started on the shared coroutine runner.
            if (GameManager.gameManager.IsLowAndroid || GameManager.gameManager.IsLowIOS)
            {
                StartCoroutineManager.inst.StartCoroutine(GCAfterMainPlayerCreate());
            }
            
            m_selfAttr = GameManager.gameManager.PlayerDataPool.AttrData;

            GoToBossOnEnterScene();
            if (bShowed)
            {
                //小于100级需要自动更换装备
                if (BaseAttr.Level <= 100)
                {
                    int sceneId = m_playDataTool.CurSceneClassId;
                    Tab_SceneClass data = DataInstance<Tab_SceneClass>.Instance.GetDataById(sceneId);

                    if (data != null)
                    {
                        if (data.Type != (int)SceneType.FIRST_PASS_COPY &&
                            data.Type != (int)SceneType.GUILD_SCENE)
                        {
                            int layer = m_playDataTool.RealmData.Level;

                            AutoEquip.AddBackPackEquip(
                                MenPai,
                                BaseAttr.Level,
                                layer);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The per-frame chain runs in a fixed order: movement first, then auto combat and drug
        /// use. The game manager's transform is then placed on the player so both positions match
        /// after this frame's movement.
        /// </summary>
        protected override void Update()
        {
            base.Update();
            UpdateTargetMove();
            UpdateWingPower();
            UpdateTempManual();

            UpdateAutoCombat();
            UpdateUseDrug();
            m_GameManagerTrans.position = ObjTransform.position;
            // The slower systems grouped in FixedUpdate are invoked from here on every Update.
            FixedUpdate();
            // m_fTimeDelayOnItemChange holds a Time.time deadline and is positive while an item
            // change is pending. It is reset to -1 before DelayOnItemChange runs, so each
            // scheduled change fires once.
            if (m_fTimeDelayOnItemChange > 0)
            {
                if ( Time.time > m_fTimeDelayOnItemChange )
                {
                    m_fTimeDelayOnItemChange = -1; 
                    DelayOnItemChange(); 
                }
            }
        }

        /// <summary>
        /// Polls team following, the queued behaviour, the temp bag timer, auto match, world boss
        /// state, the guild dinner panel and blood awake state. The NPC distance check is throttled
        /// to once per second by pushing m_fSecondUpdate one second ahead.
        /// </summary>
        private void FixedUpdate()
        {
            TeamFollowUpdate();
            UpdateNextBehavior();
            UpdateTmpBagRemainTime();
            UserAutoMatchUpdate();
            UpdateWorldBossPK();
            UpdatGuildDinnerInfoPanel();
            UpdateWorldBoss();
            UpdateBloodAwakeState();
            if (m_fSecondUpdate < Time.time)
            {
                ObjManager.Instance.CheckNPCDestance();
                m_fSecondUpdate = Time.time + 1;
            }
        }

        /// <summary>
        /// Advances the curve-driven animation and the camera animation once per frame, after the
        /// base class's late update.
        /// </summary>
        public override void LateUpdate()
        {
            base.LateUpdate();

            m_AnimCurvePlayer.UpdateAnim();
            m_CameraAnimation.Update();
        }

        /// <summary>
        /// NextBehav and NextDest queue one action for UpdateNextBehavior. NextDest is read only
        /// for MOVE.
        /// </summary>
        public NextBehavior NextBehav { get; set; }
        public Vector3 NextDest { get; set; }

        /// <summary>
        /// Casts the skill queued in m_SkillCore.NextSkillId. It fails when there is no skill core,
        /// when the id is -1 or -2, or when a running skill cannot be broken. On success the
        /// current skill is broken first, and the id is reset to -1 so the queued skill is cast
        /// once.
        /// </summary>
        private bool TryUseNextSkill()
        {
            if (m_SkillCore == null)
                return false;

            if (m_SkillCore.NextSkillId == -1 || SkillCore.NextSkillId == -2)
                return false;

            if (m_SkillCore.IsUsingSkill &&
                !m_SkillCore.CanBreakAutoRepeatSkill)
                return false;

            m_SkillCore.BreakCurSkill();
            UseSkillOpt(m_SkillCore.NextSkillId);
            m_SkillCore.NextSkillId = -1;
            return true;
        }

        /// <summary>
        /// Only breaks the current skill so the newly selected target can be engaged. It fails
        /// under the same unbreakable-skill rule as TryUseNextSkill.
        /// </summary>
        private bool TrySwitchTarget()
        {
            if (m_SkillCore == null)
                return false;

            if (m_SkillCore.IsUsingSkill &&
                !m_SkillCore.CanBreakAutoRepeatSkill)
                return false;

            m_SkillCore.BreakCurSkill();

            return true;
        }


        /// <summary>
        /// Each case clears NextBehav only when its action succeeds, so a blocked move, skill or
        /// switch is retried on every FixedUpdate call until it goes through.
        /// </summary>
        private void UpdateNextBehavior()
        {
            switch (NextBehav)
            {
                case NextBehavior.MOVE:
                    {
                        if (IsCanOperate_Move())
                        {
                            RequestMoveTo(NextDest);
                            NextBehav = NextBehavior.NONE;
                        }
                    }
                    break;
                case NextBehavior.SKILL:
                    {
                        if (TryUseNextSkill())
                        {
                            NextBehav = NextBehavior.NONE;
                        }
                    }
                    break;
                case NextBehavior.SWITCH:
                    {
                        if (TrySwitchTarget())
                        {
                            NextBehav = NextBehavior.NONE;
                        }
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
        }

        public void ShowPlayerLevelUpLabel(int level)
        {
            // The coroutine runs on the shared StartCoroutineManager runner, not on this
            // component.
            StartCoroutineManager.inst.StartCoroutine(ShowLevelUpLabel(level));
        }

        /// <summary>
        /// Waits 0.1 seconds plus the configured level-up effect delay. Levels at or above the
        /// NEIGONGCAOYUAN_EXP_DIE_OPEN value get the GT_LEVELUPSPE150 effect and lower levels get
        /// GT_LEVELUP. The label UI opens after the effect starts.
        /// </summary>
        private IEnumerator ShowLevelUpLabel(int level)
        {
            yield return new WaitForSeconds(0.1f);
            yield return new WaitForSeconds(GameManager.gameManager.PlayerDataPool.LevelUpEffectShowDelayTime);

            if (level >= (int)EXP_LIMIT_TYPE.NEIGONGCAOYUAN_EXP_DIE_OPEN)
            {
                PlayEffect((int)EGT.GT_LEVELUPSPE150);
            }
            else
            {
                PlayEffect((int)EGT.GT_LEVELUP);
            }

            UIManager.ShowUI(UIInfo.LevelUpLabel, LevelUpLabelLogic.OnShowUI, false);
        }

        /// <summary>
        /// Returns false while loading, without an enabled NavAgent, when the target is under 0.5
        /// units away, or when stoprange covers the whole distance. Otherwise it stops auto search
        /// unless bIsIgnoreAutoSearch is set, computes a path, starts the local move, sends the
        /// path and returns true. Example: distance 3 with stoprange 2 leaves 1 and proceeds;
        /// stoprange 3.5 gives -0.5 and returns false.
        /// </summary>
        public bool RequestMoveTo(Vector3 targetPos, float stoprange = 0f, bool bIsIgnoreAutoSearch = false, bool isJoyStick = false, GameObject vTarget = null)
        {
            if (LoadingWindow.IsLoading || null == NavAgent || !NavAgent.enabled)
            {
                Debug.Log("### RequestMoveTo " + gameObject.name + " " + (null != NavAgent ? string.Format("{0}", NavAgent.enabled) : "null"));
                return false;
            }

            if (!bIsIgnoreAutoSearch && GameManager.gameManager.AutoSearch != null && GameManager.gameManager.AutoSearch.IsAutoSearching)
            {
     
                GameManager.gameManager.AutoSearch.Stop();
            }

            // Every move request that passes the loading and agent checks cancels a pending entry
            // into auto combat on the main player held by ObjManager.
            ObjManager.GetInstance().MainPlayer.BreakWillEnterAutoCombat();
            float distance = Vector3.Distance(Position, targetPos);

            if (distance < 0.5f)
                return false;

            float stopDistance = distance - stoprange;
            if (stopDistance <= 0f)
                return false;

            CG_MOVE msg = new CG_MOVE();

            // An agent that is off the NavMesh is warped onto the target position before path
            // calculation. The warp result is only logged.
            if ((EnvUtils.IsUnity_Editor() && !NavAgent.isActiveAndEnabled) || !NavAgent.isOnNavMesh) 
            { 
                LogModule.DebugLog(string.Format("### RequestMoveTo aaaaaaaaaaa {0} {1}  {2} {3} {4}", gameObject.name,
                    NavAgent.isOnNavMesh, NavAgent.isActiveAndEnabled, gameObject.transform.position, ServerID));

                if (!NavAgent.isOnNavMesh)
                {
                    bool bSuccess = NavAgent.Warp(targetPos);
                    Debug.LogError(string.Format("### {0} warp {1}", gameObject.name, bSuccess));
                }
            }

            NavMeshPath path = new NavMeshPath();
            // The agent is enabled just for CalculatePath and then restored to its earlier enabled
            // state.
            bool bIsAgentEnabled = NavAgent.enabled;
            NavAgent.enabled = true;
            NavAgent.CalculatePath(targetPos, path);
            NavAgent.enabled = bIsAgentEnabled;

            // Only the x and z of each corner are sent, and poscount matches the number of entries
            // added to posx and posz. An empty path sends zero corners.
            for (int i = 0; i < path.corners.Length; ++i)
            {
                Vector3 pos = path.corners[i];
                msg.posx.Add(pos.x);
                msg.posz.Add(pos.z);
            }

            msg.poscount = path.corners.Length;
            msg.SceneId = GameManager.Instance.PlayerDataPool.CurSceneClassId;
            msg.SceneInstId = GameManager.Instance.PlayerDataPool.CurSceneInstId;

            msg.stoprange = stoprange;

            // The local MoveTo runs before the message is sent, so the player starts moving
            // without waiting for a server reply.
            MoveTo(targetPos, vTarget, stoprange);
            NetworkSystem.Instance.SendMessage(msg);
            return true;
        }
        
        /// <summary>
        /// Runs each frame while walking and does nothing when flying or idle. It stops on arrival,
        /// plays throttled footsteps, follows a moving target object, and starts combat when a
        /// hostile or neutral selected target comes into skill range.
        /// </summary>
        protected override void UpdateTargetMove()
        {
            if (IsFlying)
                return;

            if (!IsMoving)
                return;

            float distance = Vector3.Distance(Position, VecTargetPos);
            // Arrival means being within StopRange or within 0.01 units. The rest of the method
            // still runs in this frame after the stop request.
            if (distance <= StopRange || distance <= 0.01f)
            {
                RequestStopMove(false);
            }
            
            if (!IsOnMount())
            {
                // The footstep sound plays at most every 0.5 seconds and never while mounted.
                if (Time.time - m_fPlaySoundTime > 0.5f)
                {
                    //播放脚步
                    GameManager.gameManager.SoundManager.PlaySoundEffect(30001);
                    m_fPlaySoundTime = Time.time;
                }
            }
            
            if (null != MoveTarget && null != m_moveTargetTrans)
            {
                // Every 0.5 seconds, if the followed object's local position is more than 0.1
                // units from the agent's destination, a new request re-paths to it with the same
                // stop range and target.
                if (Time.time - m_fLastCheckTargetMove > 0.5f)
                {
                    m_fLastCheckTargetMove = Time.time;
                    float fDistancec = Vector3.Distance(NavAgent.destination, m_moveTargetTrans.localPosition);
                    if (fDistancec > 0.1f && IsCanOperate_Move())
                    {
                        RequestMoveTo(m_moveTargetTrans.localPosition, StopRange, false, false, MoveTarget);
                    }
                }
            }

            // With an enemy or neutral target and a chosen skill, combat starts once the 2D
            // distance is within the skill radius plus the target's logic radius, with a floor of
            // 1. Example: radius 2 plus logic radius 0.5 gives 2.5; radius 0.5 with no logic
            // radius gives 1. OnEnterCombat runs at most once per 0.1 seconds.
            if (SelectTarget != null)
            {
                if (Reputation.IsEnemy(SelectTarget) || Reputation.IsNeutral(SelectTarget))
                {
                    if (m_SkillCore != null && !m_SkillCore.IsUsingSkill && CurUseSkillId != -1)
                    {
                        Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(CurUseSkillId);
                        if (skillData != null)
                        {
                            float dis = MyUtility.GetDistance2D(Position, SelectTarget.Position);

                            Tab_RoleBaseAttr objRoleBase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(SelectTarget.BaseAttr.RoleBaseID);
                            float targetObjRadius = skillData.Radius;
                            if (objRoleBase != null && objRoleBase.LogicRadius > 0.0f)
                                targetObjRadius += objRoleBase.LogicRadius;

                            if (dis <= Math.Max(targetObjRadius, 1))
                            {
                                if (Time.time - m_fLastCheckUseSkill > 0.1f)
                                {
                                    m_fLastCheckUseSkill = Time.time;
                                    OnEnterCombat(SelectTarget);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Idle recreation animations play only out of combat, with no animation state set, and not
        /// while riding a team ship as a non-leader. They also wait until m_RecStartTime plus
        /// m_RecDuration has passed.
        /// </summary>
        protected override bool CanPlayRecreationAnimation()
        {
            if (CombatState != ECombatState.None)
            {
                return false;
            }
            if (CurObjAnimState != GameDefine_Globe.OBJ_ANIMSTATE.STATE_NULL)
            {
                return false;
            }
            if (!IsTeamLeader() && IsInTeamShip())
            {
                return false;
            }

            if (m_RecStartTime + m_RecDuration >= Time.time)
            {
                return false;
            }
			
            return true;
        }

        public override void SetLingGangValueCDState(bool bState)
        {
            // Event_LingGangValueChange fires after the base has updated the CD state, so
            // listeners see the new state.
            base.SetLingGangValueCDState(bState);
            CEventManager.Instance.FireEvent(EEventType.Event_LingGangValueChange);
        }

        #region OptTransmit

        /// <summary>
        /// Sends a scene change request once IsCanTransmit(object) accepts it. Before sending, it
        /// flags the world transport as requested (OnPlayerEnterScene clears the flag) and keeps
        /// the message in m_ChangeSceneMsg. It also cancels movement, telling CancelAllMoveOpt
        /// whether this is an auto-search transfer, stops the wing effect, and unregisters the
        /// joystick-drag and last-shot handlers.
        /// </summary>
        public void ChangeScene(object msg)
        {
            int nTargetSceneId = -1;
            if (msg is CG_AutoSearchChangeScene)
            {
                nTargetSceneId = ((CG_AutoSearchChangeScene) msg).SceneId;
            }
            if (msg is CG_WorldTrans)
            {
                nTargetSceneId = ((CG_WorldTrans) msg).SceneId;
            }
            if (msg is CG_ChangeSceneMirror)
            {
                //传送镜像地图
                nTargetSceneId = ((CG_ChangeSceneMirror)msg).SceneInstId;
            }

			if (!IsCanTransmit(msg))
            {
                return;
            }
            
            GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans = true;            
            m_ChangeSceneMsg = msg;
            CancelAllMoveOpt(IsAutoSearchTransmit(msg));
            StopWingEffect();

            GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_JoyStickMouseDrag, BreakCombatToPathSearch);
            GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_OnLastShotFinish, OnLastShotFinish);
            NetworkSystem.Instance.SendMessage(msg);
        }

        /// <summary>
        /// Handler for the last-shot event, which ChangeScene unregisters. It restores the main UI
        /// and releases the camera except in destiny copy scenes. It then turns off the Animator
        /// and the radial blur on the main camera when they are present.
        /// </summary>
        private void OnLastShotFinish()
        {
            UIManager.ShowMainUI();
            
            if (!GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(
                GameManager.gameManager.RunningScene))
            {
                CameraLogic.Instance.IsCameraMoving = false;
            }
            
            //关闭最后一击动画（玩家死亡待复活的时候播该动画会警告报错）
            Animator animator = GameManager.gameManager.ActiveScene.MainCamera.GetComponent<Animator>();
            if (animator != null)
            {
                animator.enabled = false;
            }
            
            //关闭径向模糊效果
            ImageEffect_RadialBlur radialBlur = GameManager.gameManager.ActiveScene.MainCamera.GetComponent<ImageEffect_RadialBlur>();
            if (radialBlur != null)
            {
                radialBlur.enabled = false;
            }
        }
        
        /// <summary>
        /// Rejects dead players and flying players who cannot use fly operations. Auto-search and
        /// world transport messages must name a scene with a table row. Mirror messages skip the
        /// scene pairing rule. All other messages go through CanGotoScene, using -1 as the id for
        /// unrecognised message types.
        /// </summary>
        private bool IsCanTransmit(object msg)
        {
            if (IsDie())
            {
                return false;
            }
            if (IsFlying && !IsCanFlyOperate)
            {
                return false;
            }
            
            int nTargetSceneId = -1;
            if (msg is CG_AutoSearchChangeScene)
            {
                nTargetSceneId = ((CG_AutoSearchChangeScene)msg).SceneId;
                Tab_SceneClass SceneRow = DataInstance<Tab_SceneClass>.Instance.GetDataById(nTargetSceneId);
                if (null == SceneRow)
                    return false;
            }
            if (msg is CG_WorldTrans)
            {
                nTargetSceneId = ((CG_WorldTrans)msg).SceneId;
                Tab_SceneClass SceneRow = DataInstance<Tab_SceneClass>.Instance.GetDataById(nTargetSceneId);
                if (null == SceneRow)
                    return false;
            }
            if (msg is CG_ChangeSceneMirror)
            {
                //传送镜像地图
                
            }
            else
            {
                if (!CanGotoScene(nTargetSceneId))
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// The camera is locked unless FinishSpecMission is set. The loading effect UI opens with
        /// OnLoadingEffectOk as its callback, and the teleport effect stops.
        /// </summary>
        public void ChangeSceneEffect()
        {
            if( !GameManager.gameManager.PlayerDataPool.FinishSpecMission )
            CameraLogic.Instance.m_bIsLock = true;
            UIManager.ShowUI(UIInfo.LoadingEffect, OnLoadingEffectOk);
            StopEffect((int)EGT.GT_TELEPORT);
        }
        
        /// <summary>
        /// Once the loading effect is up, popups and the TipFuncPer and GetNewModelUI windows
        /// close. With FinishSpecMission set, camera effect 3 runs and the UI mask fades at once
        /// with name boards hidden. Otherwise camera effect 2 runs and RotateToSky flies the player
        /// upward before the fade. Both routes end in OnMainUIMask.
        /// </summary>
        private void OnLoadingEffectOk(bool bSucc, object[] param)
        {
            UIManager.Instance().CloseAllPopUI();
            
            //取消自动寻路
            if (null != UIManager.GetUIByUIInfo(UIInfo.TipFuncPer))
            {
                UIManager.CloseUI(UIInfo.TipFuncPer);
            }
            
            //取消瞬移
            if (null != UIManager.GetUIByUIInfo(UIInfo.GetNewModelUI))
            {
                UIManager.CloseUI(UIInfo.GetNewModelUI);
            }
            
            if(GameManager.gameManager.PlayerDataPool.FinishSpecMission)
            {
                GameManager.gameManager.ShowCameraEffect(3);
                CEventManager.Instance.FireEvent<Action>(EEventType.Event_MainUIMaskFaceOut, OnMainUIMask);
                GameManager.gameManager.ActiveScene.NameBoardRoot.SetActive(false);
            }
            else
            {
                GameManager.gameManager.ShowCameraEffect(2);
                StartCoroutineManager.inst.StartCoroutine(RotateToSky());
            }
        }
        
        /// <summary>
        /// Two timed phases, each driven by fDelay rising from 0 to 1. First the camera pitch
        /// slerps toward 315 degrees at twice deltaTime, about half a second. Then the mask fade
        /// fires, the player turns along the camera's forward, and the camera moves 100 units
        /// forward over about one second.
        /// </summary>
        private IEnumerator RotateToSky()
        {
            float fAngle = 315;
            Transform mainCamTran = Camera.main.transform;
	        Quaternion vQuaternion = mainCamTran.rotation;
            float fDelay = 0;
            while (fDelay < 1)
            {
                fDelay = fDelay + 2 * Time.deltaTime;
                mainCamTran.rotation = Quaternion.Slerp(vQuaternion, Quaternion.Euler(fAngle, mainCamTran.eulerAngles.y, mainCamTran.eulerAngles.z), fDelay);
                yield return new WaitForEndOfFrame();
            }
            
            CEventManager.Instance.FireEvent<Action>(EEventType.Event_MainUIMaskFaceOut, OnMainUIMask);
            
            Vector3 vBegionPosition = mainCamTran.position;
            Vector3 vDir = mainCamTran.forward.normalized;
            Vector3 vDestPosition = vBegionPosition + vDir * 100;
	        fDelay = 0;
            gameObject.transform.LookAt(vDestPosition + vDir * 100);
            if (!IsFlying)
            {
                // The NavAgent is turned off and wings are loaded before the loop below writes
                // Position directly each frame.
                NavAgent.enabled = false;
                LoadWing();
            }
            SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_FLY_TOCLOUD);
            GameManager.gameManager.ActiveScene.NameBoardRoot.SetActive(false);
            StopShadowEffect();
            while (fDelay < 1)
            {
                fDelay = fDelay + 1 * Time.deltaTime;
                mainCamTran.position = Vector3.Lerp(vBegionPosition, vDestPosition, fDelay);
                // The player is placed ahead of the camera. At fDelay 0 it is 2 units forward and
                // 2 units down. At fDelay 1 it is 8 + 2 + 2 = 12 units forward, level with the
                // camera.
                Vector3 vPosition = mainCamTran.position + mainCamTran.forward * fDelay * (8 + 2 * fDelay)  + mainCamTran.forward * 2 + mainCamTran.up * 2 * (fDelay - 1);
                Position = vPosition;
                yield return new WaitForEndOfFrame();
            }
        }
        
        /// <summary>
        /// Passes OnLoadingFaceIn as the callback for the loading face-in event, which continues
        /// the transfer chain.
        /// </summary>
        private void OnMainUIMask()
        {
            //顶上镜头，摆盘UI消失，覆盖下一场景资源
            CEventManager.Instance.FireEvent<EventDelegate.Callback>(EEventType.Event_ShowLoadingFaceIn, OnLoadingFaceIn);
        }

        private void OnLoadingFaceIn()
        {
            // Loads the scene whose id is in CurSceneClassId, so the player data pool must hold
            // the destination id by the time this callback runs.
            LoadingWindow.LoadScene((GameDefine_Globe.SCENE_DEFINE)GameManager.Instance.PlayerDataPool.CurSceneClassId);
        }
        
        /// <summary>
        /// Only CG_AutoSearchChangeScene counts as an auto-search transfer. ChangeScene passes this
        /// result to CancelAllMoveOpt.
        /// </summary>
        public bool IsAutoSearchTransmit(object msg)
        {
            if (msg is CG_AutoSearchChangeScene)
                return true;
            return false;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. Flying without fly operation, a team
        /// ship lock and a dimension mission fail silently. Combat shows tip 10203, and a missing
        /// or non-transmittable current scene shows 10204. A guild league target with no guild
        /// scene instance (-1) shows 14021, and a failed CanGotoScene shows 2003188.
        /// </summary>
        public bool IsCanTransmit(int nTargetSceneId)
        {
            if (IsFlying && !IsCanFlyOperate)
            {
                return false;
            }
            
            if(IsInTeamShipCanNotMove())
            {
                return false;
            }

            if (GameManager.gameManager.MissionManager.IsInDimesionMission())
            {
                return false;
            }
            
            if (CombatState == ECombatState.Combat)
            {
                MessageTipManager.ShowTips(10203);
                return false;
            }

            int nSceneId = GameManager.gameManager.RunningScene;
            Tab_SceneClass SceneRow = DataInstance<Tab_SceneClass>.Instance.GetDataById(nSceneId);
            if (null == SceneRow || SceneRow.CanTransmit == false)
            {
                MessageTipManager.ShowTips(10204);
                return false;
            }

            Tab_SceneClass rowTarget_Scene = DataInstance<Tab_SceneClass>.Instance.GetDataById(nTargetSceneId);
            if (rowTarget_Scene != null && rowTarget_Scene.Type == (int)GameDefine_Globe.SceneType.GUILD_LEAGUE_SCENE)//目标场景为仙盟场景
            {
                if (GameManager.Instance.PlayerDataPool.GuildSceneInstId == -1) 
                {
                    //为在仙盟时没有传送至仙盟场景
                    MessageTipManager.ShowTips(14021); //您当前还未拥有仙盟，无法请求传送
                    return false;
                }
            }

            if (!CanGotoScene(nTargetSceneId))
            {
                MessageTipManager.ShowTips(2003188);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Both the current scene, from CurSceneClassId, and the target need table rows. The
        /// transfer is then allowed only if either scene has NULL_SCENE type, both are SD_AOYUN, or
        /// both ids lie in 1600 to 1610 inclusive. Example: 1603 to 1608 passes; 1603 to 1611 fails
        /// unless one side is NULL_SCENE.
        /// </summary>
        public bool CanGotoScene(int nSceneId)
        {
            int nCurSceneId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
            Tab_SceneClass curScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(nCurSceneId);
            if (null == curScene)
            {
                return false;
            }

            Tab_SceneClass TargetScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(nSceneId);
            if (null == TargetScene)
            {
                return false;
            }

			if (TargetScene.Type == (int)GameDefine_Globe.SceneType.NULL_SCENE)
            {
                return true;
            }
			
            if (curScene.Type == (int)GameDefine_Globe.SceneType.NULL_SCENE)
            {
                return true;
            }

            if (curScene.SceneID == (int)GameDefine_Globe.SCENE_DEFINE.SD_AOYUN && TargetScene.SceneID == (int)GameDefine_Globe.SCENE_DEFINE.SD_AOYUN)
            {
                return true;
            }
            
            //两个都是试炼秘境
            if (curScene.SceneID >= 1600 && curScene.SceneID <= 1610 && TargetScene.SceneID >= 1600 && TargetScene.SceneID <=1610)
            {
                return true;
            }

            return false;
        }
        #endregion       
        
        #region Pose

        public override void PlayPose(Tab_PoseBase vPoseBase)
        {
            // After the base plays the pose, the pose's dictionary text is sent to the server as a
            // main pose chat message.
            base.PlayPose(vPoseBase);
            CG_ChatSendMsg ChatSendMsg = new CG_ChatSendMsg();
            ChatSendMsg.MsgType = (int)ChatMessageType.CMT_MAIN_POSE;
            ChatSendMsg.Message = StrDictionary.GetClientDictionaryString(vPoseBase.TextID);
            NetworkSystem.Instance.SendMessage(ChatSendMsg);
        }

        /// <summary>Offline spawn point: the running scene's entry point, on the terrain.</summary>
        private Vector3 DefaultPosition()
        {
            Tab_SceneClass sceneClass = GameManager.gameManager.m_RunningSceneClass;
            // Uses the entry x and z from the running scene row, or zero when there is no row. The
            // y of 0 is handed to GetTerrainPosition.
            Vector3 pos = sceneClass != null ? new Vector3(sceneClass.Entry_x, 0f, sceneClass.Entry_z) : Vector3.zero;
            return Games.Scene.ActiveScene.GetTerrainPosition(pos);
        }

        /// <summary>
        /// Resets the player for a newly loaded scene. It places the player at the cached server
        /// position when online, or at the scene entry when offline. It ensures the audio listener,
        /// NavAgent, animation and effect components exist, clears flying and wings, copies role
        /// base and server id from the enter-scene cache, and reinitialises the camera and
        /// missions.
        /// </summary>
        public void OnPlayerEnterScene()
        {
            if (GameManager.gameManager.OnLineState)
            {
                Position = ActiveScene.GetTerrainPosition(GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterScenePos);
            }
            else
            {
                Position = DefaultPosition();
            }

            // The AudioListener is added once and reused; each scene only changes whether it is
            // enabled.
            if (null == m_AudioListener)
            {
                m_AudioListener = gameObject.AddComponent<AudioListener>();
            }
            if (GameManager.gameManager.RunningScene == 2) //如果是新手引导场景 取消听同
            {
                m_AudioListener.enabled = false;
            }
            else
            {
                m_AudioListener.enabled = true;
            }

            GameManager.gameManager.ClearNPCSoundPlayedList();

            InitNavAgent();

            if (AnimLogic == null)
                AnimLogic = this.CheckAndAddComp<AnimationLogic>(this);

            if (ObjEffectLogic == null)
                ObjEffectLogic = this.CheckAndAddComp<EffectLogic>(this);

            InitEffect();
            IsFlying = false;
            StopEffect((int) EGT.GT_WING);

            BaseAttr.RoleBaseID = GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneRoleBaseID;
            ServerID = GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneServerID;

            CameraLogic.Instance.Init();

            GameManager.gameManager.MissionManager.OnChangeScene();

            // Clearing m_isRequestWorldTrans ends the transport request that ChangeScene flagged.
            GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans = false; 
            GameManager.gameManager.PlayerDataPool.MiniMapData.ClearShiLiMove();
            
            GameManager.gameManager.PlayerDataPool.HonorData.PopAllNewAchvsAfterLogin();

            // The snow effect event carries true only in SD_BINGPOYUAN.
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_PlaySnowEffectInBingPoYuan, 
                GameManager.gameManager.RunningScene == (int)GameDefine_Globe.SCENE_DEFINE.SD_BINGPOYUAN 
                    ? true 
                    : false);
            
            // A FreeAndPersonBossFlag of 3 or 4 reopens the world boss UI with that value as its
            // parameter, then resets to -1 so it applies to one scene entry. The XingYu quit flag
            // is checked only when the boss flag did not apply. It is cleared before the racing
            // map UI may show.
            if (GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag == 3 || 
                GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag == 4)
            {
                UIManager.ShowUI(UIInfo.WorldBossUI, WorldBossUILogic.OnItemBtnClick, 
                    GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag);
                
                GameManager.gameManager.PlayerDataPool.FreeAndPersonBossFlag = -1;
            }
            else
            {
                if (GameManager.gameManager.PlayerDataPool.IsQuitFromXingYuCopyScene)
                {
                    GameManager.gameManager.PlayerDataPool.IsQuitFromXingYuCopyScene = false;
                    if (!Utils.IsNewTiShen3())
                    {
                       
                        UIManager.ShowUI(UIInfo.RacingMapUINew);
                    }
                }
            }
        }


        /// <summary>
        /// Manual movement drops the chosen skill (-1), auto combat and team following.
        /// </summary>
        public void OnPlayerOptMove()
        {
            CurUseSkillId = -1;
            LeaveAutoCombat();
            LeaveTeamFollow(true);
        }


        /// <summary>
        /// On arrival, an enemy or neutral target with a chosen skill starts combat. Any other NPC
        /// target opens its dialog only when MoveTarget is set, and MoveTarget is then cleared so
        /// the dialog opens once per click-move.
        /// </summary>
        protected override void OnMoveOver()
        {
            if (SelectTarget != null)
            {
                if (Reputation.IsEnemy(SelectTarget) ||
                   Reputation.IsNeutral(SelectTarget))
                {
                    if (m_SkillCore != null && !m_SkillCore.IsUsingSkill && CurUseSkillId != -1)
                    {
                        OnEnterCombat(SelectTarget);
                    }
                }
                else
                {
                    if (SelectTarget is Obj_NPC)
                    {
                        if (MoveTarget != null)
                        {
                            DialogCore.GetInstance().ShowNpcDialog(SelectTarget as Obj_NPC);
                            MoveTarget = null;
                        }
                    }
                }
            }
        }
        #endregion
        
        #region OperOtherObject

        /// <summary>
        /// Ignores null, destroyed, bound and dead NPC targets, as well as bot and heart-skill
        /// roles. Only neutral non-player targets get a reaction: far ones are walked to, flying
        /// players get tip 11208, and near ones are faced, with NPCs also opening a dialog. Every
        /// accepted selection leaves team follow and reports the target to the server.
        /// </summary>
        public void OnSelectTarget(Obj_Character targetObj, bool isMoveAgainSelect = true)
        {
            if (IsDie() ||!DialogCore.Instance.IsShow)
                return;

            if (targetObj == null)
            {
                return;
            }
            
            if (!targetObj.gameObject)
            {
                return;
            }

            if (targetObj.IsInBind)
            {
                return;
            }

            if (targetObj.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
            {
                if (targetObj.IsDie())
                    return;
            }

            Tab_RoleBaseAttr roledata = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(targetObj.BaseAttr.RoleBaseID);
            if (roledata != null)
            {
                if (roledata.NpcType == (int)NPCType.NT_BOT || roledata.NpcType == (int)NPCType.NT_HEARTSKILL)
                {
                    return;
                }
            }


            // Ordinary targets count as near within 3 units and are approached to 2. Altar NPCs
            // use 15 and 14. Example: an NPC 10 units away is walked to, while an altar NPC at
            // that distance is handled in place.
            float MaxDistance = 3f;
            float StopRange = 2f;
            Obj_NPC NPC = targetObj as Obj_NPC;
            if (NPC != null
                && NPC.NPCType == NPCType.NT_ALTAR_NPC)
            {
                MaxDistance = 15;
                StopRange = 14;
            }

            SelectTarget = targetObj;

            if (isMoveAgainSelect)
            {
                if (Reputation.GetObjReputionType(SelectTarget, -1, -1, -1) == CharacterDefine.REPUTATION_TYPE.REPUTATION_NEUTRAL &&
                targetObj.ObjType != GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                {
                    // On the ground the distance is measured in 2D. While flying, full 3D distance
                    // is used and no move is requested.
                    if (!IsFlying && MyUtility.GetDistance2D(ObjTransform.position, targetObj.ObjTransform.position) > MaxDistance)
                    {
                        if (IsCanOperate_Move())
                        {
                            RequestMoveTo(targetObj.ObjTransform.position, StopRange);
                            LeaveAutoCombat();
                            // MoveTarget is set after the move request so UpdateTargetMove can
                            // follow the object and OnMoveOver can open its dialog on arrival.
                            MoveTarget = targetObj.gameObject;
                        }
                    }
                    else if (IsFlying && Vector3.Distance(ObjTransform.position, targetObj.ObjTransform.position) > MaxDistance)
                    {
                        MessageTipManager.ShowTips(11208);
                    }
                    else
                    {
                        if (targetObj is Obj_NPC && Time.time > ShowDialogInterval)
                        {
                            DialogCore.GetInstance().ShowNpcDialog(targetObj as Obj_NPC);
                        }
                        FaceTo(targetObj.ObjTransform.position);
                        RequestStopMove();
                    }
                }
            }
            LeaveTeamFollow(true);

            CG_SelectTarget msg = new CG_SelectTarget();
            msg.ObjId = targetObj.ServerID;
            NetworkSystem.Instance.SendMessage(msg);

            // Under auto combat a SWITCH is queued, so UpdateNextBehavior breaks the current skill
            // once it is breakable.
            if( GameManager.gameManager.IsAutoCombat )
            {
                NextBehav = NextBehavior.SWITCH;
            }
        }

        #endregion
    }
}
