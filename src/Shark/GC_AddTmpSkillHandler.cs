/*
 * Adds a temporary skill to the local main player by its SkillEx id. Afterwards it fires an event
 * so views can refresh; if there is no main player, nothing happens.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;


namespace Shark
{
    public class GC_AddTmpSkillHandler
    {
        public static void Execute(object msg)
        {
            GC_AddTmpSkill message = msg as GC_AddTmpSkill;

            if (null == message)
                return;

            Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;

            if (mainPlayer == null)
            {

                return;
            }
            mainPlayer.AddTmpSkill(message.SkillExId);
            CEventManager.Instance.FireEvent(EEventType.Event_AddTmpSkill);

        }
    }
}
