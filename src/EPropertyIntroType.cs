namespace Shark
{
    /// <summary>
    /// The two lists of Tab_PropertyIntro (its Type column), also the index of the intro panel's
    /// tabs: 0 base properties, 1 advanced.
    /// </summary>
    public enum EPropertyIntroType
    {
        Base = 0,
        Advance = 1,
    }
}
