/// <summary>
/// StrDictionary ids of the shop's tips.
/// </summary>
public static class TipReferId
{
    public const int GulidLevelLack1 = 4100001;
    public const int GulidLevelLack2 = 4100002;
}
