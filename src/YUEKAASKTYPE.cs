/// <summary>
/// Kinds of month-card (YueKa) request.
/// </summary>
public enum YUEKAASKTYPE
{
    KK_YUEKA_ASK_BUY_MERGEITEM_REWARD = 1,
    KK_YUEKA_ASK_REBUY_MERGEITEM_WITH_YUANBAO = 2,
}
