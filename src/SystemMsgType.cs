/// <summary>
/// Kinds of system chat message; the content starts with the kind.
/// </summary>
public enum SystemMsgType
{
    JoinGuild = 1,
}
