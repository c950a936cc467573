using System;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class PvPContestTests
{
    const string Panel = "UI Root/PopUIRoot/PvPContestPanel";

    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void TheServersRankReplyOpensTheContestPanelWithTheRolesRecord()
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
        File.WriteAllText(script,
            "wait 1\n" +
            "GC_GetPvpRankData_Ret {\"Result\": 1, \"PvpRankData\": {\"PlayerId\": 1, \"WinNum\": 3, \"LoseNum\": 1, \"WinningStreak\": 2, \"MaxWinningStreak\": 2, \"Score\": 1500, \"Rank\": 12}, \"Time\": 600, \"PvpType\": 1, \"IsPvpMatch\": false, \"FirstWinGift\": 0, \"FiveBattleGift\": 0}\n");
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
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "contender");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");

            // The reply is kept and shown: wins of battles, the score and the rank.
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.PvPContestPanel) != null, 2400);
            EngineHost.RunFrames(2);
            Assert.Equal(12, GameManager.gameManager.PlayerDataPool.PvPContestData.RankData.Rank);
            Assert.Equal("3/4", EngineHost.Find(Panel + "/m_lstLabel/2").GetComponent<UILabel>().text);
            Assert.Equal("12", EngineHost.Find(Panel + "/m_lstLabel/17").GetComponent<UILabel>().text);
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
