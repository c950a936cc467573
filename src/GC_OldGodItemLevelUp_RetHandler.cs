using Shark;

/// <summary>
/// An old god item's level-up, shown by the open level-up tip.
/// </summary>
public class GC_OldGodItemLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_OldGodItemLevelUp_Ret vMsg = msg as GC_OldGodItemLevelUp_Ret;
        if (vMsg == null)
            return;

        CEventManager.Instance.FireEvent<GC_OldGodItemLevelUp_Ret>(EEventType.Event_GuShenLevelUpSuccess, vMsg);
    }
}
