/// <summary>
/// Numbers three periods from EYunGouDescPriceSec at 0 to EYunGouPriceTimeNormal at 2.
/// </summary>
public enum EYunGouPeriod
{
    EYunGouDescPriceSec = 0,
    EYunGouDescPriceThird,
    EYunGouPriceTimeNormal,
}
