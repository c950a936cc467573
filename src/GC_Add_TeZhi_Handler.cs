/*
 * Adds the TeZhi items from a server reply to XingHunData, then shows one item tip per entry, each
 * with a count of 1.
 */
using LitJson;
using UnityEngine;

public class GC_Add_TeZhi_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_Add_TeZhi vMsg = msg as Shark.GC_Add_TeZhi;
        if (vMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.XingHunData.AddTeZhiEquip(vMsg.TeZhiList);
        for (int i = 0; i < vMsg.TeZhiList.Count; ++i)
        {
            MessageTipManager.ShowItemTips((int)vMsg.TeZhiList[i].Id, 1);
        }
    }
}
