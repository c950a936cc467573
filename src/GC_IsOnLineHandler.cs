using Shark;

/// <summary>
/// Whether a player (a guild's chief) is online, for the guild list.
/// </summary>
public class GC_IsOnLineHandler
{
    public static void Execute(object msg)
    {
        GC_IsOnLine vMsg = msg as GC_IsOnLine;
        if (vMsg == null)
            return;

        CEventManager.Instance.FireEvent<GC_IsOnLine>(EEventType.Event_PlayerIsOnLine, vMsg);
    }
}
