namespace Shark
{
    /// <summary>
    /// Rows of the item-show-type table (Tab_CommonItemParamTypeList) that screens name: each row
    /// lists which parts of an item slot (icon, count, quality, get-path ...) the screen shows.
    /// Utils.GetBitNumOfItemShowTypeList turns a row into the slot's show mask. ITEM_SHOW_TYPE_15
    /// is row 15; the other rows are numbered from 1001 on.
    /// </summary>
    public enum EItemShowType
    {
        ITEM_SHOW_TYPE_15 = 15,
        Nornal = 1001,
        NoItemInfo = 1002,
        NoMatch_Auction = 1003,
        IST_RawMat = 1004,
        ItemShow_DropFrameGetItem = 1005,
        UNSENTRE_NAME_WORD = 1006,
        WorldBossModel = 1007,
        EIST_CUTOUTFORMENPIAO = 1008,
        EIST_CUTOUTFORMENPIAMORE = 1009,
        EIST_DIAMONDCOLUMTARGET = 1010,
        SSHT_TREASURE = 1011,
        SSHT_SHEN_WANG_ZHAN_JIA = 1012,
        装备强化 = 1013,
    }
}
