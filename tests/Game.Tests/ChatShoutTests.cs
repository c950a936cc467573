using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ChatShoutTests
{
    const string ChatRoom = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj/7/ChatRoomRoot/ChatRoom";

    [Fact]
    public void AShoutWithoutTheShoutItemOffersItInTheMessageBoxAndIsNotSent()
    {
        using var play = new Play("hero");
        GameStart.RunUntil(() => EngineHost.Find(ChatRoom + "/Btns/ShoutBtn") != null, 3000);

        // The shout tab, its shout button, a line, send.
        GameStart.Click(ChatRoom + "/m_lstUIButton/2");
        GameStart.Click(ChatRoom + "/m_lstUIButton/17");
        EngineHost.Type(ChatRoom + "/m_lstGameObj/7", "everybody hear me");
        // The shout channel's send time limit runs from the login.
        var chat = GameManager.gameManager.ChatManager;
        GameStart.RunUntil(() => chat.GetSendResult(EChannalType.EChannalType_ShotClient) != EChatSendResult.ESendResult_Frequenty, 600);
        GameStart.Click(ChatRoom + "/m_lstUIButton/20");
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.MessageBox) != null, 60);

        // Frames for a send in flight to reach the server.
        EngineHost.RunFrames(60);
        Assert.Equal(0, play.Received("CG_ChatSendMsg"));
    }
}
