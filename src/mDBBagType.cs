/// <summary>
/// Where a gift bag's contents come from (Tab_BagTreasure.BagType). DBBagType_Item: an item in the
/// bag, so as many can be opened as are held. The numbers must match the table.
/// </summary>
public enum mDBBagType
{
    DBBagType_Item = 0,
    DBBagType_Other = 1,
}
