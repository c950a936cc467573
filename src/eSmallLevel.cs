namespace Shark
{
    /// <summary>
    /// The realm's small level within a big level, as the server numbers it.
    /// </summary>
    public enum eSmallLevel
    {
        Level1 = 1,
    }
}
