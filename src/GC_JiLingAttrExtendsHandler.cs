using Shark;

/// <summary>
/// The answer to the all-attribute bonus level-up (CG_JiLingAttrExtends): the store takes the
/// new level, and the level-up tip and the JiLing tree's bonus label refresh.
/// </summary>
public class GC_JiLingAttrExtendsHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingAttrExtends vMsg = msg as GC_JiLingAttrExtends;
        if (vMsg == null || !vMsg.JiLingAttrPercentLevelSpecified)
            return;

        GameManager.gameManager.PlayerDataPool.JiLingData.Attrper = vMsg.JiLingAttrPercentLevel;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateJLAttrPer);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }
}
