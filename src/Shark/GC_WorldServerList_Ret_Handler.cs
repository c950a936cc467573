/*
 * Hands the cross-server list from the reply to OtherWorldData.FillWorldServerList, which stores
 * it.
 */
using UnityEngine;
using Games.Scene;

namespace Shark
{
    /// <summary>
    /// 跨服服务器列表返回处理器
    /// </summary>
    public class GC_WorldServerList_Ret_Handler
    {
        public static void Execute(object msg)
        {
            var message = msg as GC_WorldServerList_Ret;
            if (null == message)
                return;

            GameManager.gameManager.PlayerDataPool.OtherWorldData.FillWorldServerList(message.WorldServerList);
        }
    }
}
