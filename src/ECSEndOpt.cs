/// <summary>
/// Defines two options: Esco_KickTeam is 0 and Esco_Return is 1.
/// </summary>
public enum ECSEndOpt
{
    Esco_KickTeam = 0,
    Esco_Return,
}
