/// <summary>
/// CompetitionType enum with one value, BaGuaLu, numbered zero.
/// </summary>
public enum CompetitionType
{
    BaGuaLu = 0,
}
