/// <summary>
/// Which months the artifact occupation table's D id serves: the odd months (1, 3, 5, ... 11),
/// month % 2 == 1. The even months take the S id.
/// </summary>
public enum SHENQI_MONTH_IN_APART_T
{
    E_SHENQI_MONTH_IN_APART_S = 0,
    E_SHENQI_MONTH_IN_APART_D = 1,
}
