using Shark;

/// <summary>
/// The answer to the 武魂 window's level-up and soul refining (CG_JiLingWuHunLevelUp): the store
/// takes the new level and a new list of soul slots (the window tells a new slot by the old
/// list's count), and the window and the red points refresh.
/// </summary>
public class GC_JiLingWuHunLevelUpHandler
{
    public static void Execute(object msg)
    {
        GC_JiLingWuHunLevelUp vMsg = msg as GC_JiLingWuHunLevelUp;
        if (vMsg == null || !vMsg.WuHunJiLingDataSpecified)
            return;

        JiLingData data = GameManager.gameManager.PlayerDataPool.JiLingData;
        data.WuHunData = vMsg.WuHunJiLingData;
        data.WuHunLevel = vMsg.WuHunJiLingData.WuHunLevel;
        data.WuHunAttrList = new System.Collections.Generic.List<int>(vMsg.WuHunJiLingData.AttrRateList);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingWuHunLevelUpSuccess);
        CEventManager.Instance.FireEvent(EEventType.Event_JiLingRedPoint);
    }
}
