using System.Linq;
using System.Reflection;
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ChatTests
{
    const string MainUI = "UI Root/BaseUIRoot/NewMianUIControlLogic/m_lstGameObj";
    const string ChatBar = MainUI + "/4/ChatUI/m_lstUIButton/0";
    const string ChatRoom = MainUI + "/7/ChatRoomRoot/ChatRoom";

    /// <summary>
    /// Only screen-dump lines under the room's list object 0 count, so the same text shown
    /// elsewhere on screen does not satisfy this check.
    /// </summary>
    static bool RoomShows(string text)
    {
        return EngineHost.Screen().Split('\n').Any(l => l.Contains(ChatRoom + "/m_lstGameObj/0/") && l.Contains(text));
    }

    [Fact]
    public void ASentChatLineComesBackAndIsShownInTheRoom()
    {
        using var play = new Play("hero");
        GameStart.RunUntil(() => EngineHost.Find(ChatRoom + "/Btns/WorldBtn") != null, 3000);

        GameStart.Click(ChatBar);
        EngineHost.Type(ChatRoom + "/m_lstGameObj/5", "hello world");
        GameStart.Click(ChatRoom + "/m_lstUIButton/15");
        GameStart.RunUntil(() => GameManager.gameManager.ChatManager.GetChatInfoCount(EChannalType.EChannalType_World) > 0, 600);
        // The chat manager can hold the line before the room's labels show it, so two more frames
        // run before the screen is read.
        EngineHost.RunFrames(2);
        Assert.True(RoomShows("hello world"));
        Assert.True(play.Received("CG_ChatSendMsg") > 0);
    }

    [Fact]
    public void DraggingBackToTheNewestLinesUnlocksALockedChat()
    {
        using var play = new Play("hero");
        GameStart.RunUntil(() => EngineHost.Find(ChatRoom + "/Btns/WorldBtn") != null, 3000);
        GameStart.Click(ChatBar);
        EngineHost.RunFrames(2);
        ChatWindow chat = ComponentFactory.Inst.GetComponent<ChatWindow>(EngineHost.Find(ChatRoom));
        // The field is non-public and looked up by its name: if it is renamed, GetField returns
        // null and the GetValue calls below throw.
        FieldInfo locked = typeof(ChatWindow).GetField("isLockChat", BindingFlags.NonPublic | BindingFlags.Instance);
        GameStart.Click(ChatRoom + "/m_lstGameObj/40");
        EngineHost.RunFrames(2);
        Assert.True((bool)locked.GetValue(chat));

        // A drag that unlocks: the content within its bounds and the view moved up since the drag
        // began.
        chat.ScrollView.panel.clipOffset = Vector2.zero;
        chat.ScrollView.onDragStarted();
        chat.ScrollView.panel.clipOffset = new Vector2(0f, 10f);
        // The lock is cleared by the window's per-frame handling, not by the offset assignment
        // itself, so frames must run before the check.
        EngineHost.RunFrames(3);
        Assert.False((bool)locked.GetValue(chat));
    }
}
