/// <summary>
/// ActivityBaseId: numbers the code passes where a plain int is expected.
/// </summary>
public static class ActivityBaseId
{
    public const int Seal = 0;
}
