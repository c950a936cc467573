/*
 * Replaces the World Cup rank list, reward list, own rank and points in the player data pool, then
 * fires the rank refresh.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;

public class GC_WorldCupRank_RetHandler
{
    public static void Execute(object msg)
    {
        GC_WorldCupRank_Ret vNetData = msg as GC_WorldCupRank_Ret;
        if (vNetData == null) return;

        GameManager.gameManager.PlayerDataPool.WorldCupRankList = vNetData.RankList;
        GameManager.gameManager.PlayerDataPool.WorldCupRankRewardList = vNetData.RankRewardList;
        // -1 marks a rank that the message did not include.
        GameManager.gameManager.PlayerDataPool.WorldCupRank = vNetData.RankSpecified ? vNetData.Rank : -1;
        GameManager.gameManager.PlayerDataPool.WorldCupRankPoint = vNetData.WorldCupPoint;

        CEventManager.Instance.FireEvent(EEventType.Event_WorldCupRankRefresh);
    }
}
