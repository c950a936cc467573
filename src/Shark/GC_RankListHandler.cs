/*
 * Hands a rank list reply, with its id, group and entries, to RankManager.
 */
using UnityEngine;
using Games.Scene;


namespace Shark
{
    /// <summary>
    /// 获取排行列表。
    /// </summary>
    public class GC_RankListHandler
    {
        public static void Execute(object msg)
        {
            var message = msg as GC_RankListRet;
            if (null == message)
                return;

            GameManager.gameManager.RankManager.OnGetRankList(message.Id, message.Group, message.RankList);
        }
    }
}
