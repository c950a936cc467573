namespace Shark
{
    /// <summary>
    /// Failure codes of a shop purchase, the numbers ShopChengPanel.ShowBoughtItem tests in the same
    /// order (88 money, 90 count, 39 bag full, 136 potential).
    /// </summary>
    public enum BUY_ITEM_RESULT
    {
        BUY_ITEM_RESULT_BAG_FULL = 39,
        BUY_ITEM_RESULT_NOT_ENOUGH_MONEY = 88,
        BUY_ITEM_RESULT_INVALID_COUNT = 90,
        BUY_ITEM_RESULT_LOST_POTENTIAL = 136,
    }
}
