/*
 * Opens the client progress bar when the server starts a progress for the main player; messages
 * about other characters are ignored. For progress ids 139 and 140, the bar may be skipped or
 * switched to row 140 by a daily count and a VIP limit. Next it marks the player as progressing,
 * fires the open event followed by the bar settings, and may start a charge animation. Two
 * progress ids also close the open tip windows.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;
using Games;



namespace Shark
{
    public class GCSkillProgressbarHandler
    {
        public static void Execute(object msg)
        {

            GC_Skill_Progress_Bar message = msg as GC_Skill_Progress_Bar;

            if (null == message)
                return;

            Obj_Character obj_Character = ObjManager.GetInstance().FindObjCharacterInScene(message.ObjId);
            if (obj_Character == null)
            {
                return;
            }
            if (obj_Character is Obj_MainPlayer)
            {
                // The skill row is only checked for existence: a missing row stops the bar, but
                // nothing from it is read afterwards.
                Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(message.SkillId);
                if (skillData == null)
                {
                    return;
                }
                Obj_MainPlayer mainPlayer = obj_Character as Obj_MainPlayer;
                

                Tab_ProgressBase progressData = DataInstance<Tab_ProgressBase>.Instance.GetDataById(message.ProgressId);
                if(message.ProgressId == 139 || message.ProgressId == 140)
                {
                    // While MissionEventId is in 200..300 inclusive, no bar is shown for these two
                    // ids.
                    if (GameManager.gameManager.PlayerDataPool.MissionEventId >= 200 && GameManager.gameManager.PlayerDataPool.MissionEventId <= 300)
                        return;

                    // The limit stays 0 when the VIP row is missing or the level is out of range.
                    // The id from the message then stays, unless the count is negative.
                    int topAtlasLimit = 0;
                    Tab_VIPLimit tabViplimit = DataInstance<Tab_VIPLimit>.Instance.GetDataById((int)VIPLimitType.KillNumPerDay);
                    if (tabViplimit != null)
                    {
                       
                        int vipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
                        // The VIP level indexes VIPList directly. For example, level 2 with
                        // VIPList [5, 8, 10] gives a limit of 10. A count of 7 is below 10, so row
                        // 140 is used.
                        if (vipLvl >= 0 && vipLvl < tabViplimit.VIPList.Count)
                        {
                            topAtlasLimit = tabViplimit.VIPList[vipLvl];
                        }
                    }
                    int curScoutNum = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.RankTarget01Today);
                    if (curScoutNum < topAtlasLimit)
                    {
                        progressData = DataInstance<Tab_ProgressBase>.Instance.GetDataById(140);
                    }
                        
                }
                

                if (progressData != null)
                {
                    // The flag is set before the events fire, so listeners already see the player
                    // as progressing.
                    mainPlayer.IsSkillProgressing = true;
                    CEventManager.Instance.FireEvent(EEventType.Event_ProgressBarOpenNotify);
                    CEventManager.Instance.FireEvent<int, string, string>(EEventType.Event_SetProgressBar, progressData.Duration, progressData.Text, progressData.Icon);
                    //主角并且是蓄力技能，添加职业蓄力动作
                    if (progressData.AnimationID != -1)
                    {
                        mainPlayer.SetObjAnimState(GameDefine_Globe.OBJ_ANIMSTATE.STATE_USESKILL, progressData.AnimationID, true);
                    }

                    // For these two progress rows, the skill tips and item tips windows close, but
                    // only if they are open.
                    if(progressData.ID == 4800 || progressData.ID == 4801)
                    {
                        if(UIManager.GetUIByUIInfo(UIInfo.SkillTips) != null)
                        {
                            UIManager.CloseUI(UIInfo.SkillTips);
                        }
                        if(UIManager.GetUIByUIInfo(UIInfo.CommonItemTips) != null)
                        {
                            UIManager.CloseUI(UIInfo.CommonItemTips);
                        }

                    }
                }
            }
        }

    }


}
