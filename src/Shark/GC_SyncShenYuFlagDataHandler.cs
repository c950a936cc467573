/*
 * Passes the synced flag data to ShenYuData.AddFlagData, without firing any event.
 */
namespace Shark
{
    public class GC_SyncShenYuFlagDataHandler
    {
        public static void Execute(object msg)
        {
            GC_SyncShenYuFlagData message = msg as GC_SyncShenYuFlagData;
            if (null == message)
                return;
            ShenYuData shenYuData = GameManager.gameManager.PlayerDataPool.ShenYuData;
            shenYuData.AddFlagData(message.FlagData);
        }
    }
}
