/*
 * Replaces the player data's Poses with the Poses value carried in the message.
 */
using Shark;
using UnityEngine;


// 广播新的表情动作
class GC_UpdatePosesHandler
{
    public static void Execute(object msg)
    {
        GC_UpdatePoses data = msg as GC_UpdatePoses;
        if (data == null)
            return;

        GameManager.gameManager.PlayerDataPool.Poses = data.Poses;
        
    }
}
