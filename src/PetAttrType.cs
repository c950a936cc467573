/// <summary>
/// Talent attributes of a pet.
/// </summary>
public enum PetAttrType
{
    Talent_Physique = 0,
    Talent_Intelligence = 1,
    Talent_Agility = 2,
}
