using Shark;

/// <summary>
/// The wit contest's question stage, for the open contest screen.
/// </summary>
public class GC_WitCompeteHandler
{
    public static void Execute(object msg)
    {
        GC_WitCompete vMsg = msg as GC_WitCompete;
        if (vMsg == null)
            return;

        CEventManager.Instance.FireEvent<GC_WitCompete>(EEventType.Event_GetQuestionData, vMsg);
    }
}
