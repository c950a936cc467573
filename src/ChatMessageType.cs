/// <summary>Kinds of chat message sent with CG_ChatSendMsg.MsgType.</summary>
public enum ChatMessageType
{
    CMT_NORMAL = 0,
    /// <summary>The text of a pose the main player plays.</summary>
    CMT_MAIN_POSE = 1,
}
