/*
 * Fires the handmade-equipment event with the result code, equipment id and equipment guid, in
 * that order.
 */
using Shark;

public class GC_EquipHandMade_RetHandler
{
    public static void Execute(object msg)
    {
        GC_EquipHandMade_Ret data = msg as GC_EquipHandMade_Ret;
        if (data == null)
            return;

        CEventManager.Instance.FireEvent<int,int,long>(EEventType.Event_EquipHandMade, data.Result, data.EquipId, data.EquipGuid);
    }
}
