/// <summary>
/// Shared definitions of the equipment fusion suits.
/// </summary>
public static class Shared
{
    /// <summary>
    /// The occupations a fusion suit belongs to.
    /// </summary>
    public enum Occupation
    {
        SourceGod = 1,
        Reincarnation = 2,
        SalsamanderFire = 3,
        StoneGollem = 4,
        SandLord = 5,
        SeaSerpent = 6,
    }
}
