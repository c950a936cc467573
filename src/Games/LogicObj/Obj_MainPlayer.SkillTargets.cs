/*
 * Chooses skill targets for the locally controlled player, cycles through nearby hostiles on Tab,
 * checks and sends skill-use requests, and holds smaller helpers for stopping movement, mounts,
 * poses, temporary skills, shadows, camera animation and the jump presentation. OnEnterCombat
 * resolves a target, retargeting through SelectSkillTarget when needed. It then either walks into
 * range or calls ActiveSkill, which runs UseSkillCheck and sends CG_SKILL_USE. The send time is
 * stored in _lastSendSkillTime and throttles the next check. SelectTargetObj,
 * IsExistNearerCanSelectOtherPlayer and SelectSkillTarget apply the same candidate filters to the
 * ObjManager pool. The Tab methods share state on the characters themselves: DisToPlayer is
 * written during each scan, and the HasSelected flags carry the round-robin position from one call
 * to the next.
 */
namespace Games.LogicObj
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using Games.GlobeDefine;
    using Shark;

    #region Define MainPlayer
    public partial class Obj_MainPlayer : Obj_OtherPlayer
    {
        #region SelectSkillTarget
        /// <summary>
        /// Select Target by Skill From Skillininfo
        /// </summary>
        /// <param name="nSkillId"> SkillExTable ID</param>
        /// <returns></returns>
        private Obj_Character SelectTargetObj(int nSkillId)
        {
            // objTar survives only if the current SelectTarget passes every check below; a null
            // result later triggers automatic selection for skills that need a target.
            Obj_Character objTar = null;
            //Check
            if (SelectTarget != null && SelectTarget.ServerID != this.ServerID)
            {
                // The ServerID comparison above keeps the player from reusing itself as a manual
                // target; the selection is kept tentatively until the checks below reject it.
                objTar = SelectTarget;
                if (SelectTarget.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                {
                    // NPCs are validated by whether ObjManager still knows their server ID; every
                    // other type is validated through its GameObject instead.
                    if (!Singleton<ObjManager>.Instance.IsObjExist(SelectTarget.ServerID))
                        objTar = null;
                }
                else
                {
                    // UnityEngine.Object equality also reports a destroyed GameObject as null, so
                    // a despawned target is dropped here.
                    if (SelectTarget.gameObject == null)
                    {
                        objTar = null;
                    }
                    else
                    {
                        // Hidden (inactive) targets are dropped even though their object still
                        // exists.
                        if (!SelectTarget.gameObject.activeSelf)
                        {
                            objTar = null;
                        }
                        else
                        {
                            //Mainplayer must can't be selected when switching map
                            if (objTar.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                            {
                                // The as-cast guards against an ObjType value that does not match
                                // the runtime class; a failed cast leaves objTar as the selected
                                // target.
                                Obj_OtherPlayer playerTar = objTar as Obj_OtherPlayer;
                                if (null != playerTar)
                                {
                                    // These checks are separate ifs rather than else-ifs, so
                                    // several can run for the same target; once objTar is null,
                                    // nothing below sets it back.
                                    if (playerTar.m_bInTeamShipNotCanAttacked)
                                    {
                                        objTar = null;
                                    }
                                    // player dead ，can't selected
                                    if (playerTar.IsDie())
                                    {
                                        // A dead player is dropped and tip 12118 is shown. The
                                        // scene-1350 distance check below still runs on playerTar
                                        // afterwards.
                                        objTar = null;
                                        MessageTipManager.ShowTips(12118);
                                    }
                                    //If the target player exists and is not farther away than other players, the target is kept the same
                                    if (GameManager.gameManager.RunningScene == 1350)
                                    {
                                        // Only in running scene 1350 is a far target reconsidered.
                                        // With the target at 30 units and another eligible
                                        // candidate at 20, the target is dropped. With the other
                                        // candidate at 26 it is kept, because a rival must also be
                                        // under 25.
                                        float fTarDis = Vector3.Distance(this.Position, playerTar.Position);
                                        if (fTarDis > 25f)
                                        {
                                            if (IsExistNearerCanSelectOtherPlayer(nSkillId, playerTar.ServerID, fTarDis))
                                            {
                                                objTar = null;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //Select Target
            Tab_SkillEx skillExInfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);
            // Missing table rows return null even if a valid manual target was found above, so
            // unknown skill IDs never yield a target.
            if (skillExInfo == null)
                return null;
            Tab_SkillBase skillBaseInfo = DataInstance<Tab_SkillBase>.Instance.GetDataById(skillExInfo.BaseId);
            if (skillBaseInfo == null)
                return null;

            // This death check also covers NPC targets, whose death was not tested in the
            // validation block above.
            if (objTar == null || objTar.IsDie())
            {
                // Skills that need no target leave objTar null and do not touch the current
                // selection.
                if (IsSkillNeedSelectTar(skillBaseInfo, skillExInfo))
                {
                    objTar = SelectSkillTarget(nSkillId);
                    if (objTar != null)
                    {
                        // An automatically picked main player (possible for ally skills that allow
                        // self) is returned but not shown as the UI selection. An empty scan
                        // clears the selection through OnSelectTarget(null, false).
                        if (objTar.ObjType != GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                        {
                            OnSelectTarget(objTar, false);
                        }
                    }
                    else
                    {
                        OnSelectTarget(null, false);
                    }
                }
            }
            else
            {
                //Convert the target of skills to yourself only when the selected target is not friendly
                if (Reputation.GetObjReputionType(objTar) != CharacterDefine.REPUTATION_TYPE.REPUTATION_FRIENDLY)
                {
                    // For a non-friendly kept target, a fresh scan runs. Only a scan result equal
                    // to the main player itself replaces the target, so self-castable skills land
                    // on self; any other result is ignored.
                    Obj_Character objTar2 = SelectSkillTarget(nSkillId);
                    if (objTar2 != null)
                    {
                        if (objTar2.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                        {
                            objTar = objTar2;
                        }
                    }
                }
            }
            // The result can be null, a validated manual target, a freshly picked target, or the
            // main player.
            return objTar;
        }

        /// <summary>
        /// Check nearer enemy,Retain last choice of enemy at 25 distance
        /// </summary>
        /// <param name="targetSkillId">SkillExID</param>
        /// <param name="oldTargetObjId">last choice of enemy server ID</param>
        /// <param name="oldTargetDistance">last choice of enemy distnace from root</param>
        /// <returns></returns>
        private bool IsExistNearerCanSelectOtherPlayer(int targetSkillId, int oldTargetObjId, float oldTargetDistance)
        {
            // Missing table rows answer false, so the caller keeps its current target.
            Tab_SkillEx skillExInfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(targetSkillId);
            if (skillExInfo == null)
                return false;
            Tab_SkillBase skillBaseInfo = DataInstance<Tab_SkillBase>.Instance.GetDataById(skillExInfo.BaseId);
            if (skillBaseInfo == null)
                return false;
            // Skills that need no selected target never trigger a switch.
            if (!IsSkillNeedSelectTar(skillBaseInfo, skillExInfo))
                return false;
            //Current player information
            int nSceneType = GameManager.gameManager.m_RunningScene;
            // The scene, PK mode and own force are read once and passed to the reputation check
            // for every candidate.
            int nPkModelId = GameManager.gameManager.PlayerDataPool.EnterSceneCache.m_PkModelId;
            int nPlayerForce = BaseAttr.m_nForce;
            //Select target information
            float fSelDis = 25f;
            List<Obj> objList = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            // Walks the live pool list; the first qualifying candidate ends the search.
            for (int i = 0; i < objList.Count; i++)
            {
                Obj obj = objList[i];
                if (obj == null)
                    continue;
                // Inactive objects are never candidates.
                if (!obj.gameObject.activeSelf)
                    continue;
                Obj_Character objCharac = obj as Obj_Character;
                if (objCharac == null)
                    continue;
                if (objCharac.IsDie())
                    continue;
                // The old target is excluded so it cannot count as nearer than itself.
                if (objCharac.ServerID == oldTargetObjId) //目标对象
                    continue;

                // Self stays a candidate only for skills with the ST_ALLY bit and SelLogic 0;
                // every other skill skips the main player.
                if ((skillBaseInfo.TargetType & (int)CharacterDefine.SKILL_TARGET_TYPE.ST_ALLY) == 0 || skillBaseInfo.SelLogic != 0)
                {
                    if (objCharac.ServerID == this.ServerID)
                        continue;
                }
                //Team up after no longer attack the other party
                if (objCharac.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                {
                    Obj_OtherPlayer objPlayerCha = objCharac as Obj_OtherPlayer;
                    if (objPlayerCha != null)
                    {
                        // Players flagged as not attackable due to team status are skipped.
                        if (objPlayerCha.m_bInTeamShipNotCanAttacked)
                            continue;
                    }
                }
                //The target is not a tree animation
                if (objCharac.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                {
                    // NPCs of force TYPE_FORCE_CAMP2 are never candidates; in scene 1350, NPCs
                    // whose role row is TYPE_BATTLE_BUFF_NPC are also skipped.
                    if (objCharac.BaseAttr.Force == (int)CharacterDefine.NPC_FORCE.TYPE_FORCE_CAMP2)
                    {
                        continue;
                    }

                    if (nSceneType == 1350)
                    {
                        Tab_RoleBaseAttr tabRBAtt = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(objCharac.BaseAttr.RoleBaseID);
                        if (tabRBAtt != null && tabRBAtt.NpcType == (int)CharacterDefine.NPCTYPEDEFINE.TYPE_BATTLE_BUFF_NPC)
                        {
                            continue;
                        }
                    }

                }
                //Don't pick the partner at the moment
                if (objCharac.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_FELLOW)
                    continue;
                //History and categories, godfather do not pick
                CharacterDefine.REPUTATION_TYPE type = Reputation.GetObjReputionType(objCharac, nSceneType, nPkModelId, nPlayerForce);
                // The block is entered when the skill lacks the ST_ENTUOMY bit, or the reputation
                // is neutral, or it is hostile. A candidate is skipped only when the skill has
                // ST_ENTUOMY and its reputation is neither neutral nor hostile, for example
                // friendly.
                if (!((skillBaseInfo.TargetType & (int)CharacterDefine.SKILL_TARGET_TYPE.ST_ENTUOMY) != 0 && type != CharacterDefine.REPUTATION_TYPE.REPUTATION_NEUTRAL) || type == CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE)
                {
                    //Ally skills cannot select enemies
                    if ((skillBaseInfo.TargetType & (int)CharacterDefine.SKILL_TARGET_TYPE.ST_ALLY) != 0)
                    {
                        // Ally skills also require a friendly reputation. A friendly NPC qualifies
                        // only if its role row exists and its DialogID is -1.
                        if (type != CharacterDefine.REPUTATION_TYPE.REPUTATION_FRIENDLY)
                            continue;
                        if (objCharac.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                        {
                            Tab_RoleBaseAttr tabRBASE = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(objCharac.BaseAttr.m_nRoleBaseID);
                            if (tabRBASE == null || tabRBASE.DialogID != -1)
                                continue;
                        }
                    }

                    //When there is already a target, just watch for other targets distance
                    float fDis = Vector3.Distance(this.Position, objCharac.Position);
                    // Both comparisons are strict, so a rival at exactly the old target's distance
                    // does not cause a switch.
                    if (fDis < fSelDis && fDis < oldTargetDistance)
                        return true;
                }
            }
            // No qualifying nearer candidate exists, so the caller keeps its target.
            return false;
        }
        /// <summary>
        ///  Select the nearest object within 25 meters that fits the target rules of the skill
        /// </summary>
        /// <param name="nSkillId">SkillExID : CalcuDataManager.Instance.GetTab_SkillExByBaseId(com.Cfg.skillId))</param>
        public Obj_Character SelectSkillTarget(int nSkillId)
        {
            Tab_SkillEx skillExInfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);
            if (skillExInfo == null)
                return null;
            Tab_SkillBase skillBaseInfo = DataInstance<Tab_SkillBase>.Instance.GetDataById(skillExInfo.BaseId);
            if (skillBaseInfo == null)
                return null;

            // Skills that need no selected target return null without scanning.
            if (!IsSkillNeedSelectTar(skillBaseInfo, skillExInfo))
                return null;
            //Current player information
            int nSceneType = GameManager.gameManager.m_RunningScene;
            int nPkModelId = GameManager.gameManager.PlayerDataPool.EnterSceneCache.m_PkModelId;
            // The scene, PK mode and own force feed every reputation call in the loop.
            int nPlayerForce = BaseAttr.m_nForce;

            //Select target information
            Obj_Character objSelTarget = null;
            // fSelDis starts at 25 and shrinks to each better distance, so the result is the
            // nearest eligible candidate under 25. With candidates at 12, 8 and 8, the first one
            // at 8 in pool order wins, because later ties fail the strict test.
            float fSelDis = 25f;
            List<Obj> objList = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            for (int i = 0; i < objList.Count; i++)
            {
                Obj obj = objList[i];
                if (obj == null)
                    continue;
                // Inactive and dead objects, and non-characters, are never candidates.
                if (!obj.gameObject.activeSelf)
                    continue;
                Obj_Character objCharac = obj as Obj_Character;
                if (objCharac == null)
                    continue;
                if (objCharac.IsDie())
                    continue;
                // Same self rule as the nearer-player check: the main player can be picked only by
                // ST_ALLY skills with SelLogic 0.
                if ((skillBaseInfo.TargetType & (int)CharacterDefine.SKILL_TARGET_TYPE.ST_ALLY) == 0 || skillBaseInfo.SelLogic != 0)
                {
                    if (objCharac.ServerID == this.ServerID)
                        continue;
                }
                //Team up after no longer attack the other party
                if (objCharac.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                {
                    Obj_OtherPlayer objPlayerCha = objCharac as Obj_OtherPlayer;
                    if (objPlayerCha != null)
                    {
                        // Players flagged as not attackable due to team status are skipped.
                        if (objPlayerCha.m_bInTeamShipNotCanAttacked)
                            continue;
                    }
                }
                //The target is not a tree animation
                if (objCharac.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                {
                    // NPCs of force TYPE_FORCE_CAMP2 are excluded; in scene 1350, battle-buff NPCs
                    // are excluded as well.
                    if (objCharac.BaseAttr.Force == (int)CharacterDefine.NPC_FORCE.TYPE_FORCE_CAMP2)
                    {
                        continue;
                    }

                    if (nSceneType == 1350)
                    {
                        Tab_RoleBaseAttr tabRBAtt = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(objCharac.BaseAttr.RoleBaseID);
                        if (tabRBAtt != null && tabRBAtt.NpcType == (int)CharacterDefine.NPCTYPEDEFINE.TYPE_BATTLE_BUFF_NPC)
                        {
                            continue;
                        }
                    }

                }
                //Don't pick the partner at the moment
                if (objCharac.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_FELLOW)
                    continue;
                //History and categories, godfather do not pick
                CharacterDefine.REPUTATION_TYPE type = Reputation.GetObjReputionType(objCharac, nSceneType, nPkModelId, nPlayerForce);
                // The candidate is rejected only when the skill carries ST_ENTUOMY and the
                // reputation is neither neutral nor hostile.
                if (!((skillBaseInfo.TargetType & (int)CharacterDefine.SKILL_TARGET_TYPE.ST_ENTUOMY) != 0 && type != CharacterDefine.REPUTATION_TYPE.REPUTATION_NEUTRAL) || type == CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE)
                {
                    //Ally skills cannot select enemies
                    if ((skillBaseInfo.TargetType & (int)CharacterDefine.SKILL_TARGET_TYPE.ST_ALLY) != 0)
                    {
                        // Ally skills accept only friendly targets, and friendly NPCs only when
                        // their role row has DialogID -1.
                        if (type != CharacterDefine.REPUTATION_TYPE.REPUTATION_FRIENDLY)
                            continue;
                        if (objCharac.m_ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                        {
                            Tab_RoleBaseAttr tabRBASE = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(objCharac.BaseAttr.m_nRoleBaseID);
                            if (tabRBASE == null || tabRBASE.DialogID != -1)
                                continue;
                        }
                    }

                    //When there is already a target, just watch for other targets distance
                    float fDis = Vector3.Distance(this.Position, objCharac.Position);
                    // A strict comparison keeps the earliest of equally distant candidates.
                    if (fDis < fSelDis)
                    {
                        fSelDis = fDis;
                        objSelTarget = objCharac;
                    }
                }
            }
            // Null when nothing qualifies within 25 units.
            return objSelTarget;
        }
        /// <summary>
        /// Tab switch enemy, according to distance of near and far.
        /// </summary>
        /// <returns>Return to Tab switch the enemy's target</returns>
        private Obj_Character SwitchMonsterTarget()
        {
            // The current selection is kept aside so it is excluded from the candidates and the
            // rotation moves on to a different monster.
            Obj_Character objCurrSelect = null;
            Obj_Character objSelTarget  = null;
            //Target information
            if (SelectTarget != null)
            {
                objCurrSelect = SelectTarget;
            }
            //Pickup Obj in objPools
            List<Obj> objList = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            // The pooled list is returned through Recycle at the single exit below; an early
            // return added here would leak it from the pool.
            List<Obj_NPC> objectList = MyListPool<Obj_NPC>.Get();
            for (int i = 0; i < objList.Count; i++)
            {
                Obj_NPC obj_NPC = objList[i] as Obj_NPC;
                // Only living NPCs that are not still borning and are not the current selection
                // are considered; the 15-unit limit below is tighter than the 25 used for skills.
                if (obj_NPC != null && obj_NPC != objCurrSelect && !obj_NPC.IsDie() && !obj_NPC.IsBorning())
                {
                    CharacterDefine.REPUTATION_TYPE type = Reputation.GetObjReputionType(obj_NPC);
                    if (type == CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE)
                    {
                        // The distance is cached on the NPC itself so the sort can use it; it
                        // stays there after this call.
                        obj_NPC.DisToPlayer = Vector3.Distance(obj_NPC.Position, Position);
                        if (obj_NPC.DisToPlayer < 15.0f)
                        {
                            objectList.Add(obj_NPC);
                        }
                    }
                }
            }
            // Ascending by distance, so index 0 is the nearest hostile.
            objectList.Sort(delegate (Obj_NPC x, Obj_NPC y)
            {
                if (x.DisToPlayer < y.DisToPlayer)
                {
                    return -1;
                }
                else if (x.DisToPlayer == y.DisToPlayer)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            });
            
            // Round-robin: the nearest candidate not yet marked HasSelected is picked and marked,
            // so repeated Tab presses step outward through the list.
            for (int j = 0; j < objectList.Count; j++)
            {
                if (objectList[j].HasSelected == false)
                {
                    objSelTarget = objectList[j] as Obj_Character;
                    objSelTarget.HasSelected = true;
                    break;
                }
            }

            // Once every candidate is marked, the flags are cleared on the current selection and
            // on all candidates except index 0. Rotation then restarts from the nearest, which is
            // re-marked at once, so its flag is not cleared.
            if (objSelTarget == null && objectList.Count > 0)
            {
                if (SelectTarget != null)
                {
                    SelectTarget.HasSelected = false;
                }
                for (int j = 1; j < objectList.Count; j++)
                {
                    objectList[j].HasSelected = false;
                }
                objSelTarget = objectList[0] as Obj_Character;
                objSelTarget.HasSelected = true;
            }

            // With no hostile in range, the current selection is returned, which may be null.
            if (objSelTarget == null)
            {
                objSelTarget = SelectTarget;
            }
            MyListPool<Obj_NPC>.Recycle(objectList);
            return objSelTarget;
        }
        /// <summary>
        ///  Switch the target , Sorted by distance, Enemies have the highest priority
        /// </summary>
        /// <returns> Return Tab switch the Character's target</returns>
        private Obj_Character SwitchCharacterTarget()
        {
            Obj_Character objCurrSelect = null;
            Obj_Character objSelTarget = null;
            //Target information
            if (SelectTarget != null)
            {
                objCurrSelect = SelectTarget;
            }
            // Three pooled lists: hostile players, hostile NPCs, and the combined candidates; all
            // three are recycled before the only return.
            List<Obj_OtherPlayer> objListPlayer = MyListPool<Obj_OtherPlayer>.Get();
            List<Obj_NPC> objListNpc = MyListPool<Obj_NPC>.Get();
            List<Obj_Character> objListChar = MyListPool<Obj_Character>.Get();
            //Pickup Obj in objPools
            List<Obj> objList = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            for (int i = 0; i < objList.Count; i++)
            {
                if (objList[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                {
                    // Other players are considered only when the cached PK model ID is positive;
                    // otherwise the Tab cycle covers NPCs only.
                    if (GameManager.gameManager.PlayerDataPool.EnterSceneCache.PkModelId > 0)
                    {
                        Obj_OtherPlayer obj_player = objList[i] as Obj_OtherPlayer;
                        // Living hostile players other than the current selection qualify, within
                        // the same 15-unit limit as NPCs.
                        if (null != obj_player && obj_player != objCurrSelect
                            && (!obj_player.IsDie())                            
                            && Reputation.GetObjReputionType(obj_player) == CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE)
                        {
                            obj_player.DisToPlayer = Vector3.Distance(obj_player.Position, Position);
                            if (obj_player.DisToPlayer < 15.0f)
                            {
                                if (GameManager.gameManager.PlayerDataPool.FocusOtherPlayer != null
                                    && GameManager.gameManager.PlayerDataPool.FocusOtherPlayer.gameObject != null
                                    && obj_player.gameObject != null)
                                {
                                    // A player matching FocusOtherPlayer goes straight into the
                                    // combined list. Because of that it is added even when the
                                    // player list is never merged below.
                                    if (GameManager.gameManager.PlayerDataPool.FocusOtherPlayer.ServerID == obj_player.ServerID)
                                    {
                                        objListChar.Add(obj_player);
                                        continue;
                                    }
                                }
                                
                                objListPlayer.Add(obj_player);
                            }
                        }
                    }
                }
                else if (objList[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                {
                    Obj_NPC obj_NPC = objList[i] as Obj_NPC;
                    // NPC filtering matches SwitchMonsterTarget: alive, not borning, hostile, not
                    // the current selection.
                    if (obj_NPC != null && obj_NPC != objCurrSelect
                        && !obj_NPC.IsDie() && !obj_NPC.IsBorning()
                        && Reputation.GetObjReputionType(obj_NPC) == CharacterDefine.REPUTATION_TYPE.REPUTATION_HOSTILE)
                    {
                        obj_NPC.DisToPlayer = Vector3.Distance(obj_NPC.Position, Position);
                        if (obj_NPC.DisToPlayer < 15.0f)
                        {
                            objListNpc.Add(obj_NPC);
                        }
                    }
                }
            }
            // Sort by distance 
            objListNpc.Sort(delegate (Obj_NPC x, Obj_NPC y)
            {
                if (x.DisToPlayer < y.DisToPlayer)
                {
                    return -1;
                }
                else if (x.DisToPlayer == y.DisToPlayer)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            });

            // Players are merged only if there are no NPCs, or at least one NPC lies outside the
            // range between NPC_FORCE_PK and NPC_FORCE_2. If every hostile NPC falls inside that
            // range, non-focused players are left out.
            if (objListNpc.Count == 0)
            {
                for (int i = 0; i < objListPlayer.Count; i++)
                {
                    objListChar.Add(objListPlayer[i]);
                }
            }
            else
            {
                bool bInsert = false;
                for (int j = 0; j < objListNpc.Count; j++)
                {
                    // NPC types strictly between NPC_FORCE_PK and NPC_FORCE_2 are added directly;
                    // the first NPC outside that range pulls the whole player list in ahead of it.
                    if ((int)objListNpc[j].NPCType > (int)GameDefine_Globe.NPCForceType.NPC_FORCE_PK
                        && (int)objListNpc[j].NPCType < (int)GameDefine_Globe.NPCForceType.NPC_FORCE_2)
                    {
                        objListChar.Add(objListNpc[j]);
                    }
                    else
                    {
                        if (!bInsert)
                        {
                            for (int p = 0; p < objListPlayer.Count; p++)
                            {
                                objListChar.Add(objListPlayer[p]);
                            }
                            objListChar.Add(objListNpc[j]);
                            bInsert = true;
                        }
                        else
                        {
                            objListChar.Add(objListNpc[j]);
                        }
                    }
                }
            }
            // The final distance sort decides the order, so the merge order above matters only
            // through which candidates got in. DisToPlayer was written for every entry at the
            // lines above.
            objListChar.Sort(delegate(Obj_Character x, Obj_Character y)
            {
                if (x.DisToPlayer < y.DisToPlayer)
                {
                    return -1;
                }
                else if (x.DisToPlayer == y.DisToPlayer)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            });

            // Same round-robin as SwitchMonsterTarget: the nearest unmarked candidate is picked
            // and flagged.
            for (int j = 0; j < objListChar.Count; j++)
            {
                if (objListChar[j].HasSelected == false)
                {
                    objSelTarget = objListChar[j];
                    objSelTarget.HasSelected = true;
                    break;
                }
            }

            // When all are marked, flags are cleared on the current selection and on every
            // candidate but index 0, and selection restarts at the nearest.
            if (objSelTarget == null && objListChar.Count > 0)
            {
                if (SelectTarget != null)
                {
                    SelectTarget.HasSelected = false;
                }
                for (int j = 1; j < objListChar.Count; j++)
                {
                    objListChar[j].HasSelected = false;
                }
                objSelTarget = objListChar[0];
                objSelTarget.HasSelected = true;
            }
            MyListPool<Obj_OtherPlayer>.Recycle(objListPlayer);
            MyListPool<Obj_NPC>.Recycle(objListNpc);
            MyListPool<Obj_Character>.Recycle(objListChar);
            // Unlike SwitchMonsterTarget, an empty candidate list returns null rather than the
            // current selection.
            return objSelTarget;
        }

        /// <summary>
        /// Tab switch the target 
        /// </summary>
        public void SwitchTarget()
        {
            // A null result leaves the current selection unchanged.
            Obj_Character objSelTar = SwitchCharacterTarget();
            if (objSelTar != null)
            {
                OnSelectTarget(objSelTar, false);
            }
        }

        /// <summary>
        /// Select Npc target by ''Story Navagation System', 
        /// May be you have to check if target distance is Closing up or is even valid.
        /// </summary>
        /// <param name="nRoleBaseId">RoleBaseId table value</param>
        public void SelectNcp(int nRoleBaseId)
        {
            // Picks the first NPC in pool order whose RoleBaseId matches and selects it with the
            // true flag. There is no distance or death check, and nothing happens when no NPC
            // matches.
            List<Obj> objList = Singleton<ObjManager>.GetInstance().ObjPoolsValues;
            for (int i = 0; i < objList.Count; i++)
            {
                if (objList[i].ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                {
                    Obj_NPC obj_NPC = objList[i] as Obj_NPC;
                    if (obj_NPC != null && obj_NPC.RoleBaseId == nRoleBaseId)
                    {
                        OnSelectTarget(obj_NPC, true);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the pending skill CurUseSkillId against Target. It queues the skill if it cannot be
        /// used yet, walks into range if the target is too far, and otherwise stops and sends the
        /// skill.
        /// </summary>
        public override void OnEnterCombat(Obj_Character Target)
        {
            // -1 means no skill is pending, so the first owned skill is used as the default
            // attack.
            if (CurUseSkillId == -1)
                CurUseSkillId = OwnSkillInfo[0].SkillId;
            Tab_SkillEx SkillExinfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(CurUseSkillId);
            if (SkillExinfo == null)
            {
                return;
            }
            Tab_SkillBase SkillBaseinfo = DataInstance<Tab_SkillBase>.Instance.GetDataById(SkillExinfo.BaseId);
            if (SkillBaseinfo == null)
                return;
            //Wading in blood have to finish skill
            if (IsEnteringBlood)
            {
                // While entering blood with a positive BloodAwakenId, combat requests are ignored;
                // without one, the flag is cleared and the request proceeds.
                if (BloodAwakenId > 0)//Awaken skills or attack
                {
                    return;
                }
                else
                {
                    IsEnteringBlood = false;
                }
            }
            //skill can't used
            if (!CheckBeforUseSkill(CurUseSkillId))
            {
                // A failed pre-check queues the skill as the next behavior for later, except for
                // parry-class skills, which are dropped.
                if ((SkillBaseinfo.SkillClass & (int)CharacterDefine.SKILLCLASS.Skill_Parry) == 0)
                {
                    NextBehav = NextBehavior.SKILL;
                    m_SkillCore.NextSkillId = CurUseSkillId;
                }
            }
            else
            {
                // A friendly NPC or the main player chosen as target of a skill without the
                // ST_SELF or ST_ALLY bits is replaced by SelectSkillTarget. If that scan finds
                // nothing, Target becomes null.
                if (Target != null && Reputation.GetObjReputionType(Target) == CharacterDefine.REPUTATION_TYPE.REPUTATION_FRIENDLY
                    && (Target.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC || Target.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                    && ((SkillBaseinfo.TargetType & (int)CharacterDefine.SKILL_TARGET_TYPE.ST_SELF) == 0)
                    && ((SkillBaseinfo.TargetType & (int)CharacterDefine.SKILL_TARGET_TYPE.ST_ALLY) == 0))
                {
                    Target = SelectSkillTarget(CurUseSkillId);
                    if (Target != null)
                    {
                        OnSelectTarget(Target, true);
                    }
                }

                // A target still in its borning state is not attacked yet.
                if (Target != null && Target.IsBorning())
                {
                    return;
                }
                // Skills with SelLogic 0, and parry skills, cannot be cast without a target.
                if ((SkillBaseinfo.SelLogic == 0 || (SkillBaseinfo.SkillClass & (int)CharacterDefine.SKILLCLASS.Skill_Parry) != 0) // Can't attack without target 
                    && Target == null)// Choose the target is empty Is empty, do not use the operation
                {
                    return;
                }

                // -1 is sent when the skill needs no selected target or there is no target.
                int targetId = -1;
                if (Target != null && IsSkillNeedSelectTar(SkillBaseinfo, SkillExinfo))
                {
                    Tab_RoleBaseAttr RBA = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(Target.BaseAttr.RoleBaseID);
                    // Range is the skill Radius plus the target's LogicRadius when positive, with
                    // a floor of 1.0. For example, Radius 3 and LogicRadius 1.5 give 4.5, while
                    // Radius 0 with no role row gives 1.0.
                    float TarLogicRadius = SkillExinfo.Radius;
                    if (RBA != null && RBA.LogicRadius > 0)
                    {
                        TarLogicRadius += RBA.LogicRadius;
                    }
                    float Selectdis = Math.Max(TarLogicRadius, 1.0f);
                    // The distance is measured in 2D, so height differences do not push a target
                    // out of range.
                    float nowdis = MyUtility.GetDistance2D(Position, Target.Position);
                    if (nowdis > Selectdis) //Move distance is too far as long as there is a move
                    {
                        if (IsCanOperate_Move())
                        {
                            // A new move is requested only when not already moving toward this
                            // target's object, so repeated calls do not restart pathing. For
                            // Selectdis 4.5, the value passed is 2.7.
                            if (MoveTarget != Target.gameObject || IsMoving == false)
                            {
                                m_fLastCheckTargetMove = Time.time;
                                RequestMoveTo(Target.Position, Selectdis - 1.8f, false);
                                MoveTarget = Target.gameObject;
                            }
                        }
                        // Returning before the cast leaves CurUseSkillId set, so the same skill is
                        // still pending once in range.
                        return;
                    }
                    targetId = Target.ServerID;
                }

                // Movement is stopped, which also reports the position to the server, before the
                // skill request. CurUseSkillId is reset even if ActiveSkill's checks refuse the
                // send.
                RequestStopMove();
                ActiveSkill(CurUseSkillId, targetId);
                CurUseSkillId = -1;
                base.OnEnterCombat(Target);
                // The time of this combat request is recorded in RequestSkill.
                RequestSkill = Time.time;
            }
        }

        /// <summary>
        /// Before using skills to Audit
        /// </summary>
        /// <param name="nSkillId">skill ID</param>
        /// <param name="targetId">target Id</param>
        public void ActiveSkill(int nSkillId, int targetId)
        {
            // Without a skill core, nothing is checked or sent.
            if (m_SkillCore == null)
                return;

            Tab_SkillEx SkillExinfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);
            if (SkillExinfo == null)
            {
                LogModule.DebugLog("SkillExinfo is Null: " + nSkillId);
                return;
            }
            int SkillBaseID = SkillExinfo.BaseId;
            Tab_SkillBase SkillBaseinfo = DataInstance<Tab_SkillBase>.Instance.GetDataById(SkillBaseID);
            if (SkillBaseinfo == null)
            {
                LogModule.DebugLog("SkillBaseInfo is Null" + SkillBaseID);
                return;
            }
            // All gating lives in UseSkillCheck; only a passing check sends the request and
            // refreshes the send timestamp.
            if (!UseSkillCheck(targetId, SkillExinfo, SkillBaseinfo))
            {
                return;
            }
            //Confirm can use
            CG_SKILL_USE data = new CG_SKILL_USE();
            data.skillId = nSkillId;
            data.targetId = targetId;
            NetworkSystem.Instance.SendMessage(data);
            // This timestamp drives the 0.2-second throttle in UseSkillCheck.
            _lastSendSkillTime = Time.time;
        }

        /// <summary>
        /// Check if can use skill
        /// </summary>
        /// <param name="SkillExinfo"></param>
        /// <param name="SkillBaseinfo"></param>
        /// <returns></returns>
        public bool UseSkillCheck(int targetId, Tab_SkillEx SkillExinfo, Tab_SkillBase SkillBaseinfo)
        {
            // Throttle: a request within 0.2 s of the last send is refused. With the last send at
            // 10.0 and now at 10.15, this returns false.
            if ((Time.time - _lastSendSkillTime) < 0.2f)
            {
                return false;
            }
            // The target is looked up by server ID, but it is only required for SelLogic 0 or
            // parry-class skills.
            Obj_Character targetObj = Singleton<ObjManager>.GetInstance().FindObjCharacterInScene(targetId);

            //The activities of death cannot use moves
            if (IsDie())
                return false;
            //Flashing state, can't use skills
            if (IsLightState)
                return false;

            //Not on the attribute targets and select as an ally different is Yours a target
            if (SkillBaseinfo.SelLogic == 0 || (SkillBaseinfo.SkillClass & (int)CharacterDefine.SKILLCLASS.Skill_Parry) != 0)
            {
                // These skills fail if the target is missing or dead; other skills pass here
                // without one.
                if (targetObj == null)
                    return false;
                if (targetObj.IsDie())
                    return false;
            }
            //Due to certain skills can not release the CD time has yet to be granted
            int indexSkill = GetSkillIndexById(SkillExinfo.SkillExID);
            if (indexSkill >= 0 && indexSkill < OwnSkillInfo.Length && OwnSkillInfo[indexSkill].CDTime > 0)
                return false;

            //Determine the requirements to maintain the corresponding number of release skill   
            for (int i = 0; i < SkillExinfo.DelType_List.Count; i++)
            {
                ESkillDelGainsType e_type = (ESkillDelGainsType)SkillExinfo.DelType_List[i];
                int nNeedValue = SkillExinfo.DelNum_List[i];
                if (!CheckForUseSkillNeed(e_type, nNeedValue))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Judging in use is to use skills 
        /// </summary>
        public bool IsUseingSkill()
        {
            if (m_SkillCore == null)
                return false;
            // False when there is no skill core.
            return m_SkillCore.IsUsingSkill;
        }

        /// <summary>
        /// Determine the requirements of the subject's state with
        /// </summary>
        /// <param name="nType">Check Type</param>
        /// <param name="nNeedValue">Check value</param>
        protected bool CheckForUseSkillNeed(ESkillDelGainsType nType, int nNeedValue)
        {
            // Types not listed fall through and count as usable.
            bool bCanUse = true;
            switch (nType)
            {
                case ESkillDelGainsType.Skill_Del_Hp:
                    // An absolute HP cost: usable while current HP is at least the needed value.
                    if (m_playDataTool.AttrData.CurHp < nNeedValue)
                        bCanUse = false;
                    break;
                case ESkillDelGainsType.Skill_Del_HpMulti:
                    // The threshold is nNeedValue percent of current HP, truncated to int. With
                    // nNeedValue 50 and CurHp 1000 the threshold is 500, so the check passes.
                    if ((int)(m_playDataTool.AttrData.CurHp) < ((int)((nNeedValue / 100.0f) * m_playDataTool.AttrData.CurHp)))
                        bCanUse = false;
                    break;
                case ESkillDelGainsType.Skill_Del_Money:
                    // Only the bound-money amount from GetMoney_BindMoney is compared against the
                    // cost.
                    if (m_playDataTool.Money.GetMoney_BindMoney() < nNeedValue)
                        bCanUse = false;
                    break;
                case ESkillDelGainsType.Skill_Del_Ap:
                    // An absolute AP cost against current AP.
                    if (m_playDataTool.AttrData.CurAp < nNeedValue)
                        bCanUse = false;
                    break;
                case ESkillDelGainsType.Skill_Del_ApMulti:
                    // The same percentage form as the HP case, applied to current AP without the
                    // int cast on the left side.
                    if (m_playDataTool.AttrData.CurAp < (int)((nNeedValue / 100.0f) * m_playDataTool.AttrData.CurAp))
                        bCanUse = false;
                    break;
            }
            return bCanUse;
        }

        #endregion

        #region RequestMoveTo
        
        /// <summary>
        /// Stop move
        /// </summary>
        /// <param name="bInterrupt"></param>
        public void RequestStopMove(bool bInterrupt = true)
        {
            // Stops locally first, then reports the transform's x and z to the server; height is
            // not sent.
            StopMove(bInterrupt);
            CG_StopMove stopMoveMessage = new CG_StopMove();
            stopMoveMessage.posx = ObjTransform.position.x;
            stopMoveMessage.posz = ObjTransform.position.z;
            NetworkSystem.Instance.SendMessage(stopMoveMessage);
            // If drop items are being picked up, the next pickup is started after the stop.
            if (Singleton<DropItemManager>.Instance.IsPicking)
            {
                Singleton<DropItemManager>.Instance.PickNextDropItem();
            }
        }
        #endregion

        #region Hide
        /// <summary>
        ///  Hide selectedTarget
        /// </summary>
        /// <param name="targetServerId">target's serveId, invaild value is -1 </param>
        public void HideSelectedTargetBoardWhenTargetDead(int targetServerId)
        {
            // -1 is treated as no target; the board closes only when the current selection's
            // ServerID matches.
            if (targetServerId != -1)
            {
                if (SelectTarget != null)
                {
                    if (SelectTarget.ServerID == targetServerId)
                    {
                        SelectTarget = null;
                        UIManager.CloseTargetInfoBoard();
                    }
                }
            }
        }
        #endregion

        #region Mount
        /// <summary>
        /// Judge can ride
        /// riding and no stall and not in a duel, and the player is a living
        /// </summary>
        public override bool IsOnMount()
        {
            // True only when alive, MountID is positive and a mount object exists.
            return (!IsDie() && MountID > 0 && MountObj != null );
        }
        #endregion

        #region Pose
        public bool IsPoseUnLock(int nId)
        {
            // Tests bit nId % 100 of the unlocked-poses mask. For example, nId 1203 tests bit 3,
            // mask 8.
            return (GameManager.gameManager.PlayerDataPool.Poses & (1 << (nId % 100))) != 0;
        }
        #endregion

        public GameDefine_Globe.SCENE_TYPE GetCurrentSceneType()
        {
            // Without a running scene class, SCENETYPE_CLIENT is returned.
            Tab_SceneClass scene_class = GameManager.gameManager.m_RunningSceneClass;
            if (scene_class != null)
            {
                return (GameDefine_Globe.SCENE_TYPE)scene_class.Type;
            }
            return GameDefine_Globe.SCENE_TYPE.SCENETYPE_CLIENT;
        }

        public void AddTmpSkill(int nSkillExId)
        {
            // Duplicate IDs are ignored, so an existing temporary skill keeps its data.
            if (m_playDataTool.TmpSkillInfo.ContainsKey(nSkillExId))
                return;
            OwnSkillData skillData = new OwnSkillData();
            // The data is cleaned before its ID is set, so CleanUp does not overwrite the ID.
            skillData.CleanUp();
            skillData.SkillId = nSkillExId;
            m_playDataTool.TmpSkillInfo.Add(nSkillExId, skillData);
        }

        public void DeleteTmpSkill(int nSkillExId)
        {
            // Removing an absent ID is a no-op.
            if (m_playDataTool.TmpSkillInfo.ContainsKey(nSkillExId))
            {
                m_playDataTool.TmpSkillInfo.Remove(nSkillExId);
            }
        }


        #region Action call back
        public override void OnUnBindOpt(Vector3 parentPos)
        {
            // Delegates unchanged to the base handler.
            base.OnUnBindOpt(parentPos);
        }
        #endregion

        public override void PlayShadowEffect()
        {
            // At projector level 0 the shadow is an effect (model 302), restarted by stopping
            // first. Any other level stops the effect and resets the projector configuration.
            int nLevel = GameManager.gameManager.ProjectorManager.Level;
            int modelId = 302;
            if (nLevel == 0)
            {
                StopShadowEffect();
                PlayEffect(modelId);
                return;
            }
            StopShadowEffect();
            ProjectorManager.Instance.ResetProjectorConfig();
        }

        public override void UpdateShoadowEffect()
        {
            // At level 0 the shadow effect is replayed unless flying; at other levels it is
            // stopped.
            if (GameManager.gameManager.ProjectorManager.Level == 0)
            {
                if (!IsFlying)
                {
                    PlayShadowEffect();
                }
            }
            else
            {
                StopShadowEffect();
            }
        }

        #region PlayAnimCarve

        public void PlayAnimCarve(int nId, Transform target)
        {
            // Delegates to the curve player with the given animation ID and target transform.
            m_AnimCurvePlayer.BeginAnim(nId, target);
        }

        public void PlayCameraAnima(int animaId)
        {
            string filePath = AnimLogic.AnimResFilePath;
            // A call while a camera animation is playing is ignored rather than restarting it.
            if (!m_CameraAnimation.IsPlaying())
            {
                m_CameraAnimation.PlayAnima(animaId, filePath, ObjTransform);
            }
        }

        public bool IsPlayingCameraAnim()
        {
            return m_CameraAnimation.IsPlaying();
        }

        public void StopCameraAnim()
        {
            // Ends the camera animation through its finish handler.
            m_CameraAnimation.OnFinish();
        }
        #endregion
        public override void PlayJumpAnim()
        {
            // Movement is stopped and reported to the server before the jump animation starts.
            RequestStopMove();
            base.PlayJumpAnim();
        }

        private void PlayJumpSound()
        {
            // -1 stays for any MenPai not listed; for the last two, Sex 1 picks one sound and any
            // other value picks the second.
            int sound_id = -1;
            if (MenPai == (int)PLAYER_MENPAI.MP_GYW)
            {
                sound_id = 30022;
            }
            else if (MenPai == (int)PLAYER_MENPAI.MP_ZXGJ)
            {
                sound_id = 30023;
            }
            else if (MenPai == (int)PLAYER_MENPAI.MP_YM)
            {
                if (Sex == 1)
                {
                    sound_id = 30031;
                }
                else
                {
                    sound_id = 30131;
                }
            }
            else if (MenPai == (int)PLAYER_MENPAI.MP_CYT)
            {
                if (Sex == 1)
                {
                    sound_id = 30032;
                }
                else
                {
                    sound_id = 30132;
                }
            }
            GameManager.gameManager.SoundManager.PlaySoundEffect(sound_id, 1.0f);
        }
        protected override bool OnPlayJumpAnima()
        {
            // If the base refuses the jump, none of the sound, helper or UI setup below runs.
            if (!base.OnPlayJumpAnima())
            {
                return false;
            }

            // Fires Event_BigSkillShowTime with false when the jump starts.
            CEventManager.Instance.FireEvent(EEventType.Event_BigSkillShowTime, false);

            PlayJumpSound();

            // If no "Jump" child exists, the Jump prefab is instantiated inactive and parented to
            // ObjTransform with an identity local transform.
            Transform TransFather = this.ModelNode.transform.Find("Jump");
            if (TransFather == null)
            {
                UnityEngine.Object resource = ResourceManager.InstantiateResource("Prefab/Logic/" + "Jump", "Jump", null, Vector3.zero, new Quaternion());
                GameObject go = resource as GameObject;
                if (go.activeSelf)
                {
                    go.SetActive(false);
                }
                TransFather = go.transform;
                TransFather.transform.parent = ObjTransform;
                TransFather.localPosition = Vector3.zero;
                TransFather.localScale = Vector3.one;
                TransFather.localRotation = Quaternion.identity;
            }

            if (TransFather != null)
            {
                if (!TransFather.gameObject.activeSelf)
                {
                    TransFather.gameObject.SetActive(true);
                }
                // The JumpTarget helper is created when missing and parented to the Bip001 bone
                // when that bone exists.
                Transform JumpTarget = TransFather.Find("JumpTarget");
                if (JumpTarget == null)
                {
                    JumpTarget = new GameObject("JumpTarget").transform;
                }
                // The child named after the MenPai number is looked up; a Dummy001 node inside it
                // sets CameraLogic.IsJumping.
                Transform tempTran = TransFather.Find(this.MenPai.ToString());
                if (tempTran.Find("Dummy001") != null)
                {
                    CameraLogic.Instance.IsJumping = true;
                }
                tempTran = this.ModelNode.transform.Find("Bip001");
                if (tempTran != null)
                {
                    JumpTarget.parent = tempTran;
                }

                // After parenting, the helper is placed at the player's world position with an
                // identity local rotation and unit scale.
                JumpTarget.position = ObjTransform.position;
                JumpTarget.localRotation = Quaternion.identity;
                JumpTarget.localScale = Vector3.one;

                // The head billboard is rebound to the helper and flagged for the jump, so it
                // follows the bone during the jump.
                if (this.HeadInfoBoard)
                {
                    if (m_playerHeadInfo.m_BillBoard != null)
                    {
                        m_playerHeadInfo.m_BillBoard.BindObj = JumpTarget.gameObject;
                        m_playerHeadInfo.m_BillBoard.IsJumpBridge = true;
                    }
                }

                // Uses the first UIRoot and activates its JumpMask child when present.
                Transform _UIRootTrans = UIRoot.list[0].transform;
                Transform jumpMaskTrans = _UIRootTrans.Find("JumpMask");
                if (jumpMaskTrans != null)
                {
                    if (!jumpMaskTrans.gameObject.activeSelf)
                    {
                        jumpMaskTrans.gameObject.SetActive(true);
                    }
                }


                // All tip and pop-up UIs are closed for the jump.
                UIManager.CloseAllTipUI();
                UIManager.Instance().CloseAllPopUI();

            }

            // True means the jump presentation was set up.
            return true;
        }
    }
    #endregion
}
