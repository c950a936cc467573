/// <summary>
/// Numbers four types: EEET_Silver 0, EEET_Money 1, EEET_Cancel 2, EEET_Normal 3.
/// </summary>
public enum EExpEncourageType
{
    EEET_Silver = 0,
    EEET_Money,
    EEET_Cancel,
    EEET_Normal,
}
