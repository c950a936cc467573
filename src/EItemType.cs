/// <summary>
/// Item kinds and fixed item ids the item code compares with: common item classes
/// (Tab_CommonItem.ClassID), the cache-UI tabs of the item screens, and the flower item given
/// from the player panel (103050001, the id the chat and the "got flowers" tip use too).
/// MissionShortCutItem has an EItemType of its own for its mission rows.
/// </summary>
public enum EItemType
{
    /// <summary>Common item class of the golden armour charm (an impact item).</summary>
    EIM_God_Armor = 40,
    /// <summary>Common item class of the spirit charm (an impact item).</summary>
    EIM_Spirit_Charm = 41,
    /// <summary>Common item class of equipment-devour items; UseParam is the devour value.</summary>
    EIT_EquipTunShi = 42,

    /// <summary>Cache-UI tab of the LingBao resolve page (quality list).</summary>
    ResolveLingBaoQuality = 2,
    /// <summary>Cache-UI tab of the collection page.</summary>
    Collect = 3,

    FlowerItemId = 103050001,
}
