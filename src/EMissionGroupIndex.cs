/// <summary>
/// EMissionGroupIndex: numbers the code passes where a plain int is expected.
/// </summary>
public static class EMissionGroupIndex
{
    public const int MissionGroup_RuneFirst = 0;
}
