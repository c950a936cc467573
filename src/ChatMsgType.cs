/// <summary>
/// ChatMsgType enum with one value, ChatMsgType_Shout, equal to zero.
/// </summary>
public enum ChatMsgType
{
    ChatMsgType_Shout = 0,
}
