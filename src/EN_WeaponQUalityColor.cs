/// <summary>
/// Numbers five colors from emGold at 0 to emYin at 4.
/// </summary>
public enum EN_WeaponQUalityColor
{
    emGold = 0,
    emRed,
    emRedO,
    emRed66,
    emYin,
}
