/// <summary>
/// IShowType_GetItem is 0, and IShowType_EmotionTip follows it as 1.
/// </summary>
public enum ItemShowTypeEnum
{
    IShowType_GetItem = 0,
    IShowType_EmotionTip,
}
