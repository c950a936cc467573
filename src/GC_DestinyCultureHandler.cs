using Shark;

/// <summary>
/// A destiny node's culture levels after a culture ask: kept by the destiny manager, and the open
/// natal chart redraws its temper panel.
/// </summary>
public class GC_DestinyCultureHandler
{
    public static void Execute(object msg)
    {
        GC_DestinyCulture vMsg = msg as GC_DestinyCulture;
        if (vMsg == null)
            return;

        GameManager.gameManager.TheDestinyManager.OnCulture(vMsg);
        CEventManager.Instance.FireEvent(EEventType.Event_DestinyTemperLevelUp, false, true);
    }
}
