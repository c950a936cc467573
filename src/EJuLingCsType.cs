/// <summary>
/// Numbers four types: Attack 0, Def 1, EJLCT_ATTACT 2, EJLCT_DEFENCE 3.
/// </summary>
public enum EJuLingCsType
{
    Attack = 0,
    Def,
    EJLCT_ATTACT,
    EJLCT_DEFENCE,
}
