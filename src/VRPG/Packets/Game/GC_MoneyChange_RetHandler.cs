/*
 * Fires the bind-money change event with the reply's Succ value, ignoring messages of any other
 * type.
 */
namespace VRPG.Packets.Game
{
    using Shark;

    internal class GC_MoneyChange_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_MoneyChange_Ret rMsg = msg as GC_MoneyChange_Ret;
            if (rMsg == null)
                return;

            CEventManager.Instance.FireEvent(EEventType.Event_ChangeToBindMoney, rMsg.Succ);
        }
    }
}
