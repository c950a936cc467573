namespace Shark
{
    /// <summary>
    /// Shop types (Tab_ShopType ids) the points shop names. The points shop's type buttons are
    /// numbered from 5 on (ShopJiFenOnlyPanel scrolls to type - 5); -1 fills the end of a
    /// Tab_ShopClass TypeIDList.
    /// </summary>
    public enum SHOPTYPE
    {
        SHOPTYPE_HIDE = -1,
        SHOPTYPE_JIFEN = 5,
        SHOPTYPE_FLOWER = 6,
    }
}
