/// <summary>
/// UI ids (UIInfo) of the pop-up tips.
/// </summary>
public static class UiType
{
    public const int PopBatchUsed = UIInfo.PopTipItemBatchUsed;
    public const int PopTipStr = UIInfo.PopTipStrMsg;
    public const int PopTip_Path = UIInfo.TipGetPath;
}
