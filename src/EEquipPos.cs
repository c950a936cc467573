/// <summary>
/// Numbers eleven positions consecutively, from EP_Weapon_Main at 0 through EP_Weapon_HuFu at 10.
/// </summary>
public enum EEquipPos
{
    EP_Weapon_Main = 0,
    EP_Weapon_Coat,
    EP_Weapon_Necklace,
    EP_Weapon_Sub,
    EP_Weapon_Glove,
    EP_Weapon_Pants,
    EP_Weapon_Girdle,
    EP_Weapon_Shol,
    EP_Weapon_LRing,
    EP_Weapon_RRing,
    EP_Weapon_HuFu,
}
