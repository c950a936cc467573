/// <summary>
/// Ids of rows in Tab_CommonItemParamTypeList for the reward windows.
/// </summary>
public static class WindowMessType
{
    public const int QiYuanBaoGeBigReward = 2;
}
