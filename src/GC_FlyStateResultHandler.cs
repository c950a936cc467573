/*
 * Handles the server's answer to the main player's request to change flight state. A failure is
 * handled in two ways. When the message's IsFlying flag is set, the local flying flag is cleared.
 * During auto-search, the search is told the change failed so it can finish on foot.
 */
using Shark;
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Item;

public class GC_FlyStateResultHandler
{

    public static void Execute(object msg)
    {
        GC_FlyStateResult data = msg as GC_FlyStateResult;
        if (data == null)
            return;

        Obj_MainPlayer objPlayer = Singleton<ObjManager>.GetInstance().MainPlayer;
        if (objPlayer == null)
            return;

        //飞行状态改变失败
        if (!data.Result && data.IsFlying)
        {
            // Clearing the flag keeps the client from staying in a flying state that the server
            // refused.
            objPlayer.IsFlying = false;
        }

        //自动寻路的过程中 如果设置自动飞行失败 直接把自动寻路完成掉 走路点过去
        if (GameManager.gameManager.AutoSearch.IsAutoSearching && !data.Result)
        {
            GameManager.gameManager.AutoSearch.ChangeFlyStateFailed();
        }
    }
}
