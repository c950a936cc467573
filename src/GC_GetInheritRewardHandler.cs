using Shark;

/// <summary>
/// The role's inherit (蜕凡) data: its section, rewards and state, kept in the player data that the
/// ShenWangZhanJia entry, the copy rank panel and the red points read; the entry's state redraws.
/// </summary>
public class GC_GetInheritRewardHandler
{
    public static void Execute(object msg)
    {
        GC_GetInheritReward vMsg = msg as GC_GetInheritReward;
        if (vMsg == null || vMsg.InheritData == null)
            return;

        GameManager.gameManager.PlayerDataPool.InheritData = vMsg.InheritData;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateInheritEnterState);
    }
}
