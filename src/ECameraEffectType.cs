/// <summary>
/// ECameraEffectType: numbers the code passes where a plain int is expected.
/// </summary>
public static class ECameraEffectType
{
    public const int FadeInOut = 0;
}
