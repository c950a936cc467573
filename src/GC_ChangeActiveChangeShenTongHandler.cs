/*
 * Hands the ChangeShenTongInfo from the message to the player data pool through
 * InitChangeShenTongInfo; other message types are ignored.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;



public class GC_ChangeActiveChangeShenTongHandler
{
	public static void Execute(object msg)
    {
		GC_ChangeActiveChangeShenTong vNetData = msg as GC_ChangeActiveChangeShenTong;
		if(vNetData == null) return;
        GameManager.gameManager.PlayerDataPool.InitChangeShenTongInfo(vNetData.ChangeShenTongInfo); 
	}
}
