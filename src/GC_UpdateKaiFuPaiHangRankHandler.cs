/*
 * Applies one KaiFuPaiHang rank change through two updates: OldRank goes to the index of the
 * previous id and Rank to the index of RankId, each id offset by 30.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;


public class GC_UpdateKaiFuPaiHangRankHandler
{
	public static void Execute(object msg)
    {
		GC_UpdateKaiFuPaiHangRank vNetData = msg as GC_UpdateKaiFuPaiHangRank;
		if(vNetData == null) return;

        int oldrank = vNetData.RankId - 1;
        // RankId 30 wraps the previous id to 40, so RankId 30 writes indexes 10 and 0, while
        // RankId 33 writes indexes 2 and 3.
        if (vNetData.RankId == 30)
            oldrank = 40;
        GameManager.gameManager.PlayerDataPool.UpdateKaiFuPaiHangRank(vNetData.OldRank, oldrank - 30);
        GameManager.gameManager.PlayerDataPool.UpdateKaiFuPaiHangRank(vNetData.Rank, vNetData.RankId - 30);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateKaiFuActivity, vNetData.Rank);
    }

}
