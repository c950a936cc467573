/*
 * Relays the TagId of a ShenWangYouLeChang stage update to listeners through its update event;
 * nothing is stored.
 */
using Shark;
using UnityEngine;

public class GC_UpdateShenWangYouLeChangStageHandler
{
    public static void Execute(object msg)
    {
        GC_UpdateShenWangYouLeChangStage vNetData = msg as GC_UpdateShenWangYouLeChangStage;
        if (vNetData == null) return;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateShenWangYouLeChangStage, vNetData.TagId);
    }
}
