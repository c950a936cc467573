public enum EBackPackType
{
    WarPetCompund = 0,
}
