/*
 * Records a claimed progress reward id in ShenYuData. It then refreshes the score reward panel and
 * the red-point state, in that order.
 */
using Games.Scene;

namespace Shark
{
    /// <summary>
    /// 领取神域进度奖励
    /// </summary>
    public class GC_ReceiveShenYuFengHaoRewardHandler
    {
        public static void Execute(object msg)
        {
            GC_ReceiveShenYuFengHaoReward message = msg as GC_ReceiveShenYuFengHaoReward;
            if (null == message)
                return;

            GameManager.gameManager.PlayerDataPool.ShenYuData.AddShenYuReward(message.Id);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuScoreRewardPanel);
            CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenYuRedPoint);


        }
    }
}
