/// <summary>
/// The inherit (蜕凡) window. CommonCheckFunc is run when something the entry depends on changes
/// (the player's level): the entry and its red point are checked again.
/// </summary>
public class TheInheritUI : ComponentBase
{
    public static void CommonCheckFunc()
    {
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateInheritEnterState);
    }
}
