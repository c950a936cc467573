using System;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class StartChainTests
{
    const string LoginUI = "UI Root/BaseUIRoot/LoginUI";
    const string AccountInput = LoginUI + "/m_lstGameObj/0";
    const string LoginButton = LoginUI + "/m_lstUIButton/0";
    const string MainUIParts = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/";

    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void TheStartRunsFromTheFirstSceneThroughLoginToTheMainUI()
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
        File.WriteAllText(script, "GC_Sync_Coin {\"m_Money\": 1000, \"m_YuanBao\": 20, \"m_ObjId\": 1}\n");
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
            Assert.True(GameManager.IsFinishReadTables);
            Assert.Equal(server.Port, DataInstance<Tab_fwqlist>.Instance.GetDataById(1).Port);

            EngineHost.Type(AccountInput, "hero");
            EngineHost.Click(LoginButton);
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MainUI) != null && !LoadingWindow.IsLoading, 1200);

            Assert.True(NetworkSystem.Instance.IsLogin);
            Assert.Equal("hero", GameManager.gameManager.LoginInfo.AccData.m_account);
            Assert.Equal(1, GameManager.gameManager.RunningScene);
            lock (server.Received)
            {
                Assert.Contains("Msg_CS_Ask_Login", server.Received);
                Assert.Contains("CG_ENTER_SCENE_OK", server.Received);
            }
            Assert.Null(UIManager.GetUIByUIInfo(UIInfo.UILoginInfo));
            Assert.Contains("UI Root/BaseUIRoot/NewMianUIControlLogic", EngineHost.Screen());

            // The main UI's parts are shown, the skill bar's buttons wired (its view data), and the money synced is kept.
            foreach (var part in new[] { "1/MiniMapRoot", "2/PlayerInfoBoard", "3/SkillRoot", "3/PlayerExpRoot", "5/BottomRightMenu", "7/MissionShortCut" })
                Assert.True(EngineHost.Find(MainUIParts + part).activeInHierarchy, part);
            Assert.NotEmpty(EngineHost.Find(MainUIParts + "3/SkillRoot/m_lstUIButton/7").GetComponent<UIButton>().onClick);
            var money = GameManager.gameManager.PlayerDataPool.Money;
            RunUntil(() => money.GetMoney_Money() == 1000, 300);
            Assert.Equal(20, money.GetMoney_YuanBao());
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
