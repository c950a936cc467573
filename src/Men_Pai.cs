/// <summary>
/// Occupations (MenPai) as the server numbers them.
/// </summary>
public enum Men_Pai
{
    Men_Pai_CangJian = 0,
    Men_Pai_ChangGe = 1,
    Men_Pai_XuanMing = 2,
    Men_Pai_LuoCha = 3,
}
