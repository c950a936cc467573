namespace Shark
{
    /// <summary>
    /// Rows of the item-show-type table (Utils.GetBitNumOfItemShowTypeList): the batch-use popup
    /// shows its item as the plain item slot, row 1.
    /// </summary>
    public enum ITEM_SHOW_OLD_NEW_TYPE_LIST
    {
        POP_BATCH_USED_BG_ITEM = 1,
    }
}
