using System;
using System.Linq;
using System.Threading;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ChatTests
{
    const string MainUI = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj";
    const string ChatBar = MainUI + "/4/ChatUI/m_lstUIButton/0";
    const string ChatRoom = MainUI + "/7/ChatRoomRoot/ChatRoom";

    static void RunUntil(Func<bool> cond, int maxFrames)
    {
        for (int i = 0; i < maxFrames && !cond(); i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        Assert.True(cond());
    }

    static bool RoomShows(string text)
    {
        return EngineHost.Screen().Split('\n').Any(l => l.Contains(ChatRoom + "/m_lstGameObj/0/") && l.Contains(text));
    }

    [Fact]
    public void ASentChatLineComesBackAndIsShownInTheRoom()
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
            RunUntil(() => EngineHost.Find(ChatRoom + "/Btns/WorldBtn") != null && !LoadingWindow.IsLoading, 3000);

            // A button takes no click within 0.3 s of the last one.
            EngineHost.RunFrames(30);
            EngineHost.Click(ChatBar);
            EngineHost.RunFrames(30);
            EngineHost.Type(ChatRoom + "/m_lstGameObj/5", "hello world");
            EngineHost.Click(ChatRoom + "/m_lstUIButton/15");
            RunUntil(() => GameManager.gameManager.ChatManager.GetChatInfoCount(EChannalType.EChannalType_World) > 0, 600);
            EngineHost.RunFrames(2);
            Assert.True(RoomShows("hello world"));

            lock (server.Received)
            {
                Assert.Contains("CG_ChatSendMsg", server.Received);
            }
        }
        finally
        {
            NetworkSystem.Instance.Reset(true);
            server.Stop();
            Environment.SetEnvironmentVariable("GAME_SERVER_PORT", null);
        }
    }
}
