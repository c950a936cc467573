/*
 * Passes the received guild point ranking list straight to Event_RequestGuildGasRefiningRank
 * listeners; nothing is stored.
 */
using Shark;

public class GC_GuideCollectionRankingHandler
{
	public static void Execute(object msg)
	{
		GC_GuideCollectionRanking gc_GuideCollectionRanking = msg as GC_GuideCollectionRanking;
		if (gc_GuideCollectionRanking == null)
		{
			return;
		}
		CEventManager.Instance.FireEvent<System.Collections.Generic.List<GuildTotalPointData>>(EEventType.Event_RequestGuildGasRefiningRank, gc_GuideCollectionRanking.GuildCollectRankList, null);
	}
}
