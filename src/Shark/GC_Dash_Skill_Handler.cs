/*
 * Starts a dash on a character that has a SkillCore. The server's millisecond times are converted
 * to seconds.
 */
using UnityEngine;
using Games.LogicObj;
using Games.Scene;

namespace Shark
{
    public class GC_Dash_Skill_Handler
    {
        public static void Execute(object msg)
        {
            GC_Dash_Skill message = msg as GC_Dash_Skill;
            if (null == message)
                return;

            int nObjId = message.ObjId;
            Obj_Character character = ObjManager.GetInstance().FindObjCharacterInScene(nObjId);
            if (character == null)
            {
                return;
            }
            if (character.SkillCore == null)
            {
                return;
            }
            // Dividing by 1000f keeps fractions: 1500 ms becomes 1.5 seconds, where integer
            // division would give 1.
            character.PlayDashSkill(message.DashType, message.DashDuration / 1000f, message.DelayDashTime / 1000f, message.TargetX, message.TargetZ);
        }
    }
}
