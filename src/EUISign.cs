/// <summary>
/// Defines one sign, Combat_PetEvolve, fixed at 3090.
/// </summary>
public enum EUISign
{
    Combat_PetEvolve = 3090,
}
