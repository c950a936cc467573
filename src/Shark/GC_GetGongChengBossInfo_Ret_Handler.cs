/*
 * Forwards the whole boss-info reply unchanged to listeners of Event_UpdateQianFaBoss, without
 * storing any of it.
 */
using UnityEngine;
using Games.Scene;

namespace Shark
{
    /// <summary>
    /// 攻城Boss信息返回处理器
    /// </summary>
    public class GC_GetGongChengBossInfo_Ret_Handler
    {
        public static void Execute(object msg)
        {
            var message = msg as GC_GetGongChengBossInfo_Ret;
            if (null == message)
                return;

            CEventManager.Instance.FireEvent<GC_GetGongChengBossInfo_Ret>(EEventType.Event_UpdateQianFaBoss, message);
        }
    }
}
