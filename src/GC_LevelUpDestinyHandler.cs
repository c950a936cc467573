using Shark;

/// <summary>
/// A destiny node's level after a level-up ask: kept by the destiny manager, and the open natal chart
/// redraws its level panel.
/// </summary>
public class GC_LevelUpDestinyHandler
{
    public static void Execute(object msg)
    {
        GC_LevelUpDestiny vMsg = msg as GC_LevelUpDestiny;
        if (vMsg == null || vMsg.LevelUpData == null)
            return;

        GameManager.gameManager.TheDestinyManager.OnLevelUp(vMsg.LevelUpData);
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_DestinyNatalUpdateLevel, true);
    }
}
