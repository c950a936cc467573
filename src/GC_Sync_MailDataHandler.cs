using System.Collections.Generic;
using Shark;

/// <summary>
/// The role's mails: Type 1 is the whole mailbox, Type 2 one mail (added, or put in place of the
/// mail of the same GUID). The mail window rebuilds its list from PlayerDataPool.Mails.
/// </summary>
public class GC_Sync_MailDataHandler
{
    public static void Execute(object msg)
    {
        GC_Sync_MailData rec = msg as GC_Sync_MailData;
        if (rec == null)
            return;

        List<SMDMailData> mails = GameManager.gameManager.PlayerDataPool.Mails;
        if (rec.Type == 1)
            mails.Clear();
        for (int i = 0; i < rec.Mails.Count; i++)
            MailDataPut(mails, rec.Mails[i]);
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMails);
    }

    public static void MailDataPut(List<SMDMailData> mails, SMDMailData data)
    {
        int index = mails.FindIndex(m => m.MailGuid == data.MailGuid);
        if (index >= 0)
            mails[index] = data;
        else
            mails.Add(data);
    }
}
