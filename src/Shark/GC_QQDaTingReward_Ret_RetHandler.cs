/*
 * Passes the claimed reward id to its init event, then asks listeners to recheck the red-point
 * markers.
 */
using Games.LogicObj;
using Games.Scene;

namespace Shark
{
    public class GC_QQDaTingReward_Ret_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_QQDaTingReward_Ret message = msg as GC_QQDaTingReward_Ret;
            if (null == message)
                return;
            CEventManager.Instance.FireEvent<int>(EEventType.Event_QQDaTingRewardInit, message.Id);
            CEventManager.Instance.FireEvent(EEventType.Event_CheckQQGameRedPoint);
        }
    }
}
