/*
 * Adds each soul item from a JuHun reply to StarSoulData, pairing ItemId and ItemCount by index.
 */
using LitJson;
using UnityEngine;

public class GC_HunJiangJuHun_Ret_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_HunJiangJuHun_Ret vMsg = msg as Shark.GC_HunJiangJuHun_Ret;
        if (vMsg == null)
            return;
        // The loop stops at the shorter list: with 3 ids and 2 counts, only the first two pairs
        // are added.
        for (int i = 0; i < vMsg.ItemId.Count && i < vMsg.ItemCount.Count; i++)
            GameManager.gameManager.PlayerDataPool.StarSoulData.AddSoulItem(vMsg.ItemId[i], vMsg.ItemCount[i]);
    }
}
