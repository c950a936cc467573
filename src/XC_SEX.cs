/// <summary>
/// A role's sex as AttrData.Sex holds it: 1 male, 2 female.
/// </summary>
public enum XC_SEX
{
    SEX_MALE = 1,
    SEX_FEMALE = 2,
}
