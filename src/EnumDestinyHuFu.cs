/// <summary>
/// Numbers three values: FuHunNum 0, FuHunWeight 1, FuHunTime 2.
/// </summary>
public enum EnumDestinyHuFu
{
    FuHunNum = 0,
    FuHunWeight,
    FuHunTime,
}
