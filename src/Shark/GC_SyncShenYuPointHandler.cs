/*
 * Overwrites the stored point total with the server value, then asks every red-point listener to
 * recheck.
 */
using Games.Scene;

namespace Shark
{
    /// <summary>
    /// 服务器同步神域积分
    /// </summary>
    public class GC_SyncShenYuPointHandler
    {
        public static void Execute(object msg)
        {
            GC_SyncShenYuPoint message = msg as GC_SyncShenYuPoint;
            if (null == message)
                return;

            GameManager.gameManager.PlayerDataPool.ShenYuData.ShenYuPoint = message.ShenYuPoint;
            CEventManager.Instance.FireEvent(EEventType.Event_CheckAllRedPoint);
        }
    }
}
