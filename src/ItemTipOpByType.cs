/// <summary>
/// Tab_CommonItemParamTypeList id of the guild horn item view.
/// </summary>
public static class ItemTipOpByType
{
    public const int GuildHorn = 8004;
}
