public enum EUISign
{
    Combat_PetEvolve = 0,
}
