using Shark;

/// <summary>
/// The answer to the 天界 rank-up (CG_JiLingTelvarelJieLevelUp), which carries nothing but that it
/// was taken: the rank goes up by one, and the window and the red points refresh.
/// </summary>
public class GC_JiLingTelvarelJieLevelUpHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingTelvarelJieLevelUp vMsg = msg as GC_JiLingTelvarelJieLevelUp;
        if (vMsg == null)
            return;

        JiLingData data = GameManager.gameManager.PlayerDataPool.JiLingData;
        data.SetTelvarelJieLevel(data.TelvarelJieLevel + 1);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingTelvarelJieLevelUpSuccess);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }
}
