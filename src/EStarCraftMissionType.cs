/// <summary>
/// Numbers five types: Top 0, SS 1, S 2, SXX 3, SXXX 4.
/// </summary>
public enum EStarCraftMissionType
{
    Top = 0,
    SS,
    S,
    SXX,
    SXXX,
}
