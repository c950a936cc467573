using System;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class OtherPlayerDetailTests
{
    const string Card = "UI Root/PopUIRoot/PlayerDetailLogic";
    const string Properties = "UI Root/PopUIRoot/OtherPlayerPropertyUILogic";

    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void TheDetailCardsViewInfoShowsThatPlayersProperties()
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
        File.WriteAllText(script, "on CG_ENTER_SCENE_OK GC_SyncFriends {\"Friends\": {}}\n"
            + "on CG_ENTER_SCENE_OK GC_DetailAttribute_Other {\"UserName\": \"Alice\", \"Level\": 5, \"MenPai\": 10, \"Sex\": 1, \"Guid\": 100099, \"ObjId\": 99, \"HpMax\": 2000, \"PMDefence\": 77}\n");
        var server = new GameServer.Server(0, script);
        server.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER_PORT", server.Port.ToString());
        try
        {
            GameObject uiRoot = EngineHost.CreateScenePlaceholder("UIRoot");
            uiRoot.AddComponent<UIRoot>();
            GameObject scene = EngineHost.CreateScenePlaceholder("UpdateUI");
            scene.transform.SetParent(uiRoot.transform);
            scene.SetActive(false);
            scene.AddComponent<UpdateUILogic>().m_UIRoot = uiRoot.transform;
            scene.SetActive(true);
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.UILoginInfo) != null, 1200);
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "hero");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => EngineHost.Find(Card + "/m_lstUIButton/9") != null && !LoadingWindow.IsLoading, 3000);
            EngineHost.RunFrames(30);

            // The card's view-info button.
            EngineHost.Click(Card + "/m_lstUIButton/9");
            RunUntil(() => EngineHost.Find(Properties) != null, 300);
            EngineHost.RunFrames(2);
            string screen = EngineHost.Screen();
            Assert.Contains(Properties + "/m_lstLabel/0  [UILabel: Alice]", screen);
            Assert.Contains(Properties + "/m_lstLabel/7  [UILabel: 2000]", screen);
            Assert.Contains(Properties + "/m_lstLabel/10  [UILabel: 77]", screen);
        }
        finally
        {
            NetworkSystem.Instance.Reset(true);
            server.Stop();
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
            File.Delete(script);
        }
    }
}
