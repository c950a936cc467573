namespace Shark
{
    /// <summary>
    /// Rows of Tab_ShopClass: the points shop's rows follow row SHOPCLASS_JIFEN, read as its offset
    /// plus this value.
    /// </summary>
    public enum SHOPCLASS
    {
        SHOPCLASS_JIFEN = 1,
    }
}
