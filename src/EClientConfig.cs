/// <summary>
/// Numbers ten config entries from EffectHasForbidden at 0 to EClientConfig_TianXingBaoGeOne at 9.
/// </summary>
public enum EClientConfig
{
    EffectHasForbidden = 0,
    EffectAutoNoHasForbidden,
    EffectHasLimit,
    QianWenOpenLv,
    RankInterface,
    SpecialItemAfterChristmasDay,
    SpecialItemMonth,
    SpecialItemDay,
    EClientConfig_TianXingBaoGe,
    EClientConfig_TianXingBaoGeOne,
}
