/// <summary>
/// Numbers five values from ScoreMatch at 0 to Marriage at 4.
/// </summary>
public enum EActivitybroadcast
{
    ScoreMatch = 0,
    Festival,
    Brawl1,
    Brawl2,
    Marriage,
}
