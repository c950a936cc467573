/*
 * Handles the server's answer to a skill request. Fail types 1 to 7 each end with a tip. Any other
 * nonzero type makes the main player approach the target, when it is the attacker. Type 0 plays
 * the cast on the attacker: its SkillCore, the big-skill effect, companion attacks, the XingHun
 * attack and an optional system tip. No branch runs without a local main player.
 */
using System;
using UnityEngine;
using Games.LogicObj;
using Games.Scene;
using Games;
using Games.GlobeDefine;


namespace Shark
{
    public class GC_RET_USE_SKILLHandler
    {
        public static void Execute(object msg)
        {
            GC_RET_USE_SKILL message = msg as GC_RET_USE_SKILL;

            if (null == message)
                return;

            Obj_MainPlayer selfMainPlayer = ObjManager.Instance.MainPlayer;
            if (selfMainPlayer == null)
            {
                return;
            }
            // Each failure type clears the pending skill request, shows its own tip and ends here;
            // other nonzero types fall through.
            if (message.skillfailType == 1)
            {
                selfMainPlayer.RequestSkill = -1f;
                MessageTipManager.ShowTips(12115);
                return;
            }
            else if (message.skillfailType == 2)
            {
                selfMainPlayer.RequestSkill = -1f;
                MessageTipManager.ShowTips(12116);
                return;
            }
            else if (message.skillfailType == 3)
            {
                selfMainPlayer.RequestSkill = -1f;
                MessageTipManager.ShowTips(12117);
                return;
            }
            else if(message.skillfailType == 4)
            {
                selfMainPlayer.RequestSkill = -1f;
                MessageTipManager.ShowTips(12118);
                return;
            }
            else if (message.skillfailType == 5)
            {
                selfMainPlayer.RequestSkill = -1f;
                MessageTipManager.ShowTips(8601);
                return;
            }
            else if (message.skillfailType == 6)
            {
                selfMainPlayer.RequestSkill = -1f;
                MessageTipManager.ShowTips(12129);
                return;
            }
            else if (message.skillfailType == 7)
            {
                selfMainPlayer.RequestSkill = -1f;
                MessageTipManager.ShowTips(12135);
                return;
            }
            int nSkillId = message.skillId;
            int nAttacker = message.senderId;
            int nTarget = message.TargetId;

            //收到技能的人
            Obj_Character Player_Attacker = ObjManager.GetInstance().FindObjCharacterInScene(nAttacker);
            if (Player_Attacker == null)
                return;

            if (Player_Attacker.SkillCore == null)
                return;

            Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(nSkillId);
            if (skillData == null)
                return;

            // Other nonzero types are not a cast: when the main player is the attacker it moves
            // toward the target instead. Type 0 is the cast.
            if (message.skillfailType != 0)
            {
                // Approach messages about any other attacker are dropped here.
                if (Player_Attacker.ObjType == global::Games.GlobeDefine.GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                {
                    Obj_Character obj_Character = ObjManager.GetInstance().FindObjCharacterInScene(nTarget);
                    if (obj_Character != null)
                    {
                        // If the player cannot move, the pending request is kept and nothing else
                        // happens.
                        if (selfMainPlayer.IsCanOperate_Move())
                        {
                            selfMainPlayer.RequestSkill = -1f;
                            selfMainPlayer.CurUseSkillId = nSkillId;
                            Tab_RoleBaseAttr tbrb = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(obj_Character.BaseAttr.RoleBaseID);
                            // The stop distance is the skill radius plus the target's logic
                            // radius, less 0.5, but at least 1. Radius 3 with logic radius 1 gives
                            // 3.5. Radius 1 with no logic radius gives 0.5, which is raised to 1.
                            float offset = skillData.Radius;
                            if (tbrb != null && tbrb.LogicRadius > 0)
                            {
                                offset = offset + tbrb.LogicRadius;
                            }
                            //选中目标并靠近至技能距离
                            selfMainPlayer.RequestMoveTo(obj_Character.Position, Math.Max(offset - 0.5f, 1), true, false, obj_Character.gameObject);
                        }
                        
                    }


                }
                return;
            }
            else
            {
                if (Player_Attacker.ObjType == global::Games.GlobeDefine.GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                {
                    //取消自动战斗
                    selfMainPlayer.OnAutoCombatUseSkill(nSkillId);
                }


                Player_Attacker.SkillCore.UseSkill(nSkillId, nAttacker, nTarget, message.skillname);
                if (Player_Attacker.ObjType == global::Games.GlobeDefine.GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
                {
                    // The full-screen effect needs a texture name that does not contain "Nil" or
                    // "nil", and no popup UI may be open. Other casings, such as "NIL", still
                    // pass.
                    if (!string.IsNullOrEmpty(skillData.BigSkillTex) && !skillData.BigSkillTex.Contains("Nil") && !skillData.BigSkillTex.Contains("nil") && !UIManager.IsHavePopUI())
                    {
                        CEventManager.Instance.FireEvent<int>(EEventType.Event_PlayBigSkillEffect, skillData.SkillExID);
                    }
                }
                //塔防假人没有星魂
                if ((nSkillId >= 300100 && nSkillId < 300112) == false)
                {
                    // Each of the four companions attacks the message target on its own, and only
                    // for skills marked IsUsePassive.
                    if (Player_Attacker.StarSoulObj != null && skillData.IsUsePassive)
                    {
                        Player_Attacker.StarSoulObj.PlayAttack(message.TargetId);
                    }
                    if (Player_Attacker.WarPetObj != null && skillData.IsUsePassive)
                    {
                        Player_Attacker.WarPetObj.PlayAttack(message.TargetId);
                    }
                    if (Player_Attacker.MaiDianStarSoulObj != null && skillData.IsUsePassive)
                    {
                        Player_Attacker.MaiDianStarSoulObj.PlayAttack(message.TargetId);
                    }
                    if (Player_Attacker.MaiDianStarSoulObj2 != null && skillData.IsUsePassive)
                    {
                        Player_Attacker.MaiDianStarSoulObj2.PlayAttack(message.TargetId);
                    }
                }

                // The XingHun attack plays only when the attacker casts to Obj_OtherPlayer and has
                // a XingHunObj; any other attacker is skipped.
                if (skillData.IsXingHunSkill == true)
                {
                    //目前只有玩家会释放星魂
                    Obj_OtherPlayer character = Player_Attacker as Obj_OtherPlayer;
                    //减少错误打印
                    if (character != null && character.XingHunObj != null)
                    {
                        character.XingHunObj.PlayAttack((int)XingHunInfo.NormalAttack);
                    }
                }
                if (skillData.SkillTipId > 0)
                {
                    // The tip text is added to system chat, with a second dictionary string as the
                    // sender. The BossShutUI load callback then fires the tips event with the same
                    // captured text.
                    string str = StrDictionary.GetClientDictionaryString(skillData.SkillTipId);
                    GameManager.gameManager.ChatManager.AddLocalChat( EChannalType.SYSTEM,str, StrDictionary.GetClientDictionaryString(1672014));
                    UIManager.ShowUI(UIInfo.BossShutUI, (t,s)=>
                    {
                         CEventManager.Instance.FireEvent(EEventType.Event_InitSystemTips, 1, str);
                    });
                }

            }
        }
    }
}
