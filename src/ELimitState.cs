/// <summary>
/// Numbers six states from ELS_None at 0 to JinYong_DongFangBuBai at 5.
/// </summary>
public enum ELimitState
{
    ELS_None = 0,
    JinYong_JueJie,
    JinYong,
    JinYong_AnDuCangChen,
    JinYong_YeJianDaoDi,
    JinYong_DongFangBuBai,
}
