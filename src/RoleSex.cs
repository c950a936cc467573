/// <summary>
/// A role's sex as AttrData.Sex holds it: 1 male, 2 female.
/// </summary>
public enum RoleSex
{
    ROLE_MALE = 1,
    ROLE_FEMALE = 2,
}
