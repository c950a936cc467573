/*
 * Handles the login reply. The session and logged-in flag are stored before the result is checked,
 * so they are set for every result. A not-valid result and a queue-waiting result each open an OK
 * box, and closing either box resets the network through CloseMsgBox. Other results open nothing.
 */
using VRPG.Packets.Game;

namespace VRPG.Packets.Login
{
    using Shark;

    public class GCLoginRetHandler
    {
        public static void Execute(object msg)
        {
            GC_LOGIN_RET rMsg = msg as GC_LOGIN_RET;
            if (rMsg == null)
            {
                return;
            }

            NetworkSystem.Instance.Session = rMsg.session;
            NetworkSystem.Instance.IsLogin = true;
            if (rMsg.result == (int)LoginCode.LoginCode_NotValid)
            {
                string msgStr = StrDictionary.GetClientDictionaryString(30620);
                string btnLab = StrDictionary.GetClientDictionaryString(11153);
                MessageBoxLogic.OpenOKBox(msgStr, null, CloseMsgBox, NGUIText.Alignment.Center, btnLab, -1f, null);
            }
            else if (rMsg.result == (int)LoginCode.LoginCode_QueueWaiting)
            {
                // Uses the same estimate as the queue status handler, keyed on QueuePos. For
                // example, position 2 with WaitSec 20 gives 60 / 60 = 1 minute.
                int tmpMin = (rMsg.QueuePos + 1) * rMsg.WaitSec / 60;
                string msgStr = StrDictionary.GetClientDictionaryString(30621, rMsg.QueuePos, tmpMin > 0 ? tmpMin : 1);
                string btnLab = StrDictionary.GetClientDictionaryString(11153);
                MessageBoxLogic.OpenOKBox(msgStr, null, CloseMsgBox, NGUIText.Alignment.Center, null, -1f, null);
            }
        }

        public static void CloseMsgBox()
        {
            NetworkSystem.Instance.Reset();
        }
    }
}
