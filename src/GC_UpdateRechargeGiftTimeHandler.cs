/*
 * Stores the recharge gift Time from the message in the player data pool; no event fires.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;



public class GC_UpdateRechargeGiftTimeHandler
{
	public static void Execute(object msg)
    {
		GC_UpdateRechargeGiftTime vNetData = msg as GC_UpdateRechargeGiftTime;
		if(vNetData == null) return;
		GameManager.gameManager.PlayerDataPool.RechargeGiftTime = vNetData.Time;
	}
}
