using System;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ExpCopySceneTests
{
    const string EndMask = "UI Root/PopUIRoot/PveCopyEndUI/m_lstGameObj/50";

    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void EnteringTheExpCopyAndItsEndBringTheRoleBack()
    {
        GameStart.Reset();
        string script = Path.GetTempFileName();
        File.WriteAllText(script,
            "wait 1\n" +
            "GC_ENTER_SCENE {\"sceneclass\": 702, \"sceneinst\": 1, \"mainplayerserverid\": 1, \"posX\": 10, \"posZ\": 10, \"CopySceneId\": 702, \"Hp\": 100}\n" +
            "GC_ExpCSUI {\"Type\": 1, \"Op\": true, \"CurRecord\": 5000, \"BestRecord\": 8000}\n" +
            "on CG_OptOnCSEnd GC_ENTER_SCENE {\"sceneclass\": 1, \"sceneinst\": 1, \"mainplayerserverid\": 1, \"posX\": 100, \"posZ\": 100, \"Hp\": 100}\n");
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
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "explorer");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");

            // The copy scene loads and its end window shows the copy's time.
            var pool = GameManager.gameManager.PlayerDataPool;
            RunUntil(() => GameManager.gameManager.RunningScene == 702 && !LoadingWindow.IsLoading, 2400);
            Assert.Equal(702, pool.CopySceneId);
            RunUntil(() => EngineHost.Find(EndMask) != null && EngineHost.Find(EndMask).activeInHierarchy, 1200);
            Assert.Equal("10分钟0秒", EngineHost.Find("UI Root/PopUIRoot/PveCopyEndUI/m_lstGameObj/29/m_lstLabel/0").GetComponent<UILabel>().text);

            // Leaving from the end window asks the server, whose answer puts the role back.
            EngineHost.Click(EndMask);
            RunUntil(() => { lock (server.Received) return server.Received.Contains("CG_OptOnCSEnd"); }, 300);
            RunUntil(() => GameManager.gameManager.RunningScene == 1 && !LoadingWindow.IsLoading, 2400);
            Assert.Equal(-1, pool.CopySceneId);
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
