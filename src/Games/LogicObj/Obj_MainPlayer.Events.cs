/*
 * Handles the main player's reactions to game events. When the selected target changes, the old
 * target's selection effects are cleared and the new target gets an effect and a target frame.
 * Attribute notices (level, force, PK mode) trigger a sound, the mission level-up hook or a
 * recolouring of other players' name boards. Death, corpse and relife drive the relive UI,
 * movement cancelling and a stage-end analytics event. Item use enters through UseItem, which
 * branches on the item's table UseLogicId and usually ends in SendUseItemMsg, the one method here
 * that runs CheckUseItem and sends CG_USE_ITEM. UseItemCreateBuff stores the item guid in
 * m_lCharmItemGuid, which the charm reset and strengthen requests read later.
 */
using Common;
using Games.GlobeDefine;
using Games.ImpactModle;
using Games.Item;
using Games.Mission;
using Games.Scene;
using Shark;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Games.LogicObj
{
    public partial class Obj_MainPlayer : Obj_OtherPlayer
    {
        /// <summary>
        /// Tears down the visuals of the old target first, then picks an effect id and a target
        /// frame for the new one. Either argument may be null: a null old target skips cleanup, and
        /// a null new target closes both frames.
        /// </summary>
        private void OnSelectTargetChange(Obj_Character objOld, Obj_Character objNew)
        {
            // The Unity object test also fails for a destroyed GameObject, so a target that was
            // destroyed gets no cleanup calls.
            if (null != objOld && objOld.gameObject)
            {
                if (objOld is Obj_NPC)
                {
                    Obj_NPC npc = objOld as Obj_NPC;
                    // Name boards are only closed when the selection really moves to another
                    // object; reselecting the same NPC keeps its board open.
                    if (objOld != objNew)
                    {
                        // A friendly NPC keeps its board. For any other NPC the board stays only
                        // when the head info is shown but its label is hidden, or when the label
                        // is shown and InXianTaiFuBen is true. A missing or hidden head info
                        // closes it.
                        if (!Reputation.IsFriend(objOld))
                        {
                            if (npc.NPCHeadInfo != null && npc.NPCHeadInfo.gameObject.activeSelf)
                            {
                                if (npc.NPCHeadInfo.m_LabelName.gameObject.activeSelf)
                                {
                                    if (!npc.NPCHeadInfo.InXianTaiFuBen()) objOld.CloseNameBoard(false);
                                }
                            }
                            else
                            {
                                objOld.CloseNameBoard(false);
                            }
                        }
                        // 修改npc主城关闭
                        if (npc.ModelID == 81119 || npc.ModelID == 81120)
                        {
                            // For these two model ids the board is closed even when the NPC is
                            // friendly, but only when both the head info and its label are
                            // visible.
                            if (npc.NPCHeadInfo != null && npc.NPCHeadInfo.gameObject.activeSelf)
                            {
                                if (npc.NPCHeadInfo.m_LabelName.gameObject.activeSelf)
                                {
                                    objOld.CloseNameBoard(false);
                                }
                            }
                        }
                    }
                    // The three effects cleared here are the ones the branch below can give an
                    // NPC. They are cleared even when the same NPC is selected again, so its
                    // effect can be played fresh.
                    objOld.StopEffect(301, true);
                    objOld.StopEffect(304, true);
                    objOld.StopEffect(410, true);
                }
                else
                {
                    // The only effects the branch below gives a non-NPC target are 305 and 301, so
                    // only those two are stopped.
                    SelectTarget.StopEffect(305, true);
                    SelectTarget.StopEffect(301, true);
                }
            }
            if (null == objNew)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_CloseTargetInfoBoard_Player);
                CEventManager.Instance.FireEvent(EEventType.Event_CloseTargetBossBoard);
            }
            if (null != objNew)
            {
                // 301 is the fallback for object types not matched below, and for NPCs that are
                // neither friend, neutral nor enemy.
                int nEffectID = 301;

                if (objNew.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                {
                    // Other players get 305 when they are friendly, neutral or friendly under the
                    // QingXuan check, and 301 otherwise.
                    if (Reputation.IsFriend(objNew) || Reputation.IsNeutral(objNew) || Reputation.IsFriendInQingXuan(objNew))
                    {
                        nEffectID = 305;
                    }
                    else
                    {
                        nEffectID = 301;
                    }
                }

                if (objNew.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                {
                    if (Reputation.IsFriend(objNew) || Reputation.IsNeutral(objNew))
                    {
                        Obj_NPC npc = objNew as Obj_NPC;
                        // Friendly or neutral NPCs get 304, whether they are traps or plain NPCs,
                        // except the two listed model ids, which get 410. Example: a neutral NPC
                        // with model 81120 gets 410.
                        if (npc != null && npc.NPCType == NPCType.TRAP)
                        {
                            nEffectID = 304;
                        }
                        // 修改主城npc显示问题
                        else if (npc != null && (npc.ModelID == 81119 || npc.ModelID == 81120))
                        {
                            nEffectID = 410;
                        }
                        else
                            nEffectID = 304;
                    }
                    else if (Reputation.IsEnemy(objNew))
                    {
                        nEffectID = 301;
                    }
                }

                if (objNew.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                {
                    // Selecting the main player itself stops here, after the old target was
                    // already cleaned up, so no frame, name board or effect is shown.
                    return;
                }

                // The target frame: a player's board (203) for another player, the monster's
                // board (219) for an NPC or a monster.
                bool isPlayer = objNew.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER;
                // The frame of the other kind is closed before the right one is shown, so only one
                // target frame is open. Example: moving from a player to a monster closes the
                // player info board and shows the boss board.
                CEventManager.Instance.FireEvent(isPlayer ? EEventType.Event_CloseTargetBossBoard : EEventType.Event_CloseTargetInfoBoard_Player);
                CEventManager.Instance.FireEvent(isPlayer ? EEventType.Event_ShowTargetInfoBoard_Player : EEventType.Event_ShowTargetBossBoard);

                Obj_NPC npcTemp = objNew as Obj_NPC;
                // Every target except trap and transmitter NPCs gets its name board reset; non-NPC
                // targets pass because the cast gives null.
                if (npcTemp == null || (npcTemp.NPCType != NPCType.TRAP && npcTemp.NPCType != NPCType.TRANSMITTER))
                {
                    objNew.ResetNameBoard();
                }
                objNew.PlayEffect(nEffectID, null, null, 1f);
                // The focus-change event is fired last, after the name board and effect of the new
                // target are in place.
                CEventManager.Instance.FireEvent(EEventType.Event_OnFocusTargetChange, (Action)null);
            }
        }

        #region 属性通知
        /// <summary>
        /// These notice overrides have empty bodies and do not call the base implementation.
        /// </summary>
        public override void OptHPChange()
        {
        }
        public override void OptMPChange()
        {
        }
        public override void OptXPChange()
        {
        }
        protected override void OnVipCostChange()
        {
            base.OnVipCostChange();
        }

        /// <summary>
        /// m_lastLevel of zero or below means no level has been seen yet. The first call only
        /// records the level, so the initial load plays no sound and does not reach the mission
        /// level-up hook.
        /// </summary>
        public override void OptLevelChange()
        {
            if (m_lastLevel <= 0)
            {
                this.m_lastLevel = this.BaseAttr.Level;
                return;
            }

            // An unchanged level returns. A jump of several levels at once still plays the sound
            // and calls OnLevelUp a single time. Example: 30 to 33 stores 33 and notifies once.
            if (this.m_lastLevel == this.BaseAttr.Level) return;

            GameManager.gameManager.SoundManager.PlaySoundEffect(69, 1f);

            this.m_lastLevel = this.BaseAttr.Level;
            GameManager.gameManager.MissionManager.OnLevelUp();
        }
        public override void OptHeadPicChange()
        {
        }

        public override void OptNameChange()
        {
        }
        public override void OnExpChange()
        {
        }

        public void OnOffLineExpChange()
        {
        }

        /// <summary>
        /// After the base handling, every pooled other player has SetNameBoardColor run again, so
        /// their boards are recomputed against the main player's new value.
        /// </summary>
        public override void OptForceChange()
        {
            base.OptForceChange();

            System.Collections.Generic.List<Obj> ObjPools = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            for (int i = 0; i < ObjPools.Count; i++)
            {
                // The type tag and the cast are both checked; an object tagged as another player
                // that is not an Obj_OtherPlayer is skipped.
                if (null != ObjPools[i] && ObjPools[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                {
                    Obj_OtherPlayer tempObj = ObjPools[i] as Obj_OtherPlayer;
                    if (null != tempObj)
                    {
                        tempObj.SetNameBoardColor();
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Returns true whatever happens. The Relive UI is opened only when the scene allows it and
        /// no LoadingEffect UI is present, and the main UI is closed in the show callback.
        /// </summary>
        public override bool OnCorpse()
        {
            base.OnCorpse();
            if (CheckOpenReliveUI())
            {
                GameObject ReliveGo = UIManager.GetUIByUIInfo(UIInfo.LoadingEffect);
                if (ReliveGo == null)
                {
                    UIManager.ShowUI(UIInfo.Relive, (bool bSuccess, object[] param) =>
                    {
                        UIManager.CloseMainUI();
                    });
                    UIManager.CloseAllTipUI();
                }
                // The guard keeps function event 0 from being queued twice when both this and
                // OpenReliveUI run.
                if (!GameManager.gameManager.FuncEventManager.IsContainsCurList(0))
                {
                    GameManager.gameManager.FuncEventManager.AddCacheEventQueue(0);
                }                
            }
            return true;
        }
        /// <summary>
        /// Returns false when the player is already dead, so repeated death notices do not restart
        /// the relive timer or resend analytics; every other path returns true.
        /// </summary>
        public override bool OnDie(bool bAttack, bool bCanPlayDeathAnim = true, float attackFlyRange = 0, int attackFlyTime = 0)
        {
            if (IsDie())
                return false;
            base.OnDie(bAttack, bCanPlayDeathAnim);

            //停止自动搜索
            if (GameManager.gameManager.AutoSearch != null)
            {
                GameManager.gameManager.AutoSearch.Stop();
            }
             
            // The relive UI is not opened at once: OpenReliveUI waits one second and checks that
            // the player is still dead.
            if (CheckOpenReliveUI())            
                StartCoroutineManager.inst.StartCoroutine(OpenReliveUI());            
            // The pending world-transfer request flag is cleared on death, relife and reconnect.
            GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans = false;

            CancelAllMoveOpt();
            GameManager.Instance.ReleaseTouch();
            LogModule.DebugLog(GameManager.gameManager.RunningScene);
            Tab_SceneClass SceneTypeTable = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
            // Scene class type 0 sends no analytics. For other types, a scene listed in the world
            // boss table sends one EventStageEnd and returns before the copy-scene table is
            // checked, so a scene in both tables reports once.
            if (SceneTypeTable.Type > 0)
            {
                List<Tab_WorldBoss> dList = DataInstance<Tab_WorldBoss>.Instance.ListData;                
                
                for (int i = 0; i < dList.Count; i++)
                {
                    if (dList[i].SceneID == GameManager.gameManager.RunningScene)
                    {
                        // All values are written as strings; the stage status is the text "3" and
                        // the stage id is the running scene id as text.
                        var jd = ChanConnector.GetJsonData();
                        jd["event_type"] = "EventStageEnd";
                        jd["StageID"] = "" + GameManager.gameManager.RunningScene;
                        jd["StageStatus"] ="" + 3;
                        SdkEvent.Dot(jd);
                        return true;
                    }
                }
                List<Tab_CopySceneLimit> datas = DataInstance<Tab_CopySceneLimit>.Instance.ListData; ;
                for (int j = 0; j < datas.Count; j++)
                {
                    if (datas[j].SceneId == GameManager.gameManager.RunningScene)
                    {
                        var jd = ChanConnector.GetJsonData();
                        jd["event_type"] = "EventStageEnd";
                        jd["StageID"] = "" + GameManager.gameManager.RunningScene;
                        jd["StageStatus"] = "" + 3;
                        SdkEvent.Dot(jd);
                        return true;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true. Re-enters auto combat only when m_AutoCombatRelive is set, then closes the
        /// relife UI and pops any pending copy-scene end message.
        /// </summary>
        public override bool OnRelife()
        {
            base.OnRelife();
            GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans = false;
            if(m_AutoCombatRelive)
            {
                EnterAutoCombat();
            }
            CEventManager.Instance.FireEvent(EEventType.Event_CloseRelifeUI, (Action)null);
            CEventManager.Instance.FireEvent<int>(EEventType.Event_FindEventUnit, 0, (Action)null);
            GameManager.gameManager.PlayerDataPool.CopySceneEndData.PopCopySceneEndMsg();
            return true;
        }

        /// <summary>
        /// Same recolouring pass as OptForceChange, run after a PK mode change.
        /// </summary>
        public override void OptChangPKModle()
        {
            base.OptChangPKModle();
            System.Collections.Generic.List<Obj> ObjPools = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            for (int i = 0; i < ObjPools.Count; i++)
            {
                if (null != ObjPools[i] && ObjPools[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                {
                    Obj_OtherPlayer tempObj = ObjPools[i] as Obj_OtherPlayer;
                    if (null != tempObj)
                    {
                        tempObj.SetNameBoardColor();
                    }
                }
            }
        }

        public void OnPlayStoryOver(int storyID)
        {
        }

        public void OnMissionPlayAnimation(int missionId)
        {
        }

        #region 副本事件

        private void OnOpenCopySceneOK()
        {
        }

        #endregion

        public void OnRealmLevelChange()
        {
        }

        public void OnItemChange()
        {
            // Only records a deadline half a second ahead. Each call overwrites it, so a burst of
            // item changes moves the deadline to 0.5 s after the last one.
            m_fTimeDelayOnItemChange = Time.time + 0.5f;
        }

        /// <summary>
        /// Refreshes every system that depends on the bag. The data owners (missions, realm, wings)
        /// are updated before the UI events and the red point check that read them.
        /// </summary>
        private void DelayOnItemChange()
        {
            GameManager.gameManager.MissionManager.OnItemChange();
            GameManager.gameManager.PlayerDataPool.RealmData.OnItemChange();
            GameManager.gameManager.PlayerDataPool.WingData.OnItemChange();
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateQuickCompoundMaterialInfo);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateCompoundMaterial);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateNeedItemInformation);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAllGift);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAuctionBackPack);
            CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateholeByInsertStone, 0);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateEquipByInsertStone);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdatePkState);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateBloodRed);
            GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();

            //更新宠物红点

            CEventManager.Instance.FireEvent(EEventType.Event_UpdatePetRedPoint);
            //更新星运红点
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSoulTabRedPoint);
            //更新星象红点
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSky);

            //更新功能开启红点
            CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateAvatarRedPoint);                       
        }

        public void OnSkillChange()
        {
            GameManager.gameManager.PlayerDataPool.SkillRedPointManager.OnItemChange();
        }

        /// <summary>
        /// In the guild battle scene the relive UI is refused before the battle begins or once the
        /// battle end UI is shown. Elsewhere the scene table's CanShowDeathUI decides, and a
        /// missing row gives false.
        /// </summary>
        public bool CheckOpenReliveUI()
        {
            if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == Convert.ToInt32(GameSceneEnum.GameScene_GuildBattle))
            {
                if (GameManager.gameManager.GuildManager.GuildBattle.IsGuildBattleBegin == false || UIManager.GetUIByUIInfo(UIInfo.GuildBattleEndUI) != null)
                {
                    return false;
                }
            }
            Tab_SceneClass sceneTypeTable = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);

            if (sceneTypeTable != null)
                return sceneTypeTable.CanShowDeathUI;
            else
                return false;
        }

        /// <summary>
        /// After one second, does nothing if the player relived during the wait. Unlike OnCorpse,
        /// it closes the main UI even when the LoadingEffect UI blocks the Relive UI.
        /// </summary>
        System.Collections.IEnumerator OpenReliveUI()
        {
            yield return new WaitForSeconds(1f);
            if (IsDie())
            {
                GameObject ReliveGo = UIManager.GetUIByUIInfo(UIInfo.LoadingEffect);
                if (ReliveGo == null)
                {
                    UIManager.ShowUI(UIInfo.Relive);
                    UIManager.CloseAllTipUI();
                }
                if (!GameManager.gameManager.FuncEventManager.IsContainsCurList(0))
                {
                    GameManager.gameManager.FuncEventManager.AddCacheEventQueue(0);
                }
                UIManager.CloseMainUI();
            }
        }

        /// <summary>
        /// Copies the main player's live stats into its own TeamMemberUnit. Model, weapon, colours,
        /// stars, wing and hair are copied only when nNeedToChangeModel is set, and listeners get
        /// the guid and that flag. Nothing happens outside a team or without a member record.
        /// </summary>
        public void UpdatePlayerTeamInfo(bool nNeedToChangeModel = false)
        {            
            if (!IsInTeam())
                return;
            long guid = this.GUID;
            TeamMemberUnit member = this.TeamManager.GetMemberByGuid(guid);
            if (null == member)
            {
                return;
            }

            member.Level = m_playDataTool.MainPlayerBaseAttr.Level;
            member.Viplvl = m_playDataTool.VipLvl;
            member.Realm = (int)m_playDataTool.MainPlayerBaseAttr.BigLevel;
            member.Online = true;
            member.CurHp = m_playDataTool.AttrData.CurHp;
            member.MaxHp = m_playDataTool.AttrData.MaxHP;
            member.SceneClassId = m_playDataTool.CurSceneClassId;
            member.SceneInstId = m_playDataTool.CurSceneInstId;
            member.QQDaWanKaInfo = GameManager.gameManager.PlayerDataPool.QQGameData.QQDataWanKaInfo;
            if (nNeedToChangeModel)
            {
                member.ModelId = this.ModelID;
                member.WeaponId = this.CurWeaponModelID;
                member.AvatarColorInfo = this.AvatarColorInfos;
                member.StarCount = m_playDataTool.EquipPack.GetEquipStarCount();
                member.WingId = m_playDataTool.WingData.WingId;
                member.HairId = this.CurHairModelID;
            }            
            CEventManager.Instance.FireEvent<long, bool>(EEventType.Event_UpdateTeamMemberInfo, guid, nNeedToChangeModel);
        }

        /// <summary>
        /// Overwrites the member's face data only when final face data exists, so a null value
        /// never clears what the member already has. Unlike UpdatePlayerTeamInfo, it fires no
        /// event.
        /// </summary>
        public void UpdatePlayerTeamFaceInfo()
        {            
            if (!IsInTeam())
                return;
            long guid = this.GUID;
            TeamMemberUnit member = this.TeamManager.GetMemberByGuid(guid);
            if (null == member)
            {
                return;
            }
            if(GameManager.gameManager.PlayerDataPool.KneadFaceData.m_KneadfaceFinalData != null)
            {
                member.KneadfaceFinalData = GameManager.gameManager.PlayerDataPool.KneadFaceData.m_KneadfaceFinalData;
            }
        }

        /// <summary>
        /// Being mounted already returns true, which lets AskRideMount(false) reach the dismount
        /// request. The checks run in order: team ship (tip 1063), combat limit (tip 2423), stun,
        /// frozen or imprisoned (no tip), blood awakening (tip 3421), casting a skill (no tip).
        /// bShowTips false silences every tip.
        /// </summary>
        public bool CanRideMount(bool bShowTips = true)
        {
            if (IsOnMount()) return true;
            if (IsInTeam() && IsInTeamShip())
            {
                if (bShowTips)
                    MessageTipManager.ShowTips(1063);
                return false;
            }

            if (IsCombatLimit)
            {
                if (bShowTips)
                    MessageTipManager.ShowTips(2423);
                return false;
            }

            if (m_IsStun || m_IsFrozen || IsImprisoned)
            {
                return false;
            }

            // 吸魂血觉醒中不能上坐骑
            if (BloodAwakenId >= 0)
            {
                if (bShowTips)
                    MessageTipManager.ShowTips(3421);
                return false;
            }

            // 使用技能中不能上坐骑
            if (SkillCore.IsUsingSkill)
            {
                return false;
            }
            return true;
        }

        public void AskRideMount(bool ride)
        {
            // Index MountID asks to ride and -1 asks to dismount. The request is sent only when
            // CanRideMount passes, with tips shown.
            if (!CanRideMount()) return;
            CG_PetRideMount_Ask proto = new CG_PetRideMount_Ask();
            proto.Index = ride ? MountID : -1;
            NetworkSystem.Instance.SendMessage(proto);
        }

        #region 自动战斗
        /// <summary>
        /// Releases the joystick and runs the player-move hook. Auto-search data is cleared unless
        /// bAutoSearch is passed.
        /// </summary>
        public void CancelAllMoveOpt(bool bAutoSearch = false, bool bPreChangeScene = false)
        {
            GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_ReleaseJoyStick);
            OnPlayerOptMove();

            if (!bAutoSearch && GameManager.Instance.AutoSearch.IsAutoSearching) GameManager.Instance.AutoSearch.ClearData();

            // Flying and ground movement are handled exclusively. A flying player is reset to fly
            // idle, with the flag passed as false when bPreChangeScene is set.
            if (IsFlyMoving)
                ResetToFlyIdle(!bPreChangeScene);
            else if (IsMoving)
                StopMove(true);
        }

        #endregion

        public void OnReconnect()
        {
            GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans = false;
            // A skill still in progress after reconnecting is broken off, and the progress bar is
            // notified.
            if (IsSkillProgressing)
            {
                SkillCore.BreakCurSkill(false);
                CEventManager.Instance.FireEvent(EEventType.Event_ProgressBarOpenNotify);
            }
        }

        #region 金甲
        /// <summary>
        /// OK handler of the gold armor box: asks for a reset of the charm whose guid
        /// UseItemCreateBuff stored in m_lCharmItemGuid.
        /// </summary>
        private void ResetGodWordCharm()
        {
            CG_ResetGodWordCharm protocol = new CG_ResetGodWordCharm(); 
            protocol.IsResetCharm = true; 
            protocol.ItemGuid = m_lCharmItemGuid; 
            NetworkSystem.Instance.SendMessage(protocol);
        }

        /// <summary>
        /// Cancel handler of the same box: the same request with IsResetCharm false, which asks to
        /// strengthen the stored charm.
        /// </summary>
        private void StrengthGodWordCharm()
        {
            CG_ResetGodWordCharm protocol = new CG_ResetGodWordCharm();
            protocol.IsResetCharm = false;
            protocol.ItemGuid = m_lCharmItemGuid;
            NetworkSystem.Instance.SendMessage(protocol);
        }
        #endregion

        private void UseItemImpactCancel(object param)
        {

        }

        private void UseItemImpaceOK(object param)
        {
            // The box hands back the item given as its parameter. The use is sent with a count of
            // 1 and no confirm flag, whatever count the first call had.
            Games.Item.CItem item = param as Games.Item.CItem;
            if (item != null)
            {
                SendUseItemMsg(item, 1);
            }
        }

        #region item
        public void UseItem(CItem nItem, int nNum = 1, bool bConfirmed = false)
        {
            // Public entry for using an item: it breaks any pending auto-combat entry, then
            // dispatches by the item's use logic.
            BreakWillEnterAutoCombat();
            this.UseItemByUseLogic(nItem, bConfirmed, nNum);
        }

        private void UseItemByUseLogic(CItem vItem, bool bConfirmed, int nNum = 1)
        {
            // A null item or a missing table row is ignored. Each case either opens a UI, shows a
            // tip or ends in SendUseItemMsg, which still applies CheckUseItem.
            if (vItem == null) return;
            Tab_CommonItem nTabCommonItem = vItem.GetCommonItemTab;
            if (nTabCommonItem == null) return;
            switch ((EItemUseLogicId)nTabCommonItem.UseLogicId)
            {
                case EItemUseLogicId.CreateMonster:
                    {
                        UseItemCreateMonster(vItem, nTabCommonItem); // 合成卡
                        break;
                    }
                case EItemUseLogicId.CreateBuff:
                    {
                        UseItemCreateBuff(vItem, nNum, nTabCommonItem); // 金甲符 灵魄符
                        break;
                    }
                case EItemUseLogicId.ChangeMenpai:
                    {
                        UIManager.ShowUI(UIInfo.ChangeMenPaiUI,ChangeMenPaiUILogic.OnShowUI,new object[]{vItem.ItemGuid});
                        break;
                    }
                case EItemUseLogicId.HpItem:
                    {
                        // HP items need a scene that allows medicine, and are refused with tip
                        // 1710 at full HP, so no use is sent.
                        int nCurSceneID = GameManager.gameManager.RunningScene;
                        Tab_SceneClass sceneTypeTable = DataInstance<Tab_SceneClass>.Instance.GetDataById(nCurSceneID);
                        if (sceneTypeTable.CanUseMedicine)
                        {
                            if (m_playDataTool.AttrData.CurHp >= m_playDataTool.AttrData.MaxHP)
                            {
                                MessageTipManager.ShowTips(1710);
                                return;
                            }
                            SendUseItemMsg(vItem, nNum, bConfirmed);
                        }
                        else
                        {
                            MessageTipManager.ShowTips(12018);
                        }
                        break;
                    }
                case EItemUseLogicId.CreatePK:
                    {
                        // Two specific items need a matching state: the first needs a non-zero PK
                        // value, the second needs the TianQian buff. Other CreatePK items are sent
                        // directly.
                        if (vItem.ItemId == (int)EItemId.ITEMID_SIXINQIANGJI)
                        {
                            if (GameManager.gameManager.PlayerDataPool.PkValue == 0)
                            {
                                MessageTipManager.ShowTips(12103);
                                return;
                            }
                        }
                        else if (vItem.ItemId == (int)EItemId.ITEMID_TIANQIANZHU)
                        {
                            if (!GameManager.gameManager.PlayerDataPool.IsHaveTianQianBuff())
                            {
                                MessageTipManager.ShowTips(12104);
                                return;
                            }
                        }
                        SendUseItemMsg(vItem, nNum, bConfirmed);
                        break;
                    }
                case EItemUseLogicId.OpenGift:
                    {
                        // Gifts check the minimum level here. UseParam then picks a path: the shop
                        // panel, the selection panel, a server drop request carrying the table id
                        // only (no guid or count), or, for any other value, UseParam used as the
                        // id of a UI to open.
                        if (GameManager.gameManager.PlayerDataPool.AttrData.Level < vItem.GetCommonItemTab.MinLevelRequire)
                        {
                            MessageTipManager.ShowTips(11618);
                            return;
                        }
                        if (vItem.GetCommonItemTab.UseParam == (int)EOpenGiftType.EOGT_SHOP)
                        {
                            UIManager.ShowUI(UIInfo.BuyGiftPanel,InitBuyGiftPanel, new object[] { vItem.ItemId});
                        }
                        else if(vItem.GetCommonItemTab.UseParam == (int)EOpenGiftType.EOGT_SELECTION)
                        {
                            UIManager.ShowUI(UIInfo.SelectGiftsPanelNew, InitSelectGiftPanel, new object[] { vItem.ItemId});
                        }
                        else if(vItem.GetCommonItemTab.UseParam == (int)EOpenGiftType.EOGT_DROP)
                        {
                            CG_BagTreasure_Ask proto = new CG_BagTreasure_Ask();
                            proto.ItemId = nTabCommonItem.Id;
                            NetworkSystem.Instance.SendMessage(proto);
                        }
                        else
                        {
                            UIManager.ShowUI(vItem.GetCommonItemTab.UseParam);
                        }
                        break;
                    }
                case EItemUseLogicId.EmotionClass:
                    {
                        // An emotion class that is already active sends the player to the
                        // decompose UI instead of using the item.
                        if (GameManager.gameManager.PlayerDataPool.EmotionData.IsEmotionClassActive(nTabCommonItem.UseParam))
                        {
                            Singleton<FittingManager>.Instance.ShowGoToFittindDecomposeUI();
                        }
                        else
                        {
                            SendUseItemMsg(vItem, nNum, bConfirmed);
                        }
                        break;
                    }
                case EItemUseLogicId.AccessoryActive:
                    {
                        // Needs the accessory function bit. Pet UI tab 1 is queued, and the loop
                        // selects the mount unlocked by this item (unlock type 2). The loop does
                        // not break, so the last matching mount wins.
                        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)Games.GlobeDefine.EFunctionFlagBit.EF_Accessory))
                        {
                            MessageTipManager.ShowTips(37019);
                            return;
                        }
                        UIManager.AddCacheUIInfoToUI(UIInfo.PetUI, 1);
                        List<Tab_PetMount> petMounts = DataInstance<Tab_PetMount>.Instance.ListData;
                        for (int i = 0; i < petMounts.Count; i++)
                        {
                            if (petMounts[i].UnLockType == 2 && petMounts[i].UnLockParam == nTabCommonItem.Id)  //0：等级解锁    2：物品解锁
                            {
                                GameManager.gameManager.PlayerDataPool.PetData.SelMountIdx = petMounts[i].Id;
                            }
                        }
                        UIManager.ShowUI(UIInfo.PetUI, (bool bSync, object[] vParams) =>
                        {

                        });
                        break;
                    }
                case EItemUseLogicId.ActiveWing:
                    {
                        // Integer division rounds UseParam down to a multiple of ten to get the
                        // wing id, e.g. 10234 gives 10230. An owned wing whose ExpireTime is zero
                        // or less sends the player to the decompose UI.
                        int wingID = nTabCommonItem.UseParam / 10 * 10;
                        SMDWingUnit nWingUnit = GameManager.gameManager.PlayerDataPool.WingData.GetWingUnit(wingID);
                        if (nWingUnit != null && nWingUnit.ExpireTime <= 0)
                        {
                            Singleton<FittingManager>.Instance.ShowGoToFittindDecomposeUI();
                            return;
                        }
                        SendUseItemMsg(vItem, nNum, bConfirmed);
                        break;
                    }
                case EItemUseLogicId.ActiveAvatar:
                    {
                        PlayerData playerData = GameManager.gameManager.PlayerDataPool;
                        // The skin id is offset by sex: Sex 1 gives ItemId and Sex 2 gives ItemId
                        // + 1.
                        int avatarID = vItem.ItemId + playerData.AttrData.Sex - 1;
                        AvatarData avatarData = playerData.AvatarData;
                        AvatarUnit avatarUnit = avatarData.GetAvatarUnitByItemId(vItem.ItemId);
                        // A skin already owned with a negative ExpireTime sends the player to
                        // decompose instead of using the item.
                        if (null != avatarUnit && avatarUnit.ExpireTime < 0)
                        {
                            Singleton<FittingManager>.Instance.ShowGoToFittindDecomposeUI();
                            return;
                        }
                        // For an item not used on pickup whose skin has EquipType 1, the player is
                        // stopped and dismounted and the UI is cleared before the fitting camera
                        // shows. UseAvatarItem then sends the use after 1.5 s; the early return
                        // prevents a second, immediate send.
                        if (!nTabCommonItem.IsUseOnGet)
                        {
                            var dbPlayerSkin = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(avatarID);
                            if (null != dbPlayerSkin && dbPlayerSkin.EquipType == 1)
                            {
                                if (GameManager.gameManager.AutoSearch.IsAutoSearching)
                                {
                                    GameManager.gameManager.AutoSearch.Stop();
                                }
                                LeaveAutoCombat();
                                RequestStopMove();
                                AskUnMount();
                                UIManager.Instance().CloseAllPopUI();
                                UIManager.ClearAllCacheUI();
                                Singleton<FittingManager>.Instance.ShowFittingCamera(3f, false);
                                StartCoroutineManager.inst.StartCoroutine(UseAvatarItem(vItem, nNum, bConfirmed));
                                UIManager.ShowUI(UIInfo.SpecialFittingUI,SpecialFittingUILogic.OnShowUI, new object[] { 1100041,4f });
                                return;
                            }
                        }

                        SendUseItemMsg(vItem, nNum, bConfirmed);
                        break;
                    }                
                case EItemUseLogicId.RoseFlower:
                    {
                        // Only opens the flower UI and, once it is shown, passes the item id with
                        // a null name and 0. No use message is sent here.
                        UIManager.ShowUI(UIInfo.FlowerUI, (bool bSync, object[] vParam) =>
                        {
                            CEventManager.Instance.FireEvent<string, long, int>(EEventType.Event_FlowerUIOpen, null, 0, vItem.ItemId);
                        });
                        break;
                    }
                case EItemUseLogicId.OpenRuneBox:
                    {
                        // Rune boxes need a free bag slot; otherwise tip 2030150 is shown and
                        // nothing is sent.
                        if (CanUseRuneBox(vItem))
                            SendUseItemMsg(vItem, nNum, bConfirmed);
                        else
                            MessageTipManager.ShowTips(2030150);
                        break;
                    }
                case EItemUseLogicId.OpenJewelRecharge:
                    {
                        UIManager.ShowUI(UIInfo.MarryUIRoot, (bool bSync, object[] vParam) =>
                        {
                            CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 1);
                        });
                        break;
                    }
                case EItemUseLogicId.UseCakIats:
                    {
                        // When IsInOtherWorld(true, 0) is true, the item is not used.
                        if (Utils.IsInOtherWorld(true, 0)) return;
                        SendUseItemMsg(vItem, nNum, bConfirmed);
                        break;
                    }
                default:
                    {
                        SendUseItemMsg(vItem, nNum, bConfirmed);
                        break;
                    }
            }
        }

        private void InitBuyGiftPanel(bool bSuccess, object[] param)
        {
            // param[0] is unboxed as an int; the caller passed the item id as the only element of
            // the array.
            CEventManager.Instance.FireEvent<int>(EEventType.Event_InitBuyGiftPanel, (int)param[0]);
        }

        private void InitSelectGiftPanel(bool bSuccess, object[] param)
        {
            CEventManager.Instance.FireEvent<int>(EEventType.Event_InitSelectGiftPanel, (int)param[0]);
        }

        /// <summary>
        /// Waits 1.5 seconds into the fitting preview, then plays the effect and asks to use the
        /// item with the count and confirm flag passed in.
        /// </summary>
        private IEnumerator UseAvatarItem(CItem vItem, int nCount, bool bConfirmed)
        {
            yield return new WaitForSeconds(1.5f);
            PlayEffect(1019);
            SendUseItemMsg(vItem, nCount, bConfirmed);
        }

        private void AskUnMount()
        {
            // Sends a dismount request only when mounted, and skips the CanRideMount checks.
            if (IsOnMount())
            {
                Shark.CG_PetRideMount_Ask proto = new Shark.CG_PetRideMount_Ask();
                proto.Index = -1;
                Shark.NetworkSystem.Instance.SendMessage(proto);
            }
        }

        /// <summary>
        /// Whether the item may be used now: its row exists, the player's level is within its
        /// range, the class fits and its cooldown has run out. With bShowTip the level tip is shown.
        /// </summary>
        public bool CheckUseItem(CItem vItem, bool bShowTip)
        {
            if (vItem == null || vItem.GetCommonItemTab == null)
            {
                return false;
            }
            Tab_CommonItem tab = vItem.GetCommonItemTab;
            int nLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            if (nLevel < tab.MinLevelRequire)
            {
                if (bShowTip)
                {
                    MessageTipManager.ShowTips(11618);
                }
                return false;
            }
            // A MaxLevelRequire of zero or less means no upper bound. Example: max 50 and level 51
            // fail silently; only the minimum-level failure shows a tip.
            if (tab.MaxLevelRequire > 0 && nLevel > tab.MaxLevelRequire)
            {
                return false;
            }
            if (!EquipUtils.IsFitMenPai(tab.MenPaiRequire))
            {
                return false;
            }
            // A CooldownId of zero means no cooldown; otherwise the item is refused until that
            // cooldown has run out.
            if (tab.CooldownId > 0 && !GameManager.gameManager.PlayerDataPool.CoolDownData.WhetherOutCd(tab.CooldownId))
            {
                return false;
            }
            return true;
        }

        /// <summary>A rune box opens into the bag, so it needs a free bag slot.</summary>
        private bool CanUseRuneBox(CItem vItem)
        {
            return vItem != null && GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() > 0;
        }

        private void SendUseItemMsg(CItem vItem, int nNum, bool bConfirmed = false)
        {
            // Every use message passes through this gate, so a failed CheckUseItem sends nothing.
            if (!CheckUseItem(vItem, true)) return;
            if (vItem.ItemId == 102000001) //使用鼠标
            {
                var effdata = DataInstance<Tab_Sounds>.Instance.GetDataById(22026);//取配置的鼠标音效
                if(null != effdata)
                {
                    // The playing count is looked up by the last path segment of the clip, e.g.
                    // "a/b/clip" gives "clip". The sound is played only when none of that clip is
                    // playing, so repeated uses do not stack it.
                    string[] fPath = effdata.FullPathName.Split('/');
                    if (fPath.Length > 0)
                    {
                        int count = GameManager.gameManager.SoundManager.GetPlaySoundCount(fPath[fPath.Length - 1]);//当前鼠标音效播放的数量
                        if (count < 1)
                        {
                            GameManager.gameManager.SoundManager.PlaySoundEffect(22026);
                        }
                    }

                }               
            }

            // The server receives the guid, the count and the confirm flag; the item id itself is
            // not sent.
            CG_USE_ITEM protocol = new CG_USE_ITEM();
            protocol.ItemGuid = vItem.ItemGuid;
            protocol.ItemNum = nNum;
            protocol.IsConfirmed = bConfirmed;
            NetworkSystem.Instance.SendMessage(protocol);
        }
        // 创造buff
        private void UseItemCreateBuff(CItem vItem, int nNum, Tab_CommonItem vCommonItem)
        {
            // Looks for an active client impact that the new buff (impact id UseParam) would
            // replace: the same RefreshID, or a MutexcollectionId equal to UseParam. The first
            // match wins.
            ClientImpactInfo nInfo = null;
            for (int i = 0; i < GameManager.gameManager.PlayerDataPool.ClientImpactInfo.Count; i++)
            {
                //是否是之前同类型Buff
                int nClientBuffiID = GameManager.gameManager.PlayerDataPool.ClientImpactInfo[i].ImpactId;
                Tab_Impact oldImpactTable = DataInstance<Tab_Impact>.Instance.GetDataById(nClientBuffiID);
                Tab_Impact newImpactTable = DataInstance<Tab_Impact>.Instance.GetDataById(vCommonItem.UseParam);
                if (oldImpactTable != null && newImpactTable != null)
                {
                    if (oldImpactTable.RefreshID == newImpactTable.RefreshID || oldImpactTable.MutexcollectionId == vCommonItem.UseParam)
                    {
                        nInfo = GameManager.gameManager.PlayerDataPool.ClientImpactInfo[i];
                        break;
                    }
                }

            }            

            // With no match an empty info stands in; if it does not report itself valid, the item
            // is sent directly without a box.
            if(nInfo == null)
            {
                nInfo = new ClientImpactInfo();
            }
            if (nInfo.IsVaild())
            {
                // The guid is stored before the box opens, so the reset and strengthen handlers
                // act on this item.
                m_lCharmItemGuid = vItem.ItemGuid;
                string strName = string.Empty;
                StringBuilder nBulider = MyStrBuilder.Get();
                if (nInfo.Attrs != null)
                {
                    for (int i = 0; i < nInfo.Attrs.Count; i++)
                    {
                        // Each attribute packs a dictionary id in its last two digits and a value
                        // above them, e.g. 1503 gives text id 3 and value 15.
                        string strAttr = StrDictionary.GetClientDictionaryString(nInfo.Attrs[i] % 100);
                        nBulider.Append(strAttr);
                        nBulider.Append(" ");
                        nBulider.Append((nInfo.Attrs[i] / 100));
                        nBulider.Append(",");
                    }
                    strName = nBulider.ToString();

                    long time = nInfo.GetLeftTime();
                    // Remaining time is clamped at zero, so an expired buff shows the suffix text
                    // with no day, hour or minute parts.
                    if (time < 0) time = 0;
                    strName = string.Concat(strName, StrDictionary.GetClientDictionaryString(1671037));
                    time = time / 1000;
                    // Milliseconds become seconds, then whole days, the hours left and the minutes
                    // left, and zero parts are left out. Example: 90,061,000 ms gives 1 day, 1
                    // hour and 1 minute.
                    if (time / 60 / 60 / 24 > 0)
                    {
                        strName = strName + time / 60 / 60 / 24 + Utils.Day;
                    }
                    if (time / 60 / 60 % 24 > 0)
                    {
                        strName = strName + (time / 60 / 60 % 24) + Utils.Hour2;
                    }
                    if (time / 60 % 60 > 0)
                    {
                        strName = strName + (time / 60 % 60) + Utils.Minute2;
                    }
                }

                // The item class picks the box: gold armor offers reset or strengthen, the spirit
                // charm asks to confirm and sends a count of 1, and any other class is used
                // without a box.
                if (vCommonItem.ClassID == (int)EItemType.EIM_God_Armor) //金甲
                {
                    string msg = StrDictionary.GetClientDictionaryString(1814, strName);
                    MessageBoxLogic.OpenOKCancelBox(msg, string.Empty, ResetGodWordCharm, StrengthGodWordCharm,
                        NGUIText.Alignment.Left, 99, -1, StrDictionary.GetClientDictionaryString(1672000), StrDictionary.GetClientDictionaryString(1672001),
                        new MessageBoxLogic.OnExitlClick(() => { }), false);
                }
                else if (vCommonItem.ClassID == (int)EItemType.EIM_Spirit_Charm) //灵魄符
                {
                    string msg = StrDictionary.GetClientDictionaryString(11648, DataInstance<Tab_Impact>.Instance.GetDataById(nInfo.ImpactId).Name, strName);
                    MessageBoxLogic.OpenOKCancelBox(msg, null, UseItemImpaceOK, UseItemImpactCancel,
                        (object)vItem, (object)vItem, NGUIText.Alignment.Left, 10, -1,
                        StrDictionary.GetClientDictionaryString(1672000), StrDictionary.GetClientDictionaryString(1990002));
                }
                else
                    SendUseItemMsg(vItem, nNum);
                
                // The builder is returned to its pool on every valid path, even when there were no
                // attributes and it stayed empty.
                MyStrBuilder.Recycle(nBulider);
            }
            else
                SendUseItemMsg(vItem, nNum);
        }
        #endregion
    }
}
