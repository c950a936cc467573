using Shark;

/// <summary>
/// The PvP contest's rank data, for the open contest panel.
/// </summary>
public class GC_GetPvpRankData_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetPvpRankData_Ret vMsg = msg as GC_GetPvpRankData_Ret;
        if (vMsg == null)
            return;

        CEventManager.Instance.FireEvent<GC_GetPvpRankData_Ret>(EEventType.Event_UpdatePvpContestPanelByRequestMsg, vMsg);
    }
}
