/*
 * Handles an incoming chat message packet. It drops the packet when there is no main player or the
 * text is empty, and also when the main city scene is running while NetworkSystem reports
 * IsLeaveMainServer. A failed send result is shown as a tip; otherwise the message is cached and
 * the red-point event fires.
 */
using Shark;

class GC_ChatGetMsgHandler
{
    public static void Execute(object msg)
    {
        var chatGetMsg = msg as GC_ChatGetMsg;
        if (chatGetMsg is null)
            return;
        var mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer is null)
            return;
        if (string.IsNullOrEmpty(chatGetMsg.Message))
            return;
        if (GameManager.gameManager.RunningScene == (int)Scene.MainCity && NetworkSystem.Instance.IsLeaveMainServer())
        {
            return;
        }
        // A negative sender id or an empty sender name marks a message with no player sender; only
        // these get their #{ placeholders expanded.
        if (chatGetMsg.SenderId < 0 || string.IsNullOrEmpty(chatGetMsg.SenderName))
        {
            if (chatGetMsg.Message.Contains("#{"))
            {
                chatGetMsg.Message = StrDictionary.GetServerDictionaryFormatString(chatGetMsg.Message);
            }
        }

        var result = (EChatSendResult)chatGetMsg.Result;
        if (result != EChatSendResult.ECHAT_SUCCESS)
        {
            GameManager.gameManager.ChatManager.SendChatMessageTips((EChannalType)chatGetMsg.MsgType, result);
            return;
        }

        // The extra true argument flags messages that the main player sent.
        if (mainPlayer.GUID == chatGetMsg.SenderId)
        {
            GameManager.gameManager.ChatManager.AddChatMessageToCache(chatGetMsg, true);
        }
        else
        {
            GameManager.gameManager.ChatManager.AddChatMessageToCache(chatGetMsg);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateChatRedPoint);
    }
}
