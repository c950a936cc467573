/// <summary>
/// Title ids (Tab_TitleBase) that the client names.
/// </summary>
public enum TitleGroup
{
    TITLE_ZHANMENG = 1,
}
