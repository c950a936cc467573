using Shark;

/// <summary>
/// The server's answer to the JiLing tree's unlock animations (CG_PlayEffect): the nodes whose
/// animation has played join the store's list, which lets the tree open their windows, and the
/// tree lights them.
/// </summary>
public class GC_PlayEffectHandler
{
    public static void Execute(object msg)
    {
        GC_PlayEffect vMsg = msg as GC_PlayEffect;
        if (vMsg == null)
            return;

        JiLingData data = GameManager.gameManager.PlayerDataPool.JiLingData;
        foreach (int id in vMsg.TabId)
        {
            if (!data.PlayList.Contains(id))
                data.PlayList.Add(id);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_JLTreeIconState);
    }
}
