using Shark;

/// <summary>
/// The answer to the 天命 level-up (CG_JiLingDestinyLevelUp), which carries nothing but that it was
/// taken: the level goes up by one, and the window, its red points and the tree's refresh.
/// </summary>
public class GC_JiLingDestinyLevelUpHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingDestinyLevelUp vMsg = msg as GC_JiLingDestinyLevelUp;
        if (vMsg == null)
            return;

        JiLingData data = GameManager.gameManager.PlayerDataPool.JiLingData;
        data.SetDestinyLevel(data.DestinyLevel + 1);
        CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateTianming);
        CEventManager.Instance.FireEvent(EEventType.Event_JLUpdateTianmingRedPoint);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }
}
