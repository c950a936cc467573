/// <summary>
/// Guild member page types; only GuildMemberManageUI, value 0, is defined.
/// </summary>
public enum eGuildMemberPageType
{
    GuildMemberManageUI = 0,
}
