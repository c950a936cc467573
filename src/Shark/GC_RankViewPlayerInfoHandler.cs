/*
 * Passes another player's rank view data to RankManager for storage and display.
 */
using UnityEngine;
using Games.Scene;


namespace Shark
{
    /// <summary>
    /// 更新其他玩家排行信息。
    /// </summary>
    public class GC_RankViewPlayerInfoHandler
    {
        public static void Execute(object msg)
        {
            var message = msg as GC_RankViewPlayerInfo;
            if (null == message)
                return;
            GameManager.gameManager.RankManager.OnUpdatePlayerRankInfo(message);
        }
    }
}
