using System;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class TeamJoinTests
{
    const string TeamPanel = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/7/MissionShortCut/MissionAndTeam/Panel/MainPanel/TeamRoot";

    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void JoiningATeamShowsItsMembers()
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
        File.WriteAllText(script, "on CG_ENTER_SCENE_OK GC_JoinTeam {\"TeamId\": 5, \"LeaderGuid\": 100001, \"TargetId\": -1, \"TeamShipId\": -1, \"TeamMemData\": ["
            + "{\"UserGuid\": 100001, \"UserName\": \"hero\", \"Level\": 2, \"MenPai\": 10, \"OnLine\": true},"
            + "{\"UserGuid\": 100077, \"UserName\": \"Bob\", \"Level\": 3, \"MenPai\": 10, \"OnLine\": true}]}\n");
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
            RunUntil(() => GameManager.gameManager.TeamManager.TeamId == 5, 3000);
            EngineHost.RunFrames(5);

            Assert.True(ObjManager.Instance.MainPlayer.IsInTeam());
            string screen = EngineHost.Screen();
            Assert.Contains(TeamPanel + "/m_lstGameObj/0/Name  [UILabel: hero]", screen);
            Assert.Contains(TeamPanel + "/m_lstGameObj/1/Name  [UILabel: Bob]", screen);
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
