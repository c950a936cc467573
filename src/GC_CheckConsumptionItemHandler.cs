/*
 * Marks one backpack item, looked up by the GuidId in the message, as a consumption item through
 * SetIsConsumption(true).
 */
using UnityEngine;
using Games.LogicObj;
using Shark;

//玩家 检查手动熔炉的 背包之外 的物品 是否可以进入背包
public class GC_CheckConsumptionItemHandler
{
	public static void Execute(object msg)
    {
		GC_CheckConsumptionItem vNetData = msg as GC_CheckConsumptionItem;
		if(vNetData == null) return;

        GameManager.gameManager.PlayerDataPool.BackPack.GetItemByGuid(vNetData.GuidId).SetIsConsumption(true);
    }
}
