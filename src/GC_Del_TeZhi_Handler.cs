/*
 * Removes the TeZhi entries listed in the reply's DelList from XingHunData; nothing else is
 * refreshed.
 */
using LitJson;
using UnityEngine;

public class GC_Del_TeZhi_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_Del_TeZhi vMsg = msg as Shark.GC_Del_TeZhi;
        if (vMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.XingHunData.DelTeZhiEquip(vMsg.DelList);
    }
}
