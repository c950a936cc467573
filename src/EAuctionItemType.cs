public enum EAuctionItemType
{
    BenYuan = 0,
    Normal,
    Class,
    CommonItem,
    JieYuan,
    EAIT_NORMALEQUIP,
    EAIT_BENYUAN,
    EAIT_JIEYUAN,
    EquipItem,
    BenYuanItem,
    JieYuanItem,
    Common,
    Item_JieYuan,
    Item_BenYuan,
}
