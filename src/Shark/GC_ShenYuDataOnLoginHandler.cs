/*
 * Loads the login snapshot of ShenYuData: points, last week's points and the claimed reward list.
 * The list is replaced, not merged. Camp data is left alone and no event fires.
 */
using System.Collections.Generic;
using Games.Scene;

namespace Shark
{
    //！登录推送神域基本信息
    public class GC_ShenYuDataOnLoginHandler
    {
        public static void Execute(object msg)
        {
            GC_ShenYuDataOnLogin message = msg as GC_ShenYuDataOnLogin;
            if (null == message)
                return;

            ShenYuData shenYuData = GameManager.gameManager.PlayerDataPool.ShenYuData;
            shenYuData.ShenYuPoint = message.ShenYuPoint;
            shenYuData.LastWeekPoint = message.LastWeekPoint;
            shenYuData.ShenYuRewardList.Clear();
            shenYuData.ShenYuRewardList.AddRange(message.ShenYuFengHaoReward);
        }
    }
}
