namespace Shark
{
    /// <summary>
    /// The realm's big levels as the server numbers them, from 1.
    /// </summary>
    public enum eBigLevel
    {
        Level1 = 1,
        Huashen = 5,
        Hunyuan = 6,
    }
}
