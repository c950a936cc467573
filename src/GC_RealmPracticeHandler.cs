/*
 * Stores the practice id and level from the server in the realm data first, then fires the
 * practice panel update with the same two values and a null third argument.
 */
using Shark;

public class GC_RealmPracticeHandler
{
    public static void Execute(object msg)
    {
        var rMsg = msg as GC_RealmPractice;
        if (rMsg == null)
            return;

        GameManager.gameManager.PlayerDataPool.RealmData.UpdateRealmPracticeData(rMsg.RealmPracticeId,
            rMsg.RealmPracticeLevel);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateRealmPracticePanel, rMsg.RealmPracticeId,
            rMsg.RealmPracticeLevel, null);
    }
}
