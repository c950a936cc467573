/// <summary>
/// Three CampType values: Red 0, Blue 1, Yellow 2.
/// </summary>
public enum CampType
{
    Red = 0,
    Blue,
    Yellow,
}
