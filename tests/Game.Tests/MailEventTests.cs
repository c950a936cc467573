using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class MailEventTests
{
    const string Slot = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/6/EventQueue/m_lstGameObj/0/0";

    // A new mail shows the event queue's mail icon (queue type 5); the icon opens the mail window,
    // which lists the mail, and taking its attachment sends CG_GetMailAttachment (the server's
    // answer renames the mail).
    [Fact]
    public void NewMailIconOpensTheListAndTakingAnAttachmentAsks()
    {
        string mail = "{\"MailGuid\": 501, \"Title\": \"%\", \"Content\": \"A gift\", \"MailState\": 1, \"AttachmentNum\": 1, \"Attachments\": [{\"MailAttachmentType\": 1, \"Money\": 100}]}";
        using var play = new Play("hero", "on CG_ENTER_SCENE_OK GC_Sync_MailData {\"Type\": 1, \"Mails\": [" + mail.Replace("%", "Welcome") + "]}\n"
            + "on CG_ENTER_SCENE_OK GC_NewMailNotify {\"Result\": 0}\n"
            + "on CG_GetMailAttachment GC_Sync_MailData {\"Type\": 2, \"Mails\": [" + mail.Replace("%", "Taken") + "]}\n");
        GameStart.RunUntil(() => EngineHost.Screen().Contains(Slot + "/Sprite  [UISprite: MailAlert]"), 3000);

        EngineHost.Click(Slot);
        GameStart.RunUntil(() => EngineHost.Find("UI Root/PopUIRoot/MailUI/m_lstGameObj/3/501") != null, 300);
        Assert.Contains("MailUI/m_lstGameObj/3/501/m_lstGameObj/0  [UILabel: Welcome]", EngineHost.Screen());
        EngineHost.RunFrames(20);
        EngineHost.Click("UI Root/PopUIRoot/MailUI/m_lstGameObj/3/501");
        EngineHost.RunFrames(20);
        EngineHost.Click("UI Root/PopUIRoot/MailUI/m_lstUIButton/0");
        GameStart.RunUntil(() => EngineHost.Screen().Contains("MailUI/m_lstGameObj/3/501/m_lstGameObj/0  [UILabel: Taken]"), 600);
    }

    // The mailbox emptied while the window is open, then a new mail: the list shows it and the
    // content view (object 1) that the empty mailbox hid is shown again for its text.
    [Fact]
    public void ANewMailAfterTheMailboxEmptiedShowsItsContentAgain()
    {
        string mail = "{\"MailGuid\": 501, \"Title\": \"Welcome\", \"Content\": \"A gift\", \"MailState\": 1, \"AttachmentNum\": 1, \"Attachments\": [{\"MailAttachmentType\": 1, \"Money\": 100}]}";
        string next = "{\"MailGuid\": 502, \"Title\": \"Later\", \"Content\": \"More news\", \"MailState\": 1, \"AttachmentNum\": 0}";
        using var play = new Play("hero", "on CG_ENTER_SCENE_OK GC_Sync_MailData {\"Type\": 1, \"Mails\": [" + mail + "]}\n"
            + "on CG_ENTER_SCENE_OK GC_NewMailNotify {\"Result\": 0}\n"
            + "on CG_GetMailAttachment GC_Sync_MailData {\"Type\": 1, \"Mails\": []}\n"
            + "on CG_GetMailAttachment GC_Sync_MailData {\"Type\": 2, \"Mails\": [" + next + "]}\n");
        GameStart.RunUntil(() => EngineHost.Screen().Contains(Slot + "/Sprite  [UISprite: MailAlert]"), 3000);

        EngineHost.Click(Slot);
        GameStart.RunUntil(() => EngineHost.Find("UI Root/PopUIRoot/MailUI/m_lstGameObj/3/501") != null, 300);
        EngineHost.RunFrames(20);
        EngineHost.Click("UI Root/PopUIRoot/MailUI/m_lstUIButton/0");
        GameStart.RunUntil(() => EngineHost.Screen().Contains("MailUI/m_lstGameObj/3/502/m_lstGameObj/0  [UILabel: Later]"), 600);
        Assert.True(EngineHost.Find("UI Root/PopUIRoot/MailUI/m_lstGameObj/1").activeSelf);
        Assert.Equal("More news", EngineHost.Find("UI Root/PopUIRoot/MailUI/m_lstLabel/1").GetComponent<UILabel>().text);
    }
}
