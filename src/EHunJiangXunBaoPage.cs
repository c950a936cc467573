/// <summary>
/// Defines one page, EHunJiangXunBaoPage_ShenPu, explicitly set to zero.
/// </summary>
public enum EHunJiangXunBaoPage
{
    EHunJiangXunBaoPage_ShenPu = 0,
}
