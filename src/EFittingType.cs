/*
 * Declares, in namespace Shark, twenty-one fitting kinds numbered 0 to 20 in order, so Ride (7),
 * Mount (13) and EFT_Mount (20) stay distinct.
 */
namespace Shark
{
    public enum EFittingType
    {
        ClothFitting = 0,
        WeaponFitting,
        HairFitting,
        PetFitting,
        WingFitting,
        Avatar,
        Hat,
        Ride,
        Fashion,
        Hair,
        Wing,
        TeamShip,
        Weapon,
        Mount,
        BodyAvatar,
        WeaponAvatar,
        HairAvatar,
        WingTransmog,
        CloudyShip,
        PetRide,
        EFT_Mount,
    }
}
