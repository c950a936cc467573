using Shark;

/// <summary>
/// A talent went up (the answer to CG_LevelUpTianFu_Ask): its new level and the points left; the
/// talent page shows it.
/// </summary>
public class GC_LevelUpTianFu_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LevelUpTianFu_Ret ret = msg as GC_LevelUpTianFu_Ret;
        if (ret == null)
            return;
        TianFuData data = GameManager.gameManager.PlayerDataPool.TianFuData;
        SMDTianFuUnit unit = data.GetTianFuUnit(ret.Id);
        if (unit == null)
        {
            unit = new SMDTianFuUnit();
            unit.Id = ret.Id;
            data.TianFuList.Add(unit);
        }
        unit.Level = ret.Level;
        data.UnusePoint = ret.Point;
        CEventManager.Instance.FireEvent<int>(EEventType.Event_TianFuLevelUp, ret.Id);
    }
}
