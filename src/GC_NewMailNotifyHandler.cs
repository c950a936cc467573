using Shark;

/// <summary>
/// A new mail: the "has mail" event joins the event queue, which shows it while a mail is unread.
/// </summary>
public class GC_NewMailNotifyHandler
{
    public static void Execute(object msg)
    {
        GC_NewMailNotify rec = msg as GC_NewMailNotify;
        if (rec == null)
            return;

        GameManager.gameManager.FuncEventManager.AddCacheEventQueue((int)EEventType.Event_Mail, null);
    }
}
