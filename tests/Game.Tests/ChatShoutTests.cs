using System;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ChatShoutTests
{
    const string ChatRoom = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/7/ChatRoomRoot/ChatRoom";

    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    [Fact]
    public void AShoutWithoutTheShoutItemOffersItInTheMessageBoxAndIsNotSent()
    {
        var server = new GameServer.Server(0, null);
        server.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER_PORT", server.Port.ToString());
        try
        {
            GameStart.Reset();
            GameObject uiRoot = EngineHost.CreateScenePlaceholder("UIRoot");
            uiRoot.AddComponent<UIRoot>();
            GameObject scene = EngineHost.CreateScenePlaceholder("UpdateUI");
            scene.transform.SetParent(uiRoot.transform);
            scene.SetActive(false);
            scene.AddComponent<UpdateUILogic>().m_UIRoot = uiRoot.transform;
            scene.SetActive(true);
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.UILoginInfo) != null, 3000);
            EngineHost.Type("UI Root/BaseUIRoot/LoginUI/m_lstGameObj/0", "hero");
            EngineHost.Click("UI Root/BaseUIRoot/LoginUI/m_lstUIButton/0");
            RunUntil(() => EngineHost.Find(ChatRoom + "/Btns/ShoutBtn") != null && !LoadingWindow.IsLoading, 3000);

            // The shout tab, its shout button, a line, send (a button takes no click within 0.3 s of the last one).
            EngineHost.RunFrames(30);
            EngineHost.Click(ChatRoom + "/m_lstUIButton/2");
            EngineHost.RunFrames(30);
            EngineHost.Click(ChatRoom + "/m_lstUIButton/17");
            EngineHost.RunFrames(30);
            EngineHost.Type(ChatRoom + "/m_lstGameObj/7", "everybody hear me");
            EngineHost.Click(ChatRoom + "/m_lstUIButton/20");
            RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MessageBox) != null, 60);

            lock (server.Received)
            {
                Assert.DoesNotContain("CG_ChatSendMsg", server.Received);
            }
        }
        finally
        {
            NetworkSystem.Instance.Reset(true);
            server.Stop();
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
            UIButton.lastClickTime = -1000f;
        }
    }
}
