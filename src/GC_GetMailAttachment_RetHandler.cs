using Shark;

/// <summary>
/// The answer to CG_GetMailAttachment: the mail as it now stands, and the result the mail window
/// reads (0 taken).
/// </summary>
public class GC_GetMailAttachment_RetHandler
{
    public static void Execute(object msg)
    {
        GC_GetMailAttachment_Ret rec = msg as GC_GetMailAttachment_Ret;
        if (rec == null)
            return;

        if (rec.MailDataSpecified)
            GC_Sync_MailDataHandler.MailDataPut(GameManager.gameManager.PlayerDataPool.Mails, rec.MailData);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_GetMailAttachment, rec.Result);
    }
}
