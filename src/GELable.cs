/// <summary>Tip (StrDictionary) ids shown by MessageTipManager for the item-interface checks.</summary>
public enum GELable
{
    GELable_JieMianShow_AutionSellNotOpen = 4101,
    GELable_JieMeanShow_LevelAdvanceNotWear = 4102,
    GELable_JieMeanShow_UpAdvanceNotWear = 4103,
}
