/// <summary>
/// Holds two values: Gift46 is 0 and Gift47 is 1.
/// </summary>
public enum EWelfareBonusIndex
{
    Gift46 = 0,
    Gift47,
}
