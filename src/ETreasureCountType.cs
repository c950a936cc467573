/// <summary>
/// Numbers four count types: ETCT_Free 0, ETCT_Once 1, ETCT_Ten 2, ETCT_Fifty 3.
/// </summary>
public enum ETreasureCountType
{
    ETCT_Free = 0,
    ETCT_Once,
    ETCT_Ten,
    ETCT_Fifty,
}
