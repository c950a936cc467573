using Shark;

/// <summary>
/// The role's ladder data (score, fights, missions): kept as PlayerData.LadderData. The answer to
/// the ladder activity's go (LadderType 1) opens the ladder window when it is not shown; an open
/// window redraws its mission red point.
/// </summary>
public class GC_LadderDataHandler
{
    public static void Execute(object msg)
    {
        GC_LadderData vMsg = msg as GC_LadderData;
        if (vMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.LadderData = vMsg.Data;
        if (vMsg.LadderType == 1 && UIManager.GetUIByUIInfo(UIInfo.LadderMatchUI) == null)
        {
            UIManager.ShowUI(UIInfo.LadderMatchUI);
            return;
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateLadderRedPoint);
    }
}
