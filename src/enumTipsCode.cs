/// <summary>
/// Tips codes numbered from 0: market10, then findWay.
/// </summary>
public enum enumTipsCode
{
    TipsCode_market10 = 0,
    tipsCode_findWay,
}
