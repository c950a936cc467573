using System;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class GrowthUpgradeTests
{
    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    static string PathOf(GameObject go)
    {
        string path = go.name;
        for (Transform t = go.transform.parent; t != null; t = t.parent)
            path = t.name + "/" + path;
        return path;
    }

    static string Reply(int level)
    {
        return "on CG_GoldenBadge_Ask GC_GoldenBadge_Ret {\"Action\": 1, \"Param\": 1, \"DataList\": [{\"Id\": 1, \"Level\": " + level + "}]}\n";
    }

    [Fact]
    public void TheGoldenBadgeWindowShowsTheServersLevelAndItsButtonRaisesIt()
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
        File.WriteAllText(script, Reply(1));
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
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "grower");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MainUI) != null && !LoadingWindow.IsLoading, 1200);

            // The window asks for the role's badges when it opens and shows the level answered.
            UIManager.ShowUI(UIInfo.HuiJiUI);
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.HuiJiUI) != null, 300);
            AttributeList attrs = UIManager.GetUIByUIInfo(UIInfo.HuiJiUI).GetComponent<AttributeList>();
            UILabel title = attrs.m_lstLabel[0];
            RunUntil(() => title.text.EndsWith("Lv.1"), 600);

            // Its level-up button sends its ask; the server's answer shows the next level.
            File.WriteAllText(script, Reply(2));
            int asks;
            lock (server.Received)
                asks = server.Received.FindAll(m => m == "CG_GoldenBadge_Ask").Count;
            EngineHost.RunFrames(30);
            EngineHost.Click(PathOf(attrs.m_lstGameObj[11]));
            RunUntil(() => title.text.EndsWith("Lv.2"), 600);
            lock (server.Received)
                Assert.Equal(asks + 1, server.Received.FindAll(m => m == "CG_GoldenBadge_Ask").Count);
        }
        finally
        {
            NetworkSystem.Instance.Reset(true);
            server.Stop();
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
            File.Delete(script);
        }
    }

    [Fact]
    public void AWindowLeftOnAPageDoesNotChooseTheNextWindowsPage()
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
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
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "pages");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MainUI) != null && !LoadingWindow.IsLoading, 1200);

            // The divine beast window caches its page; closed by its close button, it leaves the
            // war pet window (8 tabs) to open on its own first tab.
            UIManager.ShowUI(341);
            RunUntil(() => UIManager.GetUIByUIInfo(341) != null, 300);
            EngineHost.RunFrames(10);
            EngineHost.Click("UI Root/PopUIRoot/ShenShouUIRoot/m_lstGameObj/2/m_lstGameObj/2");
            RunUntil(() => UIManager.GetUIByUIInfo(341) == null, 300);
            var errors = new System.Collections.Generic.List<string>();
            Application.LogCallback log = (text, trace, type) => { if (type == LogType.Error || type == LogType.Exception) errors.Add(text); };
            Application.logMessageReceived += log;
            UIManager.ShowUI(585);
            RunUntil(() => UIManager.GetUIByUIInfo(585) != null, 300);
            EngineHost.RunFrames(10);
            Application.logMessageReceived -= log;
            Assert.DoesNotContain(errors, e => e.Contains("CombatPetUI"));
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
