/*
 * Stores the festival boss data from the message in the player data pool through SetBossInfo; no
 * event fires.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;



public class GC_SyncFestivalBossDataHandler
{
	public static void Execute(object msg)
    {
		GC_SyncFestivalBossData vNetData = msg as GC_SyncFestivalBossData;
		if(vNetData == null) return;
		
		GameManager.gameManager.PlayerDataPool.SetBossInfo(vNetData.BossData);
	}
}
