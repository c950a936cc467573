/*
 * Forwards a World Cup bet reply as the bet-success event, passing the match id, bet type and
 * points in that order; nothing is stored.
 */
using UnityEngine;
using Games.LogicObj;
using Shark;

public class GC_BetWorldCup_RetHandler
{
    public static void Execute(object msg)
    {
        GC_BetWorldCup_Ret vNetData = msg as GC_BetWorldCup_Ret;
        if (vNetData == null) return;

        CEventManager.Instance.FireEvent(EEventType.Event_WorldCupBetSuccess, vNetData.MatchId, vNetData.Type, vNetData.Point);
    }
}
