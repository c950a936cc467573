/*
 * Declares equipment points in namespace Shark: Invalid through CommonRingTwo take 0 to 13, and
 * eEquipPoint_Max is 14.
 */
namespace Shark
{
    public enum EEquipPoint
    {
        Invalid = 0,
        FashionWeapon,
        Helmet,
        Armor,
        Weapon,
        Wristband,
        Trouser,
        Shoes,
        Neckles,
        Ring,
        Talisman,
        Obi,
        CommonRingOne,
        CommonRingTwo,
        eEquipPoint_Max,
        // The worn slots 0 to 10 (EquipPoint.cs), as another player's equipment lists them.
        EquipPoint_Weapon = 0,
        /// <summary>
        /// Because numbering restarts, each of these shares a value with an earlier member, e.g.
        /// EquipPoint_Clothes equals FashionWeapon (1) and EquipPoint_ShouHu equals Talisman (10).
        /// </summary>
        EquipPoint_Clothes,
        EquipPoint_Neclace,
        EquipPoint_ViceWeapon,
        EquipPoint_Glove,
        EquipPoint_Hutui,
        EquipPoint_YaoDai,
        EquipPoint_Shoe,
        EquipPoint_LeftRing,
        EquipPoint_RightRing,
        EquipPoint_ShouHu,
    }
}
