using System.Linq;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class FlowerLinkTests
{
    // A chat flower link opens the flower window (399) for the line's sender: the window's giving
    // page takes Event_FlowerUIOpen (FlowerUI.SendAgain), so the receiver is the sender.
    [Fact]
    public void AChatFlowerLinkOpensTheFlowerWindowForTheSender()
    {
        // A world chat line from Bob with a flower link (url 7: EChatUrlType.TYPE_FLOWER) on 送花.
        using var play = new Play("hero", "GC_ChatGetMsg {\"Message\": \"送花\", \"MsgType\": 0, \"url\": [{\"UrlType\": 7, \"StartPos\": 0, \"ShowStr\": \"送花\", \"Params\": [\"0\"]}], \"SenderId\": 100077, \"SenderName\": \"Bob\", \"MenPai\": 10, \"Level\": 5, \"Result\": 2, \"SendTime\": 0, \"SoundDataGuid\": 0, \"Vip\": 0}\n");
        const string chatBar = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/4/ChatUI/m_lstGameObj/0/";
        string line = null;
        GameStart.RunUntil(() => (line = EngineHost.Screen().Split('\n').Select(l => l.Trim())
            .FirstOrDefault(l => l.StartsWith(chatBar) && l.Contains("[url=7_0]"))) != null, 3000);

        // The player taps the link's words, as the Player's "click PATH WORDS" does.
        UICamera.Click(EngineHost.Find(line.Substring(0, line.IndexOf("  [UILabel:"))), "送花");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.FlowerUI) != null, 300);
        Assert.Contains("UI Root/PopUIRoot/FlowerUI/m_lstLabel/3  [UILabel: Bob]", EngineHost.Screen());
    }

    // A link sent without a position (StartPos -1) is placed where its words first appear; words
    // at the very start of the line are found there, so the line keeps its link.
    [Fact]
    public void ALinkWithoutPositionAtTheStartOfTheLineStaysALink()
    {
        using var play = new Play("hero", "GC_ChatGetMsg {\"Message\": \"送花给Bob\", \"MsgType\": 0, \"url\": [{\"UrlType\": 7, \"StartPos\": -1, \"ShowStr\": \"送花\", \"Params\": [\"0\"]}], \"SenderId\": 100077, \"SenderName\": \"Bob\", \"MenPai\": 10, \"Level\": 5, \"Result\": 2, \"SendTime\": 0, \"SoundDataGuid\": 0, \"Vip\": 0}\n");
        const string chatBar = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/4/ChatUI/m_lstGameObj/0/";
        GameStart.RunUntil(() => EngineHost.Screen().Split('\n').Any(l => l.Trim().StartsWith(chatBar) && l.Contains("给Bob")), 3000);
        Assert.Contains(EngineHost.Screen().Split('\n'), l => l.Trim().StartsWith(chatBar) && l.Contains("[url=7_0]"));
    }

    // After the link stored Bob as the recent sender, the player opens the name list and picks the
    // online friend Alice's row: Alice becomes the receiver, not the stored sender.
    [Fact]
    public void PickingAFriendsRowAfterAFlowerLinkMakesTheFriendTheReceiver()
    {
        using var play = new Play("hero", "GC_SyncFriends {\"Friends\": {\"Friends\": [{\"Group\": 0, \"Member\": {\"Guid\": 98, \"Name\": \"Alice\", \"isOnline\": true}}]}}\n"
            + "GC_ChatGetMsg {\"Message\": \"送花\", \"MsgType\": 0, \"url\": [{\"UrlType\": 7, \"StartPos\": 0, \"ShowStr\": \"送花\", \"Params\": [\"0\"]}], \"SenderId\": 100077, \"SenderName\": \"Bob\", \"MenPai\": 10, \"Level\": 5, \"Result\": 2, \"SendTime\": 0, \"SoundDataGuid\": 0, \"Vip\": 0}\n");
        const string chatBar = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/4/ChatUI/m_lstGameObj/0/";
        string line = null;
        GameStart.RunUntil(() => (line = EngineHost.Screen().Split('\n').Select(l => l.Trim())
            .FirstOrDefault(l => l.StartsWith(chatBar) && l.Contains("[url=7_0]"))) != null, 3000);
        GameStart.RunUntil(() => GameManager.gameManager.FriendManager.FriendDict.Count == 1, 600);
        UICamera.Click(EngineHost.Find(line.Substring(0, line.IndexOf("  [UILabel:"))), "送花");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.FlowerUI) != null, 300);
        Assert.Contains("UI Root/PopUIRoot/FlowerUI/m_lstLabel/3  [UILabel: Bob]", EngineHost.Screen());

        // The name button opens the list: Bob, the player, then Alice.
        GameStart.Click("UI Root/PopUIRoot/FlowerUI/m_lstUIButton/1");
        string row = null;
        GameStart.RunUntil(() => (row = EngineHost.Screen().Split('\n').Select(l => l.Trim())
            .FirstOrDefault(l => l.StartsWith("UI Root/PopUIRoot/FlowerUI/") && l.EndsWith("[UILabel: Alice]"))) != null, 300);
        GameStart.Click(row.Substring(0, row.IndexOf("  [UILabel:")));
        Assert.Contains("UI Root/PopUIRoot/FlowerUI/m_lstLabel/3  [UILabel: Alice]", EngineHost.Screen());
    }
}
