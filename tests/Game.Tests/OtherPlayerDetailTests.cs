/*
 * The scripted server answers the enter-scene confirmation with a friend sync and another player's
 * details, which open a detail card. The card's view-info button opens that player's property
 * window, and the test checks the name, max HP and defence labels.
 */
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class OtherPlayerDetailTests
{
    /// <summary>
    /// The detail card opened by the other player's details.
    /// </summary>
    const string Card = "UI Root/PopUIRoot/PlayerDetailLogic";
    const string Properties = "UI Root/PopUIRoot/OtherPlayerPropertyUILogic";

    [Fact]
    public void TheDetailCardsViewInfoShowsThatPlayersProperties()
    {
        using var play = new Play("hero", "on CG_ENTER_SCENE_OK GC_SyncFriends {\"Friends\": {}}\n"
            + "on CG_ENTER_SCENE_OK GC_DetailAttribute_Other {\"UserName\": \"Alice\", \"Level\": 5, \"MenPai\": 10, \"Sex\": 1, \"Guid\": 100099, \"ObjId\": 99, \"HpMax\": 2000, \"PMDefence\": 77}\n");
        // The card appears only after the role has entered the scene and the answer has arrived,
        // so the wait allows 3000.
        GameStart.RunUntil(() => EngineHost.Find(Card + "/m_lstUIButton/9") != null, 3000);

        // The card's view-info button.
        GameStart.Click(Card + "/m_lstUIButton/9");
        GameStart.RunUntil(() => EngineHost.Find(Properties) != null, 300);
        // Two frames let the property window fill its labels.
        EngineHost.RunFrames(2);
        string screen = EngineHost.Screen();
        Assert.Contains(Properties + "/m_lstLabel/0  [UILabel: Alice]", screen);
        // Label 7 shows HpMax and label 10 shows PMDefence from the same message.
        Assert.Contains(Properties + "/m_lstLabel/7  [UILabel: 2000]", screen);
        Assert.Contains(Properties + "/m_lstLabel/10  [UILabel: 77]", screen);
    }
}
