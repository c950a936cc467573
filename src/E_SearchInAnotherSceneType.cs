/// <summary>
/// E_SearchInAnotherSceneType: numbers the code passes where a plain int is expected.
/// </summary>
public static class E_SearchInAnotherSceneType
{
    public const int NPCSearch = 0;
}
