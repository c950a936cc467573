/*
 * Clears the chat manager's stored chat first and then fires the clean-chat event, so listeners
 * see an empty chat.
 */
using Shark;
using UnityEngine;

class GC_CleanChatHandler
{
    public static void Execute(object msg)
    {
        GC_CleanChat data = msg as GC_CleanChat;
        if (data == null)
            return;

        GameManager.gameManager.ChatManager.CleanChat();

        CEventManager.Instance.FireEvent(EEventType.Event_CleanChat);
    }
}
