/*
 * Hands the full item id list of a HunJiang RongLian reply, duplicates included, to
 * StarSoulData.AddHunJiangRongLianData.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;

public class GC_HuNGC_HunJiangRongLian_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_HunJiangRongLian_Ret vMsg = msg as Shark.GC_HunJiangRongLian_Ret;
        Dictionary<int, int> sendItem = new Dictionary<int,int>();
        int conut = 0;
        for (int j = 0; j < vMsg.ItemIdList.Count;++j )
        {
            if (sendItem.ContainsKey((int)vMsg.ItemIdList[j]) == true && sendItem.TryGetValue((int)vMsg.ItemIdList[j], out conut))
            {
                sendItem[(int)vMsg.ItemIdList[j]] = conut + 1;
            }
            else
            {
                sendItem.Add((int)vMsg.ItemIdList[j], 1);
            }
        }
        GameManager.gameManager.PlayerDataPool.StarSoulData.AddHunJiangRongLianData(vMsg.ItemIdList);

    }
}
