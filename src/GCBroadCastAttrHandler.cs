/*
 * Applies a server broadcast about one object's changed attributes to the client scene. Execute
 * first handles group-point model changes, then looks up the character by object id. If that
 * character is not in the scene, the fields are written into the init data that ObjManager holds
 * for a showing NPC with that id. For a character in the scene, the blood-awaken flag and the
 * submit type are handled first. After that a nested else-if chain picks a single handler by the
 * first specified field, so a message with several fields applies only the earliest of them in the
 * chain, apart from the grouped guild/title fields and the LingGang/war-pet fields. Transformation
 * model reloads finish later in LoadModelOkForBianShen, which gets its target object through the
 * load task's parameters.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using System;



// 用于广播角色基本属性
public class GCBroadCastAttrHandler
{
    /// <summary>
    /// Entry point for one broadcast message. The argument is a plain object, so any message of
    /// another type, or null, fails the as-cast below and the method returns without touching the
    /// scene.
    /// </summary>
    public static void Execute(object msg)
    {
        GC_BroadCastAttr BCAttrMsg = msg as GC_BroadCastAttr;
        if (BCAttrMsg == null)
            return;

        // Group-point objects are handled apart from characters: only their model id is read from
        // such a message, and no other field in it is applied.
        if (BCAttrMsg.GroupPointModelIdSpecified)
        {
            // 改变只刷点的模型
            Obj_GroupPoint groupPoint = ObjManager.Instance.FindObjInScene(BCAttrMsg.ObjId) as Obj_GroupPoint;
            // The as-cast yields null when the id is missing from the scene or belongs to an
            // object that is not a group point; either way the reload is skipped.
            if (groupPoint != null)
            {
                groupPoint.ReloadModel(BCAttrMsg.GroupPointModelId);
            }
        }
        else
        {
            // 查找物件
            Obj_Character objToBroadCast = ObjManager.GetInstance().FindObjCharacterInScene(BCAttrMsg.ObjId);
            // When the character is not in the scene, the message can still target NPC data that
            // has not been turned into an object yet. Unlike the live-object chain below, every
            // specified field here is applied in the same pass.
            if (objToBroadCast == null)
            {
                Obj_Init_Data initData = ObjManager.GetInstance().GetInitDataFromShowingNpc(BCAttrMsg.ObjId);
                if (initData != null)
                {
                    // A death flag also clears the moving flag, so the cached data never holds a
                    // character that is both dead and moving.
                    if (BCAttrMsg.IsDieSpecified)
                    {
                        initData.m_IsDie = true;
                        initData.m_bIsMoving = false;
                    }

                    if (BCAttrMsg.CampIdSpecified)
                    {
                        initData.m_Force = BCAttrMsg.CampId;
                    }

                    if (BCAttrMsg.PkValueSpecified)
                    {
                        initData.m_nPkValue = BCAttrMsg.PkValue;
                    }

                    if (BCAttrMsg.ModleIdSpecified)
                    {
                        initData.m_CharModelID = BCAttrMsg.ModleId;
                    }

                    if (BCAttrMsg.WorldBossAwardObjIdSpecified)
                    {
                        initData.m_nWorldBossAwardObjId = BCAttrMsg.WorldBossAwardObjId;
                    }
                }
                // This return ends processing for characters not in the scene, whether or not init
                // data was found. Nothing below runs for them.
                return;
            }

            // 设置血战相关
            Obj_OtherPlayer objOtherPlayerFirst = objToBroadCast as Obj_OtherPlayer;
            // The blood-awaken death flag is rewritten on every broadcast to a player. If the
            // field is absent it is reset to false, so any attribute broadcast without it clears a
            // flag set earlier.
            if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER || objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
            {
                if (BCAttrMsg.IsDieAndBloodSpecified)
                {
                    objOtherPlayerFirst.IsOnBloodAwakenDie = BCAttrMsg.IsDieAndBlood;
                }
                else
                {
                    objOtherPlayerFirst.IsOnBloodAwakenDie = false;
                }
            }

            if (BCAttrMsg.SubmitTypeSpecified)
            {
                // The character is looked up again by the same id rather than reusing
                // objToBroadCast. Its cast result is then used without a null check.
                Obj_Character objtoTask = ObjManager.Instance.FindObjCharacterInScene(BCAttrMsg.ObjId);

                if (objtoTask != null)
                {
                    Obj_OtherPlayer otherPlayer = objtoTask as Obj_OtherPlayer;
                    otherPlayer.QXSubmitType = BCAttrMsg.SubmitType;
                    // The collect state is refreshed right after the submit type is stored, so it
                    // reads the new value.
                    otherPlayer.UpdateQXCollectState();
                }
            }

            // From here on, only the first specified field in this chain is handled. For example,
            // a message that carries both CombatState and IsDie updates only the combat state.
            if (BCAttrMsg.CombatStateSpecified)
            {

                // The wire value is cast straight to ECombatState, so its numbers must match the
                // enum's values.
                objToBroadCast.CombatState = (ECombatState)BCAttrMsg.CombatState;

                // Only characters standing idle or walking have their animation state reset to
                // invalid. Characters in any other state, such as attacking or dead, keep their
                // current animation.
                if (objToBroadCast.CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR ||
                  objToBroadCast.CurObjAnimState == GameDefine_Globe.OBJ_ANIMSTATE.STATE_WALK)
                {
                    objToBroadCast.ResetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_INVAILD);
                }

                // Any non-zero combat state closes the photo UI through an event; a zero state
                // leaves that UI alone.
                if (BCAttrMsg.CombatState != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_CloseTakePhotoUI);
                }
            }
            else if (BCAttrMsg.IsDieSpecified)
            {
                // These defaults mean a plain death with no knock-back: OnDie gets false, a range
                // of zero and a time of zero unless every check below passes.
                bool isAttackFly = false;
                float attackFlyRange = 0f;
                int attackFlyTime = 0;
                if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_NPC)
                {
                    Obj_NPC npc = objToBroadCast as Obj_NPC;
                    // Knock-back on death needs all of these: the object is an NPC, its role data
                    // allows it, the message names a killer, and both the killer and the skill row
                    // are found. If any one fails, the defaults above are kept.
                    if (npc != null && npc.RoleBaseData != null && npc.RoleBaseData.CanAttackFly)
                    {
                        if (BCAttrMsg.KillerObjIdSpecified)
                        {
                            Obj_Character killerObj = ObjManager.Instance.FindObjCharacterInScene(BCAttrMsg.KillerObjId);
                            Tab_SkillEx skillExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(BCAttrMsg.SkillExId);
                            if (killerObj != null && skillExData != null)
                            {
                                // AttackFlyRate is read as a chance out of 10000, compared with a
                                // random draw from Range(0, 10000). For example, a rate of 2500
                                // fires whenever the draw is below 2500.
                                isAttackFly = (RandomHelper.Instance.Range(0, 10000) < skillExData.AttackFlyRate);
                                if (isAttackFly)
                                {
                                    attackFlyTime = skillExData.AttackFlyTime;
                                    // The table stores the knock-back range in thousandths. A
                                    // stored 1500 becomes a range of 1.5f.
                                    attackFlyRange = (float)skillExData.AttackFlyRange / 1000f;
                                    // The victim turns to face the killer's position before OnDie
                                    // runs, so the knock-back set up there starts from that
                                    // facing.
                                    objToBroadCast.FaceTo(killerObj.ObjTransform.position);
                                }
                            }
                        }
                    }
                }

                // 如果是主角 且为自动战斗 按主角自动复活逻辑
                if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER
                    && GameManager.Instance.IsAutoCombat)
                {

                    // In the dragon arena scene the auto-combat relive flag is turned off; in
                    // every other scene it is turned on. The flag is written on the ObjManager's
                    // main player, which is the same object as objToBroadCast on this path.
                    if (GameManager.gameManager.RunningScene == (int)EWorldType.eWT_ArenaDragon)
                    {
                        Singleton<ObjManager>.Instance.MainPlayer.m_AutoCombatRelive = false;
                    }
                    else
                    {
                        Singleton<ObjManager>.Instance.MainPlayer.m_AutoCombatRelive = true;
                    }

                }
                // Called for every IsDie message that reaches this branch, whatever the flag's
                // value; the second argument is always true here.
                objToBroadCast.OnDie(isAttackFly, true, attackFlyRange, attackFlyTime);
            }
            else if (BCAttrMsg.MenpaiSpecified)
            {
                // 设置职业信息
                objOtherPlayerFirst.MenPai = BCAttrMsg.Menpai;
                // Sex and face data are applied only together with a Menpai field, because this
                // whole branch is entered through MenpaiSpecified.
                if (BCAttrMsg.SexSpecified)
                {
                    objOtherPlayerFirst.Sex = BCAttrMsg.Sex;
                }
                if (BCAttrMsg.KneadFaceFinalDataSpecified)
                {
                    objOtherPlayerFirst.m_KneadFaceData = BCAttrMsg.KneadFaceFinalData;
                }
            }
            else if (BCAttrMsg.PkValueSpecified)
            {
                // 设置Pk值 新增逻辑，通知头顶上的称号处染色
                objToBroadCast.BaseAttr.PkValue = BCAttrMsg.PkValue;
                // Both arms call the same recolor, so the name board is refreshed for any PK
                // value. The new value is stored in BaseAttr first, so the recolor reads it.
                if (objOtherPlayerFirst != null)
                {
                    if (BCAttrMsg.PkValue > 0)
                    {
                        objOtherPlayerFirst.SetNameBoardColor();
                    }
                    else
                    {
                        objOtherPlayerFirst.SetNameBoardColor();
                    }
                }
            }
            else
            {
                // The two flags track what has already been reloaded, so later steps in this
                // branch do not reload the model twice. Once set, isModelRefresh skips the weapon
                // and recolor steps, and isWeaponRefresh skips the hair and recolor steps.
                bool isModelRefresh = false;
                bool isWeaponRefresh = false;
                // The model branch also carries weapon, hair and color changes; they are only
                // looked at when ModleId is present.
                if (BCAttrMsg.ModleIdSpecified)
                {
                    // Color data is stored before any reload, so the recolor step further down
                    // reads these values back from the object.
                    if (BCAttrMsg.AvatarColorChange)
                    {
                        if (objOtherPlayerFirst != null)
                        {
                            objOtherPlayerFirst.AvatarColorInfos = BCAttrMsg.AvatarColorInfo;
                        }
                    }

                    // 改变模型
                    if (objToBroadCast.ModelID != BCAttrMsg.ModleId && BCAttrMsg.ModleId >= 0)
                    {
                        if (objOtherPlayerFirst != null)
                        {
                            objOtherPlayerFirst.ModelID = BCAttrMsg.ModleId;

                            // 更改头发
                            if (BCAttrMsg.HairIdSpecified)
                            {
                                // The hair id is set before ChangeModel, so the rebuilt model
                                // shows the new hair.
                                objOtherPlayerFirst.ShowHairId = BCAttrMsg.HairId;
                            }

                            if (objOtherPlayerFirst.MountObj != null)
                            {
                                // Any mount component is removed and its reference cleared before
                                // the model is rebuilt, so the object no longer holds the old
                                // mount.
                                ObjFactory.Inst.RemoveComponent(objOtherPlayerFirst.MountObj);
                                objOtherPlayerFirst.MountObj = null;
                            }

                            // 改变模型
                            objOtherPlayerFirst.ChangeModel(BCAttrMsg.WeaponIdSpecified ? BCAttrMsg.WeaponId : -1);
                            isModelRefresh = true;
                            isWeaponRefresh = true;
                        }
                    }

                    // 更改武器
                    if (!isModelRefresh && BCAttrMsg.WeaponIdSpecified)
                    {
                        if (BCAttrMsg.WeaponId >= 0)
                        {
                            if (objOtherPlayerFirst != null && objOtherPlayerFirst.CurWeaponModelID != BCAttrMsg.WeaponId)
                            {
                                objOtherPlayerFirst.CurWeaponModelID = BCAttrMsg.WeaponId;
                                objOtherPlayerFirst.ChangePlayerWeaponModel();
                                // This sets only isModelRefresh and leaves isWeaponRefresh false.
                                // A hair change in the same message is therefore still handled
                                // below, while the color-only step is skipped.
                                isModelRefresh = true;
                            }

                            // For the main player, the team portrait data is refreshed whenever a
                            // non-negative weapon id arrives, even if the weapon model was already
                            // the same.
                            if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                            {
                                // 更改队伍头像里的武器信息
                                ObjManager.Instance.MainPlayer.UpdatePlayerTeamInfo(true);
                            }
                        }
                    }

                    // A hair-only change rebuilds the model in the same way as a full model
                    // change: the mount is dropped, then ChangeModel runs with the message's
                    // weapon id or -1.
                    if (!isWeaponRefresh && BCAttrMsg.HairIdSpecified)
                    {
                        if (objOtherPlayerFirst != null && objOtherPlayerFirst.ShowHairId != BCAttrMsg.HairId)
                        {
                            objOtherPlayerFirst.ShowHairId = BCAttrMsg.HairId;
                            if (objOtherPlayerFirst.MountObj != null)
                            {
                                ObjFactory.Inst.RemoveComponent(objOtherPlayerFirst.MountObj);
                                objOtherPlayerFirst.MountObj = null;
                            }

                            objOtherPlayerFirst.ChangeModel(BCAttrMsg.WeaponIdSpecified ? BCAttrMsg.WeaponId : -1);

                            isWeaponRefresh = true;
                        }

                    }

                    // Only when nothing was reloaded does a color change get applied directly.
                    // Body, weapon and hair are recolored from the AvatarColorInfos stored above,
                    // each with the object's current model id for that part.
                    if (!isModelRefresh && BCAttrMsg.AvatarColorChange && !isWeaponRefresh)
                    {
                        if (objOtherPlayerFirst != null)
                        {
                            FittingTool.ChangePlayerColor(objOtherPlayerFirst, objOtherPlayerFirst.ModelID, objOtherPlayerFirst.AvatarColorInfos);
                            FittingTool.ChangePlayerWeaponColor(objOtherPlayerFirst, objOtherPlayerFirst.ShowWeaponModelId, objOtherPlayerFirst.AvatarColorInfos);
                            FittingTool.ChangePlayerHairColor(objOtherPlayerFirst, objOtherPlayerFirst.ShowHairId, objOtherPlayerFirst.AvatarColorInfos);
                        }
                    }
                }
                else if (BCAttrMsg.CampIdSpecified)
                {
                    // 改变阵营
                    objToBroadCast.BaseAttr.Force = BCAttrMsg.CampId;
                    // The camp value is stored in BaseAttr before the name board is recolored, so
                    // the new color matches the new camp.
                    objToBroadCast.SetNameBoardColor();
                    Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
                    if (mainPlayer != null && mainPlayer.SelectTarget == objToBroadCast)
                    {
                        mainPlayer.SelectTarget = objToBroadCast;
                    }
                }
                else if (BCAttrMsg.IsReLiveSpecified)
                {
                    // 复活
                    objToBroadCast.OnRelife();
                }
                else if (BCAttrMsg.RealmBigLevelSpecified)
                {
                    // 修改境界大等级
                    objToBroadCast.BaseAttr.BigLevel = (eBigLevel)BCAttrMsg.RealmBigLevel;
                    // The small realm level is copied from the message even though only the big
                    // level's presence is checked. It takes whatever the message holds in that
                    // field.
                    objToBroadCast.BaseAttr.SmallLevel = (eSmallLevel)BCAttrMsg.RealmSmallLevel;
                    // The head board shows the name of the realm row for the big level. If no row
                    // is found, the levels are still stored but the head board is not updated.
                    Tab_AdvancedBase curStepData = RealmData.GetAdvancedDataByLevel(objToBroadCast.BaseAttr.BigLevel);
                    if (curStepData != null)
                    {
                        if (objOtherPlayerFirst != null && objOtherPlayerFirst.m_playerHeadInfo != null)
                        {
                            objOtherPlayerFirst.m_playerHeadInfo.UpdateTelvarelJie(curStepData.Name, objOtherPlayerFirst.BaseAttr.BigLevel);
                        }
                    }
                }
                else if (BCAttrMsg.IsChiJiRuMoSpecified)
                {
                    // The flag is stored on every character, but the icon and the name list are
                    // only touched for players that have a head-info board.
                    objToBroadCast.m_IsChiJiRuMo = BCAttrMsg.IsChiJiRuMo;
                    if (objOtherPlayerFirst != null && objOtherPlayerFirst.m_playerHeadInfo != null)
                    {
                        //引入魔界图标显示
                        objOtherPlayerFirst.m_playerHeadInfo.ShowChiJiIcon(BCAttrMsg.IsChiJiRuMo);

                        // 将名字区分状态
                        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.ChiJiPlayerList.Count; i++)
                        {
                            // Each entry in the pool's ChiJi list whose GUID matches this player
                            // is marked, and the refresh event fires once for each match. If
                            // nothing matches, no event is fired.
                            if (GameManager.gameManager.PlayerDataPool.ChiJiPlayerList[i].PlayerGuid == objOtherPlayerFirst.GUID)
                            {
                                GameManager.gameManager.PlayerDataPool.ChiJiPlayerList[i].IsRuMo = true;
                                CEventManager.Instance.FireEvent(EEventType.Event_InitKuaFuChiJi);

                            }
                        }
                    }
                }
                else if (BCAttrMsg.ChiJiRankIdSpecified)
                {
                    // As with the flag above, the rank is stored on any character, while the board
                    // is only updated for players that have head info.
                    objToBroadCast.m_ChiJiRankId = BCAttrMsg.ChiJiRankId;
                    if (objOtherPlayerFirst != null && objOtherPlayerFirst.m_playerHeadInfo != null)
                    {
                        objOtherPlayerFirst.m_playerHeadInfo.UpdateChiJiRankId(BCAttrMsg.ChiJiRankId);
                    }
                }
                else if (BCAttrMsg.WingIdSpecified)
                {
                    // The wing model is rebuilt before the effect is applied, and the effect is
                    // passed the wing id just stored in BaseAttr.
                    objToBroadCast.BaseAttr.WingId = BCAttrMsg.WingId;
                    if (objOtherPlayerFirst != null)
                    {
                        objOtherPlayerFirst.InitWingModel();
                        objOtherPlayerFirst.ChangeWingEffect(objToBroadCast.BaseAttr.WingId);
                    }
                }
                else
                {
                    // This block is the only place where several fields of one message are applied
                    // together: guild id, name and position first, then the title. Because of that
                    // order, a title built from guild data reads the values this same message just
                    // wrote.
                    if (BCAttrMsg.GuildGuidSpecified)
                    {
                        // 改变帮会
                        if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                        {
                            // The main player's guild data lives in the shared PlayerDataPool, and
                            // only a change for the main player fires the chat-join event. Other
                            // players keep theirs on their own object.
                            GameManager.gameManager.PlayerDataPool.GuildId = BCAttrMsg.GuildGuid;
                            CEventManager.Instance.FireEvent(EEventType.Event_ChatJoinGuild);
                        }
                        else
                        {
                            if (objOtherPlayerFirst != null)
                                objOtherPlayerFirst.GuildGuid = BCAttrMsg.GuildGuid;
                        }
                    }

                    if (BCAttrMsg.GuildNameSpecified)
                    {
                        // 改变帮会
                        if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                        {
                            GameManager.gameManager.PlayerDataPool.GuildName = BCAttrMsg.GuildName;
                        }
                        else
                        {
                            if (objOtherPlayerFirst != null)
                                objOtherPlayerFirst.GuildName = BCAttrMsg.GuildName;
                        }
                    }

                    if (BCAttrMsg.GuildPositionSpecified)
                    {
                        // 改变帮会
                        if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                        {
                            GameManager.gameManager.PlayerDataPool.GuildPosition = BCAttrMsg.GuildPosition;
                        }
                        else
                        {
                            if (objOtherPlayerFirst != null)
                                objOtherPlayerFirst.GuildPosition = BCAttrMsg.GuildPosition;
                        }

                    }

                    // The title is always stored in BaseAttr. The head board is only rebuilt for
                    // players that have head info, and the rebuild also refreshes the guild line
                    // and the partner line.
                    if (BCAttrMsg.TitleIdSpecified)
                    {
                        // 改变称号
                        objToBroadCast.BaseAttr.TitleId = BCAttrMsg.TitleId;
                        if (objOtherPlayerFirst != null && objOtherPlayerFirst.m_playerHeadInfo != null)
                        {
                            // These defaults are what the board receives for a title id of 0: no
                            // table row, an empty name and quality 1.
                            string strTitleName = "";
                            int nTitleQuality = 1;
                            Tab_TitleBase titleData = null;

                            // 记录职位信息
                            int iPosition = -1;

                            // 记录工会名称信息
                            string strGuildName = string.Empty;

                            // Guild position and name come from the pool for the main player and
                            // from the object for others, matching where the guild fields above
                            // were stored.
                            if (objOtherPlayerFirst.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                            {
                                if (GameManager.gameManager.PlayerDataPool != null)
                                {
                                    iPosition = GameManager.gameManager.PlayerDataPool.GuildPosition;
                                    strGuildName = GameManager.gameManager.PlayerDataPool.GuildName;
                                }
                            }
                            else
                            {
                                iPosition = objOtherPlayerFirst.GuildPosition;
                                strGuildName = objOtherPlayerFirst.GuildName;
                            }

                            if (BCAttrMsg.TitleId != 0)
                            {
                                // The guild title has no fixed name. Its quality comes from the
                                // table row, and its name is built from the guild name and
                                // position, but only when the guild name is not empty; otherwise
                                // the name stays empty.
                                if ((int)TitleGroup.TITLE_ZHANMENG == BCAttrMsg.TitleId)
                                {
                                    titleData = DataInstance<Tab_TitleBase>.Instance.GetDataById((int)TitleGroup.TITLE_ZHANMENG);
                                    if (titleData != null)
                                        nTitleQuality = titleData.Quality;
                                    if (!string.IsNullOrEmpty(strGuildName))
                                        strTitleName = GameManager.gameManager.PlayerDataPool.HonorData.MakeGuildTitleName(strGuildName, iPosition);
                                }
                                else if (-100 == BCAttrMsg.TitleId)
                                {
                                    titleData = DataInstance<Tab_TitleBase>.Instance.GetDataById((int)TitleGroup.TITLE_ZHANMENG);
                                    if (titleData != null)
                                        nTitleQuality = titleData.Quality;

                                    if (objOtherPlayerFirst.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                                    {
                                        if (GameManager.gameManager.PlayerDataPool != null)
                                        {

                                            Tab_RoleBaseAttr roleBaseData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleBaseID);
                                            if (roleBaseData == null)
                                            {
                                                // If the main player's role row is missing, Execute
                                                // returns here, so neither the title nor the guild
                                                // and partner lines on the board are updated.
                                                return;
                                            }

                                            if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (int)RoleSex.ROLE_MALE)
                                            {
                                                strTitleName = GameManager.gameManager.PlayerDataPool.PartnerName + StrDictionary.GetClientDictionaryString(2003239);
                                            }
                                            else
                                            {
                                                strTitleName = GameManager.gameManager.PlayerDataPool.PartnerName + StrDictionary.GetClientDictionaryString(2003240);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (objOtherPlayerFirst.Sex == (int)RoleSex.ROLE_MALE)
                                        {
                                            strTitleName = objOtherPlayerFirst.PartnerName + StrDictionary.GetClientDictionaryString(2003239);
                                        }
                                        else
                                        {
                                            strTitleName = objOtherPlayerFirst.PartnerName + StrDictionary.GetClientDictionaryString(2003240);
                                        }
                                    }

                                }
                                else
                                {
                                    // Any other non-zero id is looked up directly. If the row is
                                    // missing, the board still gets an empty name and quality 1,
                                    // with a null row.
                                    titleData = DataInstance<Tab_TitleBase>.Instance.GetDataById(BCAttrMsg.TitleId);
                                    if (titleData != null)
                                    {
                                        strTitleName = titleData.Name;
                                        nTitleQuality = titleData.Quality;
                                    }
                                }
                            }

                            // Called for every title change, including id 0, so clearing a title
                            // also goes through UpdateTitle.
                            objOtherPlayerFirst.m_playerHeadInfo.UpdateTitle(titleData, strTitleName, nTitleQuality);

                            // The guild line is refreshed together with the title, and its return
                            // value decides how the partner line below is shown.
                            bool isPartnerJrMirage = objOtherPlayerFirst.m_playerHeadInfo.UpdateGuildName(strGuildName, iPosition, objOtherPlayerFirst.BaseAttr.ServerName, objOtherPlayerFirst.BaseAttr.IsInOtherWorld);

                            string clientDictStr = "";
                            // The partner line is rebuilt in the same way as the -100 title name:
                            // a partner GUID above 0 and a role row that exists give UpdatePartner
                            // the partner's name plus the string chosen by sex. Any other case
                            // clears the partner line.
                            if (objOtherPlayerFirst.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                            {
                                if (GameManager.gameManager.PlayerDataPool != null && GameManager.gameManager.PlayerDataPool.PartnerGuid > 0)
                                {
                                    Tab_RoleBaseAttr roleBase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.RoleBaseID);
                                    if (roleBase == null)
                                    {
                                        objOtherPlayerFirst.m_playerHeadInfo.ClearPartner();
                                    }
                                    else
                                    {
                                        if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (int)RoleSex.ROLE_MALE)
                                        {
                                            clientDictStr = GameManager.gameManager.PlayerDataPool.PartnerName + StrDictionary.GetClientDictionaryString(2003239);
                                        }
                                        else
                                        {
                                            clientDictStr = GameManager.gameManager.PlayerDataPool.PartnerName + StrDictionary.GetClientDictionaryString(2003240);
                                        }

                                        objOtherPlayerFirst.m_playerHeadInfo.UpdatePartner(clientDictStr, isPartnerJrMirage);
                                    }

                                }
                                else
                                {
                                    objOtherPlayerFirst.m_playerHeadInfo.ClearPartner();
                                }
                            }
                            else
                            {
                                // For other players, the GUID, name, sex and role id are read from
                                // the object itself instead of the pool.
                                if (objOtherPlayerFirst.PartnerGuid > 0)
                                {
                                    Tab_RoleBaseAttr RoleBase = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(objOtherPlayerFirst.BaseAttr.RoleBaseID);
                                    if (RoleBase == null)
                                    {
                                        objOtherPlayerFirst.m_playerHeadInfo.ClearPartner();
                                    }
                                    else
                                    {
                                        if (objOtherPlayerFirst.Sex == (int)RoleSex.ROLE_MALE)
                                        {
                                            clientDictStr = objOtherPlayerFirst.PartnerName + StrDictionary.GetClientDictionaryString(2003239);
                                        }
                                        else
                                        {
                                            clientDictStr = objOtherPlayerFirst.PartnerName + StrDictionary.GetClientDictionaryString(2003240);
                                        }

                                        objOtherPlayerFirst.m_playerHeadInfo.UpdatePartner(clientDictStr, isPartnerJrMirage);
                                    }
                                }
                                else
                                {
                                    objOtherPlayerFirst.m_playerHeadInfo.ClearPartner();
                                }
                            }
                        }
                    }
                    else if (BCAttrMsg.PoseIdSpecified)
                    {
                        // 播放姿势
                        if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER ||
                            objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER)
                        {
                            if (objOtherPlayerFirst != null)
                            {
                                Tab_PoseBase poseData = DataInstance<Tab_PoseBase>.Instance.GetDataById(BCAttrMsg.PoseId);
                                if (poseData != null)
                                {
                                    objOtherPlayerFirst.PlayPose(poseData);
                                }
                            }
                        }
                    }
                    else if (BCAttrMsg.BindTypeSpecified)
                    {
                        // 捆绑者信息改变
                        objToBroadCast.BindType = (EObjBindType)BCAttrMsg.BindType;
                        if (BCAttrMsg.BindParentSpecified)
                        {
                            // 捆绑者
                            objToBroadCast.BindParent = BCAttrMsg.BindParent;
                            if (objOtherPlayerFirst != null)
                            {
                                // A negative parent means the bind is released, and the no-attack
                                // flag is cleared. Binding to a character sets the flag instead.
                                // In both cases every companion object that exists gets its move
                                // speed reset.
                                if (BCAttrMsg.BindParent < 0)
                                {
                                    // 解除捆绑
                                    objOtherPlayerFirst.m_bInTeamShipNotCanAttacked = false;

                                    if (objOtherPlayerFirst.StarSoulObj != null)
                                    {
                                        objOtherPlayerFirst.StarSoulObj.ResetMoveSpeed();
                                    }
                                    if (objOtherPlayerFirst.WarPetObj != null)
                                    {
                                        objOtherPlayerFirst.WarPetObj.ResetMoveSpeed();
                                    }

                                    if (objOtherPlayerFirst.XingHunObj != null)
                                    {
                                        objOtherPlayerFirst.XingHunObj.ResetMoveSpeed();
                                    }

                                    if (objOtherPlayerFirst.MaiDianStarSoulObj != null)
                                    {
                                        objOtherPlayerFirst.MaiDianStarSoulObj.ResetMoveSpeed();
                                    }

                                    if (objOtherPlayerFirst.MaiDianStarSoulObj2 != null)
                                    {
                                        objOtherPlayerFirst.MaiDianStarSoulObj2.ResetMoveSpeed();
                                    }
                                }
                                else if (objOtherPlayerFirst.BindType == EObjBindType.EOBJ_CHARACTER)
                                {
                                    objOtherPlayerFirst.m_bInTeamShipNotCanAttacked = true;

                                    if (objOtherPlayerFirst.StarSoulObj != null)
                                    {
                                        objOtherPlayerFirst.StarSoulObj.ResetMoveSpeed();
                                    }
                                    if (objOtherPlayerFirst.WarPetObj != null)
                                    {
                                        objOtherPlayerFirst.WarPetObj.ResetMoveSpeed();
                                    }

                                    if (objOtherPlayerFirst.XingHunObj != null)
                                    {
                                        objOtherPlayerFirst.XingHunObj.ResetMoveSpeed();
                                    }

                                    if (objOtherPlayerFirst.MaiDianStarSoulObj != null)
                                    {
                                        objOtherPlayerFirst.MaiDianStarSoulObj.ResetMoveSpeed();
                                    }

                                    if (objOtherPlayerFirst.MaiDianStarSoulObj2 != null)
                                    {
                                        objOtherPlayerFirst.MaiDianStarSoulObj2.ResetMoveSpeed();
                                    }
                                }
                            }
                        }
                    }
                    else if (BCAttrMsg.DeleteBindChildrean.Count > 0 || BCAttrMsg.AddBindChildren.Count > 0)
                    {
                        // 删除捆绑子对象
                        if (BCAttrMsg.DeleteBindChildrean.Count > 0)
                            objToBroadCast.OnDeleteBindChild(BCAttrMsg.DeleteBindChildrean);

                        if (BCAttrMsg.AddBindChildren.Count > 0)
                        {
                            // 添加捆绑子对象
                            objToBroadCast.OnAddBindChildren(BCAttrMsg.AddBindChildren);
                        }


                    }
                    else if (BCAttrMsg.BianShenIdSpecified)
                    {
                        // 变身信息
                        if (objOtherPlayerFirst != null && objOtherPlayerFirst.BianShenId != BCAttrMsg.BianShenId)
                        {
                            int preBianshenId = objOtherPlayerFirst.BianShenId;
                            objOtherPlayerFirst.BianShenId = BCAttrMsg.BianShenId;

                            // The row is looked up by ShowModelID after BianShenId has been
                            // updated, so it describes the model to show for the new
                            // transformation. If the row is missing, the id is stored but no
                            // reload starts.
                            Tab_CharModel modelData = DataInstance<Tab_CharModel>.Instance.GetDataById(objOtherPlayerFirst.ShowModelID);
                            if (modelData != null)
                            {
                                // In the star dragon scene, the resource path comes from the
                                // default model's row when that row exists, while the model id
                                // passed on is still modelData.Id. Every path ends in the same
                                // callback.
                                if (GameManager.gameManager.RunningScene == (int)EWorldType.eWT_StarDragon)
                                {
                                    Tab_CharModel defaultModelData = DataInstance<Tab_CharModel>.Instance.GetDataById(objOtherPlayerFirst.ShowDefaultModelId);
                                    if (defaultModelData != null)
                                    {
                                        // 临时加载模型
                                        ObjManager.ReloadModel(objOtherPlayerFirst.gameObject, defaultModelData.ResPath, preBianshenId, objOtherPlayerFirst, modelData.Id, new CharModelLoadTask.LoadSingleFinish(LoadModelOkForBianShen));
                                    }
                                    else
                                    {
                                        ObjManager.ReloadModel(objOtherPlayerFirst.gameObject, modelData.ResPath, preBianshenId, objOtherPlayerFirst, modelData.Id, new CharModelLoadTask.LoadSingleFinish(LoadModelOkForBianShen));
                                    }
                                }
                                else
                                {
                                    ObjManager.ReloadModel(objOtherPlayerFirst.gameObject, modelData.ResPath, preBianshenId, objOtherPlayerFirst, modelData.Id, new CharModelLoadTask.LoadSingleFinish(LoadModelOkForBianShen));
                                }

                            }
                        }
                    }
                    else if (BCAttrMsg.TeamIdSpecified)
                    {
                        // 主角不处理队伍广播
                        if (objToBroadCast.ObjType != GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                        {
                            if (objOtherPlayerFirst != null)
                            {
                                objOtherPlayerFirst.TeamId = BCAttrMsg.TeamId;
                                objOtherPlayerFirst.OnTeamIdChange();
                            }
                        }

                    }
                    else if (BCAttrMsg.PvpCampSpecified)
                    {
                        // For other players the PvP camp is stored on the object and the name
                        // board is recolored. For the main player it goes into the pool and no
                        // recolor happens here.
                        if (objToBroadCast.ObjType != GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                        {
                            if (objOtherPlayerFirst != null)
                            {
                                objOtherPlayerFirst.PvpCamp = BCAttrMsg.PvpCamp;
                                objOtherPlayerFirst.SetNameBoardColor();
                            }
                        }
                        else
                        {
                            GameManager.gameManager.PlayerDataPool.PvpCamp = BCAttrMsg.PvpCamp;
                        }
                    }
                    else if (BCAttrMsg.BoardTeamShipIdSpecified)
                    {
                        // 上下船
                        if (objOtherPlayerFirst != null)
                        {
                            // The previous ship id is saved before being overwritten, so the
                            // leaving effect can use it. For example, going from ship 3 to 0 plays
                            // ship 3's EndEffectId, and going from 0 to 5 plays ship 5's
                            // StartEffectId.
                            int preBoardTeamShipId = objOtherPlayerFirst.TeamShipId;
                            objOtherPlayerFirst.TeamShipId = BCAttrMsg.BoardTeamShipId;
                            // Going from one ship straight to another positive id plays only the
                            // new ship's start effect. Going from 0 to 0 plays no effect.
                            if (BCAttrMsg.BoardTeamShipId > 0)
                            {
                                Tab_TeamShip BShuitShipData = DataInstance<Tab_TeamShip>.Instance.GetDataById(BCAttrMsg.BoardTeamShipId);
                                if (BShuitShipData != null)
                                {
                                    objOtherPlayerFirst.PlayEffect(BShuitShipData.StartEffectId);
                                }
                            }
                            else if (preBoardTeamShipId > 0)
                            {
                                Tab_TeamShip data = DataInstance<Tab_TeamShip>.Instance.GetDataById(preBoardTeamShipId);
                                if (data != null)
                                {
                                    objOtherPlayerFirst.PlayEffect(data.EndEffectId);
                                }
                            }
                        }
                    }
                    else if (BCAttrMsg.ActiveBloodAwakenIdSpecified)
                    {
                        // 血战
                        if (objOtherPlayerFirst != null)
                        {
                            // Nothing else happens on the client for this field; the id is handed
                            // straight to the object's own handler.
                            objOtherPlayerFirst.OnBloodAwaken(BCAttrMsg.ActiveBloodAwakenId);
                        }
                    }

                    // 高昌魔宫的工程属性赋值
                    else if (BCAttrMsg.WorldBossAwardObjIdSpecified)
                    {
                        // The reward id is stored only on NPCs, but a negative id clears the
                        // pool's drop NPC id even when the object is not an NPC.
                        Obj_NPC npcObj = objToBroadCast as Obj_NPC;
                        if (npcObj != null)
                        {
                            npcObj.WorldBossRewardObjId = BCAttrMsg.WorldBossAwardObjId;
                        }
                        if (BCAttrMsg.WorldBossAwardObjId < 0)
                        {
                            GameManager.gameManager.PlayerDataPool.WorldBossDropNPCId = -1;
                        }
                        else if (npcObj != null)
                        {
                            // A non-negative id records this NPC's server id as the drop source.
                            // The drop object is then refreshed on the NPC in both cases.
                            GameManager.gameManager.PlayerDataPool.WorldBossDropNPCId = npcObj.ServerID;
                        }

                        if (npcObj != null)
                            npcObj.ChangeDropObj();
                    }
                    else if (BCAttrMsg.ChangeJobLevelSpecified)
                    {
                        if (objOtherPlayerFirst != null)
                        {
                            // Every player stores the new level, and only the main player rebuilds
                            // its sect skills and fires the skill and job-name events. The false
                            // argument is passed with the skill info event.
                            objOtherPlayerFirst.BaseAttr.ChangeJobLevel = BCAttrMsg.ChangeJobLevel;

                            if (objOtherPlayerFirst is Obj_MainPlayer)
                            {
                                GameManager.gameManager.PlayerDataPool.UpdateMenPaiSkills();
                                CEventManager.Instance.FireEvent<bool>(EEventType.Event_UpdateSkillInfo, false);
                                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPlayerChangeJobName);
                            }
                        }
                    }
                    else if (BCAttrMsg.ShowStarSoulIdSpecified)
                    {
                        // The model is set up on any character, and only the main player fires the
                        // UI event.
                        objToBroadCast.InitStarSoulModel(BCAttrMsg.ShowStarSoulId);

                        if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowStarSoul);
                        }
                    }
                    else if (BCAttrMsg.LingJiang != null)
                    {
                        // Unlike the fields around it, this one is chosen by a null check on the
                        // message member rather than by a Specified flag.
                        objToBroadCast.InitMaiDianStarSoulModel(BCAttrMsg.LingJiang);
                        if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_ShowMaiDianStarSoul);
                        }
                    }
                    else if (BCAttrMsg.ShowCharSouIdSpecified)
                    {
                        // An id of -1 hides the current mission model and drops the reference. Any
                        // other id sets up a new model through InitNpcMissionModel.
                        if (BCAttrMsg.ShowCharSouId == -1)
                        {
                            // 清空任务模型
                            objToBroadCast.NpcMissionObj.SetModelActive(false);
                            objToBroadCast.NpcMissionObj = null;
                        }
                        else
                        {
                            objToBroadCast.InitNpcMissionModel(BCAttrMsg.ShowCharSouId);
                        }
                    }
                    else if (BCAttrMsg.StarCountSpecified)
                    {
                        Obj_OtherPlayer objOtherPlayer = objToBroadCast as Obj_OtherPlayer;
                        // Only other players are handled here; the main player is excluded
                        // explicitly, so a star count broadcast for it changes nothing.
                        if (objOtherPlayer != null && !(objOtherPlayer is Obj_MainPlayer))
                        {
                            int beforeChange = objOtherPlayer.StarCount;
                            // The change handler gets the old count read before the property is
                            // written. For example, going from 3 to 5 passes 3 and 5 along with
                            // the player's sect.
                            Utils.OnEquipStarCountChange(objOtherPlayer, beforeChange, BCAttrMsg.StarCount, objOtherPlayer.MenPai);

                            objOtherPlayer.StarCount = BCAttrMsg.StarCount;
                        }
                    }
                    else if (BCAttrMsg.IsStunSpecified)
                    {
                        // A character that is moving is stopped only when it becomes stunned;
                        // ending the stun does not start it moving again.
                        objToBroadCast.IsStun = BCAttrMsg.IsStun;
                        if (objToBroadCast.IsMoving && BCAttrMsg.IsStun)
                        {
                            objToBroadCast.StopMove(true);
                        }

                        // 玩家进入眩晕时需要更新动作
                        if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER
                            || objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                        {
                            // Stun does not override death, corpse or knock-back animations.
                            // Otherwise, players switch to the stun animation, or back to normal
                            // when the stun ends.
                            if (objToBroadCast.CurObjAnimState != GameDefine_Globe.OBJ_ANIMSTATE.STATE_DEATH
                                && objToBroadCast.CurObjAnimState != GameDefine_Globe.OBJ_ANIMSTATE.STATE_CORPSE
                                && objToBroadCast.CurObjAnimState != GameDefine_Globe.OBJ_ANIMSTATE.STATE_ATTACKFLY
                                && objToBroadCast.CurObjAnimState != GameDefine_Globe.OBJ_ANIMSTATE.STATE_ATTACKFLY_DEAD)
                            {
                                if (BCAttrMsg.IsStun)
                                {
                                    objToBroadCast.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_STUN, -1, true);
                                }
                                else
                                {
                                    objToBroadCast.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR, -1, true);
                                }
                            }
                        }
                    }
                    else if (BCAttrMsg.IsFrozenSpecified)
                    {
                        // Frozen and confinement follow the same steps: store the flag, stop
                        // moving only when the flag becomes true, then set the normal animation.
                        // Unlike stun, that animation is set on any object type and in any current
                        // state.
                        objToBroadCast.IsFrozen = BCAttrMsg.IsFrozen;
                        if (objToBroadCast.IsMoving && BCAttrMsg.IsFrozen)
                        {
                            objToBroadCast.StopMove(true);
                        }
                        objToBroadCast.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR, -1, true);
                    }
                    else if (BCAttrMsg.ConfinementSpecified)
                    {
                        objToBroadCast.IsImprisoned = BCAttrMsg.Confinement;
                        if (objToBroadCast.IsMoving && BCAttrMsg.Confinement)
                        {
                            objToBroadCast.StopMove(true);
                        }
                        objToBroadCast.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR, -1, true);
                    }
                    else if (BCAttrMsg.IsJumpSpecified)
                    {
                        // 跳跃传送
                        if (BCAttrMsg.IsJump)
                        {
                            // Only a true value plays the jump animation. A false value is
                            // accepted and ignored.
                            objToBroadCast.PlayJumpAnim();
                        }
                    }
                    else if (BCAttrMsg.XingHunSelectIdSpecified)
                    {
                        if (objOtherPlayerFirst != null)
                        {
                            int cur = objOtherPlayerFirst.XingHunSelectId;
                            // The companion is rebuilt only when the selected id actually changes.
                            if (cur != BCAttrMsg.XingHunSelectId)
                            {
                                objOtherPlayerFirst.InitXingHunObj(BCAttrMsg.XingHunSelectId);
                            }
                        }
                    }
                    else if (BCAttrMsg.PassiveSkillSpecified)
                    {
                        if (objOtherPlayerFirst != null && objOtherPlayerFirst.XingHunObj != null)
                        {
                            // Plays attack animation 1 on an existing companion. Players without
                            // one ignore this field.
                            objOtherPlayerFirst.XingHunObj.PlayAttack(1);
                        }
                    }
                    else
                    {
                        // The step level and the CD state are checked separately, so one message
                        // can apply both.
                        if (BCAttrMsg.LingGangStepLevelSpecified)
                        {
                            if (objOtherPlayerFirst != null)
                            {
                                objOtherPlayerFirst.ChangeLingGangStepLevel(BCAttrMsg.LingGangStepLevel);
                            }
                        }

                        if (BCAttrMsg.IsLingGangCDSpecified)
                        {
                            if (objOtherPlayerFirst != null)
                            {
                                objOtherPlayerFirst.ChangeLingGangValueCDState(BCAttrMsg.IsLingGangCD);
                            }
                        }
                        else
                        {
                            // 召唤兽
                            if (BCAttrMsg.ShowWarPetGuidSpecified)
                            {
                                objToBroadCast.InitWarPetModel(BCAttrMsg._ShowWarPetGuid);
                                if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                                {
                                    CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_SkillLevelUp);
                                }
                            }

                            if (BCAttrMsg.ShowWarPetIdSpecified)
                            {
                                objToBroadCast.InitWarPetModelByTableId(BCAttrMsg.ShowWarPetId);
                                if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                                {
                                    CEventManager.Instance.FireEvent(EEventType.Event_RedPoint_SkillLevelUp);
                                }
                            }

                            // The show event fires once for the main player after either setup,
                            // after the red-point events above.
                            if (BCAttrMsg.ShowWarPetGuidSpecified || BCAttrMsg.ShowWarPetIdSpecified)
                            {
                                if (objToBroadCast.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                                    CEventManager.Instance.FireEvent(EEventType.Event_ShowWarPet);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Completion callback for transformation reloads started in Execute. param1 carries the
    /// previous transformation id and param2 the target object, matching the order ReloadModel was
    /// given them.
    /// </summary>
    static void LoadModelOkForBianShen(string strName, GameObject instGo, object param1, object param2, object param3)
    {

        // The unboxing cast expects an int in param1; ReloadModel was given the saved
        // preBianshenId in that position.
        int preBianshenid = (int)param1;
        Obj_OtherPlayer destObj = param2 as Obj_OtherPlayer;
        // A null target means the parameter was not an Obj_OtherPlayer, and the callback stops
        // before touching anything.
        if (destObj == null)
        {
            return;
        }

        // The scale is read from the row for the current ShowModelID, so it follows the
        // transformation state stored before the load began. If the row is missing, the old scale
        // stays.
        Tab_CharModel chgModelTable = DataInstance<Tab_CharModel>.Instance.GetDataById(destObj.ShowModelID);
        if (chgModelTable != null)
        {
            // 缩放模型大小
            destObj.ObjTransform.localScale = new Vector3(chgModelTable.Scale, chgModelTable.Scale, chgModelTable.Scale);
        }

        // A transformation id with no vehicle row is handled as no transformation: the weapon
        // model is restored, and the wings are rebuilt unless WingId is -1.
        Tab_Vehicle bianshenData = DataInstance<Tab_Vehicle>.Instance.GetDataById(destObj.BianShenId);
        if (bianshenData == null)
        {
            // 更换角色武器模型
            destObj.ChangePlayerWeaponModel();
            if (destObj.BaseAttr.WingId != -1)
            {
                destObj.InitWingModel();
            }
        }

        // 头顶文字重新定位
        if (destObj.HeadInfoBoard != null)
        {
            // The head picture is changed only when the object has a head info board. The
            // billboard attributes are then reapplied when the head info has one.
            destObj.ChangeHeadPic();

            if (destObj.m_playerHeadInfo.m_BillBoard != null)
            {
                GameManager.gameManager.BillSetAttr(destObj.m_playerHeadInfo.m_BillBoard);
            }
        }

        //更新模型可见性
        destObj.ResetVisibal();
    }
}
