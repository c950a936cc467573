/// <summary>
/// The kinds of auction goods. The callers name each kind several ways (the buy row sends EquipItem,
/// BenYuanItem, JieYuanItem; the buy tip takes CommonItem, BenYuan, JieYuan; the price ask takes Normal, BenYuan,
/// Class for a CItem, a BenYuan unit, a JieYuan unit; the sale jump sends Item_BenYuan, Item_JieYuan; the stall's
/// rows EAIT_*): names of one kind share its number. Common is the search's item kind. The numbers are ours.
/// </summary>
public enum EAuctionItemType
{
    BenYuan = 0,
    Normal = 1,
    Class = 2,
    Common = 3,
    CommonItem = Normal,
    EquipItem = Normal,
    EAIT_NORMALEQUIP = Normal,
    JieYuan = Class,
    EAIT_JIEYUAN = Class,
    JieYuanItem = Class,
    Item_JieYuan = Class,
    EAIT_BENYUAN = BenYuan,
    BenYuanItem = BenYuan,
    Item_BenYuan = BenYuan,
}
