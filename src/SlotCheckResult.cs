/// <summary>
/// What a diamond slot allows: inlaying a new stone, only upgrading the one in it, or nothing.
/// </summary>
public enum SlotCheckResult
{
    NoCanInlay = 0,
    CanInlay = 1,
    OnlyUpgrade = 2,
}
