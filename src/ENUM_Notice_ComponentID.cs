/// <summary>
/// Numbers six component ids from PLAYER at 0 to EQUIP_OTHER at 5.
/// </summary>
public enum ENUM_Notice_ComponentID
{
    PLAYER = 0,
    ITEM,
    EQUIP,
    PLAYER_OTHER,
    ITEM_OTHER,
    EQUIP_OTHER,
}
