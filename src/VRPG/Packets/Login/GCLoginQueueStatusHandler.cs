/*
 * Turns a login queue update into message box text built from the queue index and a wait estimate
 * in minutes.
 */
using VRPG.Packets.Game;

namespace VRPG.Packets.Login
{
    using Shark;

    public class GCLoginQueueStatusHandler
    {
        public static void Execute(object msg)
        {
            GC_LOGIN_QUEUE_STATUS rMsg = msg as GC_LOGIN_QUEUE_STATUS;
            if (rMsg == null)
            {
                return;
            }

            // The estimate uses integer math and is never below 1. For example, index 4 with
            // WaitSec 30 gives 150 / 60 = 2, while index 0 gives 30 / 60 = 0, which is raised to
            // 1.
            int tmpMin = (rMsg.index + 1) * rMsg.WaitSec / 60;
            tmpMin = tmpMin > 0 ? tmpMin : 1;
            string msgStr =
                StrDictionary.GetClientDictionaryString(30621, rMsg.index, tmpMin);
            CEventManager.Instance.FireEvent(EEventType.Event_Update_MsgBox_Info, msgStr);
        }
    }
}
