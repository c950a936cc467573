/*
 * Relays a round-mission reward reply to listeners as its round config id and reward value;
 * nothing is stored.
 */
namespace Shark
{
    public class GC_GetRoundMissionReward_RetHandler
    {
        public static void Execute(object msg)
        {
            GC_GetRoundMissionReward_Ret message = msg as GC_GetRoundMissionReward_Ret;

            if (null == message)
                return;

            CEventManager.Instance.FireEvent<int, int>(EEventType.Event_RefreshMissionRoundReward, message.RoundConfigId, message.Reward);
        }
    }
}
