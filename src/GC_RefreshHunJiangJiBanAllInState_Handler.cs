/*
 * Stores a JiBan's all-in state through AddYokeData, as 1 for true and 0 for false, in the same
 * slot other handlers use for a level.
 */
using LitJson;
using UnityEngine;

public class GC_RefreshHunJiangJiBanAllInState_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_RefreshHunJiangJiBanAllInState vMsg = msg as Shark.GC_RefreshHunJiangJiBanAllInState;
        if (vMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.StarSoulData.AddYokeData((int)vMsg.Id, vMsg.State ? 1 : 0);
    }
}
