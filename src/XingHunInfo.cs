namespace Shark
{
    /// <summary>
    /// Targets a star soul (XingHun) object attacks in its plays.
    /// </summary>
    public enum XingHunInfo
    {
        NormalAttack = 0,
    }
}
