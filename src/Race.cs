/// <summary>
/// Attack types of a role (AttackType).
/// </summary>
public enum Race
{
    Physic = 0,
    Magic = 1,
}
