/// <summary>
/// Kinds of skip request.
/// </summary>
public enum SkipType
{
    SKIP_MISSION = 1,
}
