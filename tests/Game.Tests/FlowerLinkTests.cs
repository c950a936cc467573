using System;
using System.IO;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class FlowerLinkTests
{
    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    // A chat flower link opens the flower window (399) for the line's sender: the window's giving
    // page takes Event_FlowerUIOpen (FlowerUI.SendAgain), so the receiver is the sender.
    [Fact]
    public void AChatFlowerLinkOpensTheFlowerWindowForTheSender()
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
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "hero");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => ObjManager.Instance.MainPlayer != null, 3000);

            // ChatTool (internal) is what a click on a chat line's link calls.
            typeof(UIManager).Assembly.GetType("ChatTool").GetMethod("OnClickLink").Invoke(null,
                new object[] { (int)EChatUrlType.TYPE_FLOWER + "_0", true, false, new ChatInfo { Name = "Bob", Guid = 100077 } });
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.FlowerUI) != null, 300);
            Assert.Contains("UI Root/PopUIRoot/FlowerUI/m_lstLabel/3  [UILabel: Bob]", EngineHost.Screen());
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
