/*
 * Forwards the whole rank data message to listeners of Event_UpdateShenYuRankList, without storing
 * it.
 */
using UnityEngine;
using Games.Scene;

namespace Shark
{
    /// <summary>
    /// 获取玩家段位信息处理器。
    /// </summary>
    public class GC_GetShenYuRankDataHandler
    {
        public static void Execute(object msg)
        {
            GC_GetShenYuRankData message = msg as GC_GetShenYuRankData;
            if (null == message)
                return;

            CEventManager.Instance.FireEvent<GC_GetShenYuRankData>(EEventType.Event_UpdateShenYuRankList, message);
        }
    }
}
