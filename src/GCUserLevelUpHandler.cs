/*
 * Applies server messages about character progress to client state and then notifies the UI
 * through CEventManager events. The messages covered are level changes, experience gains, offline
 * experience, skill upgrades and ShenTong upgrades. Each handler's static Execute takes the raw
 * message object and casts it to its own type, returning silently on a type mismatch. The level-up
 * handler treats the main player differently from other characters. For the main player, it writes
 * the new level into the shared PlayerDataPool before firing any events, so listeners that read
 * the pool see the new values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Shark;
using LitJson;
using UnityEngine;
using Games.ImpactModle;
using UnityEngine.Events;
using Games.GlobeDefine;
using Games.LogicObj;

public class GCUserLevelUpHandler
{
    public static void Execute(object msg)
    {
        GC_UserLevelUp msgRet = msg as GC_UserLevelUp;
        if (msgRet == null)
        {
            return;
        }

        // Characters not found in the current scene are ignored, so level messages for unloaded
        // objects change nothing.
        Obj_Character objCharacter =
            ObjManager.GetInstance().FindObjCharacterInScene(msgRet.ObjId);
        if (objCharacter == null)
            return;

        // Only non-main characters get the visual effect here, chosen by threshold: level 351
        // plays effect 347, while level 350 or lower plays effect 303.
        if (objCharacter.ObjType != GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
        {
            if (msgRet.Level > 350)
                objCharacter.PlayEffect(347);
            else
                objCharacter.PlayEffect(303);
        }
        if (objCharacter.ObjType == GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
        {
            Obj_MainPlayer objMainPlayer = objCharacter as Obj_MainPlayer;
            if (objMainPlayer == null)
                return;

            // The previous level must be read before the pool is overwritten, because every later
            // comparison (tracking, the 300 threshold, the table lookups) depends on it.
            int oldLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
            GameManager.gameManager.PlayerDataPool.AttrData.Level = msgRet.Level;
            GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level = msgRet.Level;
            GameManager.gameManager.PlayerDataPool.AttrData.CurExp = msgRet.ExpLeft;
            GameManager.gameManager.MissionManager.MissionCache.UpdateTYpeDict(false);

            // Everything in this block runs only on a real increase; a message with the same or a
            // lower level still updates the stored level and experience, and still runs the
            // refresh steps after the block.
            if (msgRet.Level > oldLevel)
            {
                GameManager.gameManager.PlayerDataPool.LevelUpTime = ServerTimeHelper.CurServerTime;
                SdkEvent.Dot("EVENT_USER_ROLE_LEVELUP");
                // Tracking tokens exist only for levels 1 to 10 and then every tenth level up to
                // 250, so a rise to 15 or 260 sends nothing here.
                switch (msgRet.Level)
                {
                    case 1: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_1"); break;
                    case 2: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_2"); break;
                    case 3: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_3"); break;
                    case 4: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_4"); break;
                    case 5: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_5"); break;
                    case 6: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_6"); break;
                    case 7: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_7"); break;
                    case 8: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_8"); break;
                    case 9: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_9"); break;
                    case 10: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_10"); break;
                    case 20: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_20"); break;
                    case 30: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_30"); break;
                    case 40: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_40"); break;
                    case 50: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_50"); break;
                    case 60: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_60"); break;
                    case 70: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_70"); break;
                    case 80: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_80"); break;
                    case 90: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_90"); break;
                    case 100: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_100"); break;
                    case 110: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_110"); break;
                    case 120: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_120"); break;
                    case 130: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_130"); break;
                    case 140: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_140"); break;
                    case 150: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_150"); break;
                    case 160: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_160"); break;
                    case 170: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_170"); break;
                    case 180: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_180"); break;
                    case 190: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_190"); break;
                    case 200: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_200"); break;
                    case 210: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_210"); break;
                    case 220: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_220"); break;
                    case 230: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_230"); break;
                    case 240: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_240"); break;
                    case 250: SdkEvent.DotAdjustTrack("ADJUST_TOKEN_LEVEL_250"); break;
                }
				//升级推首充
				if(Utils.GetConGiftShowLevel(EConPurchaseType.TelvarelPinTeHui) == msgRet.Level)
				{
					UIManager.ShowUI(UIInfo.TelvarelPinTeHui);
				}
                // Fires only when this level-up crosses 300: going from 298 to 301 fires it, while
                // going from 300 to 301 does not.
                if (oldLevel < 300 && msgRet.Level >= 300)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_SetFindExpBallActive);
                }
                CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdatePlayerLevel, msgRet.Level);
                CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateRealmPanelRoleLevelLimit, msgRet.Level);
                CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateWingPanelBreakBtnState, msgRet.Level);

                // The wing hint is recomputed after the level-change events above, so it uses the
                // level just stored.
                CEventManager.Instance.FireEvent<bool>(EEventType.Event_ShowRedPointOnWingBtn, GameManager.gameManager.PlayerDataPool.WingData.CheckWingBreakBtnHint());
                GameManager.gameManager.UpAndRedPointManager.CheckWingLevelUp();
                objMainPlayer.OptLevelChange();
                                
                objMainPlayer.OnSkillChange();
                GameManager.gameManager.SoundManager.PlaySoundEffect(31046);

                var acc = GameManager.gameManager.LoginInfo.AccData;
                ChanConnector.setAccountInfo(acc.m_account, acc.m_accountName, objMainPlayer.GUID.ToString(), objMainPlayer.BaseAttr.RoleName, msgRet.Level, 0, 0, acc.m_nServerId.ToString());

                DateTime dataTime = ServerTimeHelper.GetCurDateTime();
                long curTime = Convert.ToInt64(ServerTimeHelper.ConvertDateTimeInt(dataTime));
                
                // Reports the level read back from the pool, which was set from the message above;
                // if either object is missing, an error is logged and the report is skipped.
                if (GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr != null &&
                    Singleton<ObjManager>.Instance.MainPlayer != null)
                {
                    ChanConnector.GameLevelChangedEvent(
                    GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level.ToString(),
                    Singleton<ObjManager>.Instance.MainPlayer.GUID.ToString());
                }
                else
                {
                    LogModule.ErrorLog("MainPlayerBaseAttr Or MainPlayer Is Null");
                }

                TheInheritUI.CommonCheckFunc();
                // For the player's MenPai, each of the two scans keeps the Id of the last row in
                // list order whose DropLevel does not exceed the level. For example, with rows
                // (DropLevel 50, Id 1) and (DropLevel 100, Id 2), old level 99 gives 1 and new
                // level 100 gives 2, so the flag is raised.
                List<Tab_ZhuangBeiXunBao> xunbaoList = DataInstance<Tab_ZhuangBeiXunBao>.Instance.ListData;
                int beforeID = 0;
                int afterID = 0;
                for (int i = 0; i < xunbaoList.Count; i++)
                {
                    if (xunbaoList[i].MenPai == ObjManager.GetInstance().MainPlayer.MenPai)
                    {
                        if (xunbaoList[i].DropLevel<=oldLevel)
                        {
                            beforeID = xunbaoList[i].Id;
                        }
                    }
                }
                for (int i=0;i<xunbaoList.Count;i++)
                {
                    if (xunbaoList[i].MenPai==ObjManager.GetInstance().MainPlayer.MenPai)
                    {
                        if (xunbaoList[i].DropLevel<=msgRet.Level)
                        {
                            afterID = xunbaoList[i].Id;
                        }
                    }
                }
                if (beforeID != afterID)
                {
                    GameManager.gameManager.PlayerDataPool.IsEquipTreasurePoint = true;
                }
                // Once the tower flag is true it is never cleared here, so the level check and the
                // immediate red-point event happen at most until the flag is first set.
                if (GameManager.gameManager.PlayerDataPool.IsTowerRedPoint == false)
                {
                    if (Utils.ShowTowerRedPointByLevel(msgRet.Level))
                    {
                        GameManager.gameManager.PlayerDataPool.IsTowerRedPoint = true;
                        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint_RightNow);
                    }
                }
            }

            // These refreshes run for every main-player message, including ones that do not raise
            // the level, so the experience bar always picks up ExpLeft.
            CEventManager.Instance.FireEvent<long, long>(EEventType.Event_UpdateMainPropertyExp,
                GameManager.gameManager.PlayerDataPool.AttrData.CurExp,
                GameManager.gameManager.PlayerDataPool.AttrData.MaxExp);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPlayerLevel);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateExpLabel);
            objMainPlayer.ShowPlayerLevelUpLabel(msgRet.Level);
            objMainPlayer.UpdatePlayerTeamInfo();
            GameManager.gameManager.ChatManager.AddPersonMessage(ESystemMessageType.PlayerLevelUp, msgRet.Level);
            GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
            objMainPlayer.UpdateBetterLevel();
            // If impact 11101 is already in the client list, it is not added again.
            List<ClientImpactInfo> clientImpactInfo = GameManager.gameManager.PlayerDataPool.ClientImpactInfo;
            bool isContainSealStatus = false;
            for (int i =0;i< clientImpactInfo.Count;i++)
            {
                if (clientImpactInfo[i].ImpactId == 11101)
                {
                    isContainSealStatus = true;
                    break;
                }
            }
            if (!isContainSealStatus)
            {
                if (GameManager.gameManager.PlayerDataPool.Seal)
                {
                    // The impact is added only when the Seal flag is set and the stored level is
                    // at least 110; its duration is SealEndlong minus the current server time.
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 110)
                    {
                        ClientImpactInfo cimpInfo = new ClientImpactInfo(11101, -1, ServerTimeHelper.CurServerTime, GameManager.gameManager.ServerCfg.SealEndlong - ServerTimeHelper.CurServerTime, -1, null);
                        clientImpactInfo.Add(cimpInfo);
                    }
                }
            }
            // Fired whether or not an impact was added.
            CEventManager.Instance.FireEvent(EEventType.Event_AddImpact);

            List<Tab_ChatRobotBase> allChatRobot = DataInstance<Tab_ChatRobotBase>.Instance.ListData;
            // Rows with a LimitLevel of zero or less are skipped; the first row whose LimitLevel
            // equals the new level fires the event once and ends the scan.
            for (int i = 0; i < allChatRobot.Count; i++)
            {
                Tab_ChatRobotBase itemData = allChatRobot[i];
                if (itemData.LimitLevel > 0)
                {
                    if (itemData.LimitLevel == msgRet.Level)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OpenChatRobot);
                        break;
                    }
                }
            }

            CEventManager.Instance.FireEvent(EEventType.Event_UpdateActivityMenu);
        }
        else
        {
            // For other characters, the level lives on the character's own BaseAttr rather than in
            // PlayerDataPool.
            objCharacter.BaseAttr.Level = msgRet.Level;
            Obj_OtherPlayer objOtherPlayer = objCharacter as Obj_OtherPlayer;
            objOtherPlayer.UpdateBetterLevel();//改变他人Unit值
            CEventManager.Instance.FireEvent<int, int>(EEventType.Event_UpdateTargetLevel, objCharacter.ServerID, objCharacter.BaseAttr.Level);
        }
        // Both branches reach these final checks; only the early returns above skip them.
        GameManager.gameManager.FuncPerManager.CheckFuncPerpare();
        CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
    }
}

public class GCGainExpHandler
{
    public static void Execute(object msg)
    {
        // Adds gained experience to the main player's pool and chooses which gain notices to show.
        GC_GainExp msgRet = msg as GC_GainExp;
        if (msgRet == null)
        {
            return;
        }

        // Any non-zero ExpType shows the money-style tip with the gained amount.
        if (msgRet.ExpType != 0)
        {
            MessageTipManager.ShowMoneyTips(StrDictionary.GetClientDictionaryString(1672003), "gold_004", 7, msgRet.ExpGain);
        }
        // Experience is added unless the message explicitly marks the level as sealed; a message
        // without the field still adds.
        if (!msgRet.IsLevelSealSpecified || !msgRet.IsLevelSeal)
        {
            GameManager.gameManager.PlayerDataPool.AttrData.CurExp     += msgRet.ExpGain;
            CEventManager.Instance.FireEvent<long, long>(EEventType.Event_UpdateMainPropertyExp,
                GameManager.gameManager.PlayerDataPool.AttrData.CurExp,
                GameManager.gameManager.PlayerDataPool.AttrData.MaxExp);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateExpLabel);
            CEventManager.Instance.FireEvent<long>(EEventType.Event_UpdateMarryExp, msgRet.ExpGain);
        }

        //袁神状态下，不提示挂机获得信息，显示获得经验
        if (msgRet.ExpType == 0)
        {
            // With YuanShenLevel above zero, the gain is shown only when the preference flag is
            // false. At level zero it is always shown, and a negative level shows nothing.
            if (GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel > 0 && PlayerPreferenceData.IsShowYuanShenExp==false)
            {
                CEventManager.Instance.FireEvent<long>(EEventType.Event_ShowGetExp, msgRet.ExpGain);

               CEventManager.Instance.FireEvent<long>(EEventType.Event_ShowExpByMinute, msgRet.ExpGain);
            }                           
            else if (GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel == 0)
            {
                CEventManager.Instance.FireEvent<long>(EEventType.Event_ShowGetExp, msgRet.ExpGain);
                CEventManager.Instance.FireEvent<long>(EEventType.Event_ShowExpByMinute, msgRet.ExpGain);
            }
        }
    }
}


public class GC_OffLineExpHandler
{
    public static void Execute(object msg)
    {
        // Stores the new offline-experience total and posts a system message to the friend system
        // using the difference from the previous total.
        GC_OffLineExp msgRet = msg as GC_OffLineExp;
        if (msgRet == null)
        {
            return;
        }

        RoleAttrData attrData = GameManager.gameManager.PlayerDataPool.AttrData;
        int oldOffLineExp = attrData.OffLineExp;
        attrData.OffLineExp = msgRet.OffLineExp;
        // The gain is the new total minus the old one. For example, 1000 before and 1600 now gives
        // 600.
        int expGained = attrData.OffLineExp - oldOffLineExp;
        // The plain message is sent only when LevelLimit is absent and Minute is present. It is
        // built as "type,minute,gain", such as "T,30,600" where T is the OffLineExp enum value.
        if (!msgRet.LevelLimitSpecified && msgRet.MinuteSpecified)
        {
            ChatInfo chat        = ChatTool.AllocChat();
            chat.SendTime        = ServerTimeHelper.CurServerTime;
            chat.Channal         = EChannalType.System;
            StringBuilder msgSb = MyStrBuilder.Get();
            msgSb.Append((int)ESystemMessageType.OffLineExp);
            msgSb.Append(",");
            msgSb.Append(msgRet.Minute);
            msgSb.Append(",");
            msgSb.Append(expGained);
            string message = msgSb.ToString();
            // The builder goes back to the pool only after ToString has copied its contents into
            // the string.
            MyStrBuilder.Recycle(msgSb);
            chat.Contents = message;
            GameManager.gameManager.FriendManager.AddFriendSysMsg(chat);
        }
        else if (msgRet.LevelLimitSpecified && msgRet.LevelLimit)
        {
            ChatInfo chat        = ChatTool.AllocChat();
            chat.SendTime        = ServerTimeHelper.CurServerTime;
            chat.Channal         = EChannalType.System;
            StringBuilder msgSb  = MyStrBuilder.Get();
            msgSb.Append((int)ESystemMessageType.OffLineExpLevelLimit);
            msgSb.Append(",");
            msgSb.Append(msgRet.Minute);
            msgSb.Append(",");
            msgSb.Append(expGained);
            msgSb.Append(",");
            msgSb.Append(msgRet.LevelLimit);
            string message       = msgSb.ToString();
            MyStrBuilder.Recycle(msgSb);
            chat.Contents        = message;
            GameManager.gameManager.FriendManager.AddFriendSysMsg(chat);
        }
    }
}

public class GC_UpgradeSkillLevel_RetHandler
{
    public static void Execute(object msg)
    {
        // Updates or inserts the upgraded skill's level in OwnSkillInfo, then refreshes the skill
        // item and the red points.
        GC_UpgradeSkillLevel_Ret msgRet = msg as GC_UpgradeSkillLevel_Ret;
        if (msgRet == null)
        {
            return;
        }
		// A result of -1 is ignored; any other value is taken as the new skill level.
		if (msgRet.Ret == -1)
			return;

		// This counts the slots with SkillId of zero or more that come before the match. If no
		// slot matches, the new skill is written at that count, which relies on used slots sitting
		// together at the front. For example, ids [5, 7, -1, -1] and skill 9 give a count of 2, so
		// skill 9 goes into index 2.
		int NotHaveDataOffset = 0;
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.OwnSkillInfo.Length; i++)
        {
            if(GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillId >= 0)
                NotHaveDataOffset ++;
            if (GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillId == msgRet.SkillId)
            {
                GameManager.gameManager.PlayerDataPool.OwnSkillInfo[i].SkillLevel = msgRet.Ret;
                CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateSkillLevelUpItem, msgRet.SkillId);
                GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
                // Returning here keeps an existing skill from also being inserted as a new entry
                // below.
                return;
            }
        }
        OwnSkillData data = new OwnSkillData();
        data.SkillId = msgRet.SkillId;
        data.SkillLevel = msgRet.Ret;
        GameManager.gameManager.PlayerDataPool.OwnSkillInfo[NotHaveDataOffset] = data;
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateSkillLevelUpItem, msgRet.SkillId);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD())
            LogModule.DebugLog("GC_UpgradeSkillLevel_RetHandlerGC_UpgradeSkillLevel_RetHandler" + msgRet.SkillId);
    }
}

public class GC_UpgradeShenTongLevel_RetHandler
{
    public static void Execute(object msg)
    {
        // Negative results are ignored, and so is a message that fails the cast.
        GC_UpgradeShenTongLevel_Ret msgRet = msg as GC_UpgradeShenTongLevel_Ret;

        if (msgRet == null || msgRet.Ret < 0)
            return;

        var shenTongData = DataInstance<Tab_SkillEx>.Instance.GetDataById(msgRet.ShenTongId);

        // The owned-skill id is derived from the ShenTong id unless the table marks the row as
        // ShenTong. A PuGong row uses the id minus 3, and any other row uses the id plus 1, so a
        // non-ShenTong, non-PuGong 1005 becomes 1006.
        int skillId = msgRet.ShenTongId;
        if (!shenTongData.IsShenTong)
        {
            if (shenTongData.IsPuGong)
                skillId -= 3;
            else
                skillId++;
        }

        bool isExist = false;
        var ownSkillData = GameManager.gameManager.PlayerDataPool.OwnSkillInfo;
        for (int i = 0; i < ownSkillData.Length; i++)
        {
            if (ownSkillData[i].SkillId == skillId)
            {
                ownSkillData[i].SkillLevel = msgRet.Ret;
                isExist = true;
                break;
            }
        }

        // A new skill takes the first slot whose SkillId is -1; if there is none, the upgrade is
        // not stored.
        if (!isExist)
        {
            for (int i = 0; i < ownSkillData.Length; i++)
            {
                if (ownSkillData[i].SkillId == -1)
                {
                    ownSkillData[i].SkillId = skillId;
                    ownSkillData[i].SkillLevel = msgRet.Ret;
                    break;
                }
            }
        }

        // The UI event carries the original ShenTong id, while the SDK record below uses the
        // derived skill id with a "shentong_" prefix.
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateSTLevelUpItem, msgRet.ShenTongId);
        GameManager.gameManager.UpAndRedPointManager.CheckUpAndRedPointData();
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateStarSky);
		CEventManager.Instance.FireEvent(EEventType.Event_ShenTongRed);
        JsonData jd = ChanConnector.GetJsonData();
        jd["event_type"] = "EventSkillUp";
        jd["SkillID"] = "shentong_" + skillId;
        jd["SkillLevel"] = msgRet.Ret.ToString();
        SdkEvent.Dot(jd);
    }
}
