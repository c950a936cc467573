using Shark;

/// <summary>
/// A LingBao's level-up answer: the store's unit takes the new level, the red points are checked
/// again and the LingBao page shows it (Event_LingBaoLevelUpSuccess, LingBaoPanel.OnLevelUpSuccess).
/// </summary>
public class GC_LingBaoLevelUp_RetHandler
{
    public static void Execute(object msg)
    {
        GC_LingBaoLevelUp_Ret cmd = msg as GC_LingBaoLevelUp_Ret;
        if (cmd == null || cmd.LevelUpUnit == null)
        {
            return;
        }
        LingBaoData data = GameManager.gameManager.PlayerDataPool.LingBaoData;
        SMDLingBaoUnit unit = data.GetLingBaoUnitById(cmd.LevelUpUnit.Id);
        if (unit != null)
        {
            data.LingBaoList[data.LingBaoList.IndexOf(unit)] = cmd.LevelUpUnit;
        }
        GameManager.gameManager.UpAndRedPointManager.CheckLingBaoRedPoint();
        CEventManager.Instance.FireEvent<int>(EEventType.Event_LingBaoLevelUpSuccess, cmd.LevelUpUnit.Id);
    }
}
