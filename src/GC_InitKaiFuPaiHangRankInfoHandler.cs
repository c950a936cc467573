/*
 * Stores the full KaiFuPaiHang rank list from the message in the player data pool through
 * SetKaiFuPaiHangRank; no event fires.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;



public class GC_InitKaiFuPaiHangRankInfoHandler
{
	public static void Execute(object msg)
    {
		GC_InitKaiFuPaiHangRankInfo vNetData = msg as GC_InitKaiFuPaiHangRankInfo;
		if(vNetData == null) return;

        GameManager.gameManager.PlayerDataPool.SetKaiFuPaiHangRank(vNetData.RankList);
    }
}
