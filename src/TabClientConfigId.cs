/// <summary>
/// Ids of rows in Tab_ClientConfig.
/// </summary>
public static class TabClientConfigId
{
    public const int LuckyReoll_ID = 1;
    public const int LuckyReoll_Set_High = 2;
}
