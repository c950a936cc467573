/// <summary>
/// Defines one type, GroupLine, explicitly set to zero.
/// </summary>
public enum EFriendType
{
    GroupLine = 0,
}
