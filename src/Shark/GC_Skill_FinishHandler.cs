/*
 * Ends a character's current skill as the server directs. FininshType 0 finishes the skill
 * normally, and 1 breaks it with false. Any other value, a missing character, or a missing
 * SkillCore leaves the skill unchanged.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;
using Games;


namespace Shark
{
    public class GC_Skill_FinishHandler
    {
        public static void Execute(object msg)
        {
            GC_Skill_Finish message = msg as GC_Skill_Finish;

            if (null == message)
                return;

            Obj_Character obj_Character = ObjManager.GetInstance().FindObjCharacterInScene(message.ObjId);
            if (obj_Character == null)
            {
                return;
            }
            SkillCore skillCore = obj_Character.SkillCore;
            if (skillCore == null)
            {
                return;
            }
            if (message.FininshType == 0)
            {
                skillCore.SkillFinish();
            }
            if(message.FininshType==1)
            {
                skillCore.BreakCurSkill(false);
            }
        }
    }
}
