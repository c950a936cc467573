using Shark;

/// <summary>
/// The card treasure hunt's draw result, shown by the open hunt panel.
/// </summary>
public class GC_CradXunBao_RetHandler
{
    public static void Execute(object msg)
    {
        GC_CradXunBao_Ret vMsg = msg as GC_CradXunBao_Ret;
        if (vMsg == null)
            return;

        CEventManager.Instance.FireEvent(EEventType.Event_ShowCardTreasureResult, vMsg.Type, vMsg.ItemId, vMsg.ItemCount);
    }
}
