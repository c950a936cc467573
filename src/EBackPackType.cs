/// <summary>
/// Defines one value, WarPetCompund, fixed at 3000 rather than zero.
/// </summary>
public enum EBackPackType
{
    WarPetCompund = 3000,
}
