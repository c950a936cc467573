/*
 * Finishes a skill progress bar once the server says it is done. A main player must exist, but it
 * is only checked. The group points manager is told first, then the finish event fires.
 */
using UnityEngine;
using Games.LogicObj;
using Games.Scene;
using Games;

namespace Shark
{
    public class GC_ProgressbarFinishHandler
    {
        public static void Execute(object msg)
        {
            GC_SkillProgressBarFinish message = msg as GC_SkillProgressBarFinish;

            if (null == message)
                return;
            

            Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;

            if (mainPlayer == null)
            {

                return;
            }
            GameManager.gameManager.GroupPointsManager.OnFinish();
            CEventManager.Instance.FireEvent(EEventType.Event_FinishProgressBar);


        }
    }
}
