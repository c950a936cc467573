/*
 * Runs the whole start chain through Play: first scene, login against the scripted server, scene 1
 * and the main UI. The test checks the login state, the sent messages, the main UI parts, the
 * money sync and the chat line the server pushed.
 */
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class StartChainTests
{
    const string MainUIParts = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/";

    [Fact]
    public void TheStartRunsFromTheFirstSceneThroughLoginToTheMainUI()
    {
        using var play = new Play("hero", "GC_Sync_Coin {\"m_Money\": 1000, \"m_YuanBao\": 20, \"m_ObjId\": 1}\n"
            + "GC_ChatGetMsg {\"Message\": \"welcome all\", \"MsgType\": 0, \"SenderName\": \"Bob\", \"SenderId\": 100077, \"Result\": 2, \"SendTime\": 1}\n");
        // The shipped server list's row 1 points at the scripted server's port, which is how the
        // login reaches it.
        Assert.Equal(play.Server.Port, DataInstance<Tab_fwqlist>.Instance.GetDataById(1).Port);

        Assert.True(NetworkSystem.Instance.IsLogin);
        Assert.Equal("hero", GameManager.gameManager.LoginInfo.AccData.m_account);
        Assert.Equal(1, GameManager.gameManager.RunningScene);
        // Both the login ask and the enter-scene confirmation must have reached the server.
        Assert.True(play.Received("Msg_CS_Ask_Login") > 0);
        Assert.True(play.Received("CG_ENTER_SCENE_OK") > 0);
        Assert.Null(UIManager.GetUIByUIInfo(UIInfo.UILoginInfo));
        Assert.Contains("UI Root/BaseUIRoot/NewMianUIControlLogic", EngineHost.Screen());

        // The main UI's parts are shown, the skill bar's buttons wired (its view data), and the money synced is kept.
        foreach (var part in new[] { "1/MiniMapRoot", "2/PlayerInfoBoard", "3/SkillRoot", "3/PlayerExpRoot", "5/BottomRightMenu", "7/MissionShortCut" })
            Assert.True(EngineHost.Find(MainUIParts + part).activeInHierarchy, part);
        // A non-empty onClick shows that the bag button is wired.
        Assert.NotEmpty(EngineHost.Find(MainUIParts + "3/SkillRoot/m_lstUIButton/7").GetComponent<UIButton>().onClick);
        var money = GameManager.gameManager.PlayerDataPool.Money;
        // Yuanbao 20 comes in the same sync, so once money is 1000 it can be asserted directly.
        GameStart.RunUntil(() => money.GetMoney_Money() == 1000, 300);
        Assert.Equal(20, money.GetMoney_YuanBao());

        // The role board shows the role's name and level; the chat bar the world line the server sent.
        Assert.Equal("hero", EngineHost.Find(MainUIParts + "2/PlayerInfoBoard/m_lstGameObj/3").GetComponent<UILabel>().text);
        // The role's level is shown as "1".
        Assert.Equal("1", EngineHost.Find(MainUIParts + "2/PlayerInfoBoard/m_lstGameObj/1").GetComponent<UILabel>().text);
        // The sender's name label carries a colour tag prefix.
        GameStart.RunUntil(() => EngineHost.Screen().Contains("4/ChatUI/m_lstGameObj/0/Roll(Clone)/m_lstGameObj/4  [UILabel: [ffffff]Bob]"), 300);
        // The message text is followed by the closing "[-]" tag.
        Assert.Contains("]welcome all[-]]", EngineHost.Screen());
    }
}
