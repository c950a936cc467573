using Shark;

/// <summary>
/// A guild summons, shown by the main UI's summons part.
/// </summary>
public class GC_GuildZhaoJi_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GuildZhaoJi_Ret vMsg = msg as GC_GuildZhaoJi_Ret;
        if (vMsg == null)
            return;

        CEventManager.Instance.FireEvent<GC_GuildZhaoJi_Ret>(EEventType.Event_InitGuildZhaoJi, vMsg);
    }
}
