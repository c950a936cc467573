/*
 * On a successful reward claim, fires the success event with its id, then the info request event,
 * then the red-point check.
 */
using Games.LogicObj;
using Games.Scene;

namespace Shark
{
    public class GC_QQDaWanKaReward_Ret_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_QQDaWanKaReward_Ret message = msg as GC_QQDaWanKaReward_Ret;
            if (null == message)
                return;
            CEventManager.Instance.FireEvent<int>(EEventType.Event_QQDaWanKaLingquSuccess, message.Id);
            CEventManager.Instance.FireEvent(EEventType.Event_OnRequestDaWanKaInfo);
            CEventManager.Instance.FireEvent(EEventType.Event_CheckQQGameRedPoint);
        }
    }
}
