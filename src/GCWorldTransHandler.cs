/// <summary>
/// Turns a world-transfer reply into an event without reading any of its fields.
/// </summary>
public class GCWorldTransHandler
{
    public static void Execute(object msg)
    {
        var transMsg = msg as Shark.GC_WorldTrans;
        if (transMsg == null)
            return;

        CEventManager.Instance.FireEvent(EEventType.Event_WorldTransferRespond);
    }
}
