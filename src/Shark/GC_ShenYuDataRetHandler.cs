/*
 * Replaces ShenYuData with a full server snapshot: points, claimed rewards, camp, last week's
 * result and the three camp points. It then rebuilds vCampList from scratch, in the fixed order
 * red, blue, yellow. Only after that does it fire the panel update, carrying the message, and the
 * red-point check.
 */
using System.Collections.Generic;
using Games.Scene;

namespace Shark
{
    public class GC_ShenYuDataRetHandler
    {
        public static void Execute(object msg)
        {
            GC_ShenYuDataRet message = msg as GC_ShenYuDataRet;
            if (null == message)
                return;
            ShenYuData shenYuData = GameManager.gameManager.PlayerDataPool.ShenYuData;
            shenYuData.ShenYuPoint = message.ShenYuPoint;
            shenYuData.ShenYuRewardList.Clear();
            shenYuData.ShenYuRewardList.AddRange(message.ShenYuFengHaoReward);
            shenYuData.Camp = message.Camp;
            shenYuData.LastWeekPoint = message.LastWeekPoint;
            shenYuData.LastWeekResult = message.LastWeekResult;
            shenYuData.RedPoint = message.RedPoint;
            shenYuData.BluePoint = message.BluePoint;
            shenYuData.YellowPoint = message.YellowPoint;
            // The list is cleared first, so repeated replies never accumulate duplicate camp
            // entries.
            GameManager.gameManager.PlayerDataPool.ShenYuData.vCampList.Clear();
            // Each CampData pairs a camp's points and flag count, and its Index is taken from the
            // CampType value.
            CampData red = new CampData();
            red.point = message.RedPoint;
            red.flagCount = message.RedFlagCount;
            red.Index = (int)CampType.Red;

            CampData blue = new CampData();
            blue.point = message.BluePoint;
            blue.flagCount = message.BlueFlagCount;
            blue.Index = (int)CampType.Blue;

            CampData yellow = new CampData();
            yellow.point = message.YellowPoint;
            yellow.flagCount = message.YellowFlagCount;
            yellow.Index = (int)CampType.Yellow;
            // Listeners can rely on the order red, blue, yellow in vCampList.
            GameManager.gameManager.PlayerDataPool.ShenYuData.vCampList.Add(red);
            GameManager.gameManager.PlayerDataPool.ShenYuData.vCampList.Add(blue);
            GameManager.gameManager.PlayerDataPool.ShenYuData.vCampList.Add(yellow);
            CEventManager.Instance.FireEvent<GC_ShenYuDataRet>(EEventType.Event_UpdateShenYuPanel, message);
            CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        }
    }
}
