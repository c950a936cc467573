/*
 * Relays the message's EventType value to listeners through the clear-event event; nothing is
 * stored.
 */
using Games.LogicObj;
using Shark;
using UnityEngine;

public class GC_ClearEvent_Handler 
{
    public static void Execute(object msg)
    {
        GC_ClearEvent vNetData = msg as GC_ClearEvent;
        if (vNetData == null) return;

        CEventManager.Instance.FireEvent<int>(EEventType.Event_ClearEvent, vNetData.EventType);
    }
}
