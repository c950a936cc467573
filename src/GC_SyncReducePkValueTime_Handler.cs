/*
 * Stores the last PK value reduction time in DateTime ticks, built from two values in different
 * units.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;



public class GC_SyncReducePkValueTime_Handler
{
	public static void Execute(object msg)
    {
		GC_SyncReducePkValueTime vNetData = msg as GC_SyncReducePkValueTime;
		if(vNetData == null) return;

        PlayerData data = GameManager.gameManager.PlayerDataPool;
        // The message value is scaled as seconds (10,000,000 ticks each) and the server time as
        // milliseconds (10,000 ticks each); 5 and 2000 give 50,000,000 + 20,000,000 = 70,000,000
        // ticks.
        data.LastReducePkValueTime = vNetData.LastReducePkValueTime * 10000000 + ServerTimeHelper.CurServerTime * 10000;
    }
}
