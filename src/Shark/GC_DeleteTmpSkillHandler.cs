/*
 * Removes a temporary skill from the local main player by its SkillEx id. Afterwards it fires the
 * delete event for listeners; if there is no main player, nothing happens.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Scene;

namespace Shark
{
    public class GC_DeleteTmpSkillHandler
    {
        public static void Execute(object msg)
        {
            GC_DeleteTmpSkill message = msg as GC_DeleteTmpSkill;

            if (null == message)
                return;

            Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;

            if (mainPlayer == null)
            {
                return;
            }
            mainPlayer.DeleteTmpSkill(message.SkillExId);

            CEventManager.Instance.FireEvent(EEventType.Event_DeleteTmpSkill);

        }
    }
}
