/// <summary>
/// Guild permission enum with only GuildPermissionChangeName, valued 0.
/// </summary>
public enum GuildPermission
{
    GuildPermissionChangeName = 0,
}
